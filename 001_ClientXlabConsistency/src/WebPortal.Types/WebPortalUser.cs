using System.Collections.Generic;
using System.Linq;

namespace WebPortal.Types
{
	/// <summary>
	/// A portal user: one row of a client database's `user` table.
	/// </summary>
	public class WebPortalUser
	{
		public int? user_id { get; set; }
		public string user_code { get; set; }
		public string user_fname { get; set; }
		public string user_lname { get; set; }
		public string username { get; set; }
		public string password { get; set; }

		/// <summary>
		/// The permissions of an ACL, the comma-separated names stored in the permissions column.
		/// </summary>
		public class PermissionList : List<string>
		{
			/// <summary>
			/// Names are trimmed; empty and repeated ones are dropped.
			/// </summary>
			public static PermissionList FromAcl( string acl_ )
			{
				PermissionList list = new PermissionList();
				list.AddRange( ( acl_ ?? string.Empty ).Split( ',' ).Select( p => p.Trim() ).Where( p => p.Length > 0 ).Distinct() );
				return list;
			}

			public string Serialize()
			{
				return string.Join( ",", this );
			}
		}
	}
}

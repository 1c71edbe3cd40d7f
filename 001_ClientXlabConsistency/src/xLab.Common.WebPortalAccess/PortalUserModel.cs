using MySqlClient;

using System.Data;

using WebPortal.Types;

using xEngine.Framework;

using xLab.Enums;

namespace xLab.Common.WebPortalAccess
{
	/// <summary>
	/// Portal users, in the `user` table of the client database db_.
	/// </summary>
	public static class PortalUserModel
	{
		/// <summary>
		/// The user with this code, or null.
		/// </summary>
		public static WebPortalUserExt ReadbyCode( string db_, string code_ )
		{
			using( MySqlClientProxy mcp = new MySqlClientProxy( db_ ) )
			{
				mcp.SetAndAdd( "@code", code_ );
				DataTable dt = mcp.DtQuery( "SELECT user_id, user_code, user_fname, user_lname, username, password, enabled, permissions AS acl\r\n"
					+ "FROM `user` WHERE user_code = @code" );

				if( dt.Rows.Count == 0 )
					return null;

				WebPortalUserExt user = dt.ConvertToList<WebPortalUserExt>()[ 0 ];
				user.Permissions = WebPortalUser.PermissionList.FromAcl( dt.Rows[ 0 ].ToDbString( "acl" ) );
				user.Status = eStatus.Update;
				return user;
			}
		}

		/// <summary>
		/// Inserts the user when its Status is Create (setting user_id) and updates it otherwise.
		/// </summary>
		public static void InsertOrUpdate( string db_, WebPortalUserExt user_ )
		{
			using( MySqlClientProxy mcp = new MySqlClientProxy( db_ ) )
			{
				mcp.SetAndAdd( "@id", user_.user_id );
				mcp.SetAndAdd( "@code", user_.user_code );
				mcp.SetAndAdd( "@fname", user_.user_fname );
				mcp.SetAndAdd( "@lname", user_.user_lname );
				mcp.SetAndAdd( "@username", user_.username );
				mcp.SetAndAdd( "@password", user_.password );
				mcp.SetAndAdd( "@enabled", user_.enabled );
				mcp.SetAndAdd( "@permissions", user_.Permissions.Serialize() );

				if( user_.Status == eStatus.Create )
				{
					user_.user_id = mcp.Insert( "INSERT INTO `user` (user_code, user_fname, user_lname, username, password, enabled, permissions)\r\n"
						+ "VALUES (@code, @fname, @lname, @username, @password, @enabled, @permissions)" );
					user_.Status = eStatus.Update;
				}
				else
					mcp.Update( "UPDATE `user` SET user_code = @code, user_fname = @fname, user_lname = @lname, username = @username,\r\n"
						+ "    password = @password, enabled = @enabled, permissions = @permissions\r\n"
						+ "WHERE user_id = @id" );
			}
		}

		/// <summary>
		/// The portal user of the physician with this code, its names and enabled flag taken from
		/// the physician: the existing user to update, or a new one to create whose login is the
		/// code. Nothing is stored here.
		/// </summary>
		public static WebPortalUserExt CreateOrUdatePhysicianUser( string code_, string db_ )
		{
			WebPortalPhysician phys = PortalPhysicianModel.FromCode( db_, code_ );
			WebPortalUserExt user = ReadbyCode( db_, code_ ) ?? new WebPortalUserExt() { user_code = code_, username = code_, Status = eStatus.Create };

			user.user_fname = phys?.physician_fname;
			user.user_lname = phys?.physician_lname;
			user.enabled = phys != null && phys.Enabled;
			return user;
		}
	}
}

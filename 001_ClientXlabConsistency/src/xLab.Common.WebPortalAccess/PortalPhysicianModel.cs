/*
 * Reads and writes portal physicians in a client database's Physicians table through
 * MySqlClientProxy. FromCode marks a found row as Update. InsertOrUpdate inserts each Create
 * entry, stores its new id, and switches it to Update, so a second call updates that row instead
 * of inserting it again. Each statement opens its own connection, so a failure partway through
 * leaves the earlier physicians written.
 */
using MySqlClient;

using System.Collections.Generic;

using WebPortal.Types;

using xEngine.Framework;

using xLab.Enums;

namespace xLab.Common.WebPortalAccess
{
	/// <summary>
	/// Portal physicians, in the `Physicians` table of the client database db_.
	/// </summary>
	public static class PortalPhysicianModel
	{
		/// <summary>
		/// The physician with this code, or null.
		/// </summary>
		public static WebPortalPhysician FromCode( string db_, string code_ )
		{
			using( MySqlClientProxy mcp = new MySqlClientProxy( db_ ) )
			{
				mcp.SetAndAdd( "@code", code_ );
				// The column enabled is aliased to Enabled so that ConvertToList matches the
				// property. Status is not a column and stays Create, the enum's zero value.
				List<WebPortalPhysician> list = mcp.DtQuery( "SELECT physician_id, physician_code, physician_upin, physician_fname, physician_lname,\r\n"
					+ "    physician_mname, enabled AS Enabled\r\n"
					+ "FROM `Physicians` WHERE physician_code = @code" ).ConvertToList<WebPortalPhysician>();

				// If several rows share the code, only the first one is used.
				if( list.Count == 0 )
					return null;

				list[ 0 ].Status = eStatus.Update;
				return list[ 0 ];
			}
		}

		/// <summary>
		/// Inserts each physician whose Status is Create (setting physician_id) and updates the
		/// others.
		/// </summary>
		public static void InsertOrUpdate( string db_, List<WebPortalPhysician> physicians_ )
		{
			using( MySqlClientProxy mcp = new MySqlClientProxy( db_ ) )
			{
				foreach( WebPortalPhysician phys in physicians_ )
				{
					mcp.ClearParameters();
					// A new physician has a null id, which is sent as NULL; only the UPDATE reads
					// @id.
					mcp.SetAndAdd( "@id", phys.physician_id );
					mcp.SetAndAdd( "@code", phys.physician_code );
					mcp.SetAndAdd( "@upin", phys.physician_upin );
					mcp.SetAndAdd( "@fname", phys.physician_fname );
					mcp.SetAndAdd( "@lname", phys.physician_lname );
					mcp.SetAndAdd( "@mname", phys.physician_mname );
					mcp.SetAndAdd( "@enabled", phys.Enabled );

					if( phys.Status == eStatus.Create )
					{
						// Insert returns the new auto-increment id, cast to int.
						phys.physician_id = mcp.Insert( "INSERT INTO `Physicians` (physician_code, physician_upin, physician_fname, physician_lname, physician_mname, enabled)\r\n"
							+ "VALUES (@code, @upin, @fname, @lname, @mname, @enabled)" );
						// Switching to Update means a repeated call updates this row instead of
						// adding a duplicate.
						phys.Status = eStatus.Update;
					}
					else
						mcp.Update( "UPDATE `Physicians` SET physician_code = @code, physician_upin = @upin, physician_fname = @fname,\r\n"
							+ "    physician_lname = @lname, physician_mname = @mname, enabled = @enabled\r\n"
							+ "WHERE physician_id = @id" );
				}
			}
		}
	}
}

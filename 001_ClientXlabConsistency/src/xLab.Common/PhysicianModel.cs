using MySqlClient;

using System.Collections.Generic;

using xEngine.Framework;

namespace xLab.Common
{
	/// <summary>
	/// xLab physicians (table physicians) and their location links (table phy2loc).
	/// </summary>
	public static class PhysicianModel
	{
		private const string SelectPhysician = "SELECT doc_id AS docId, doc_code, doc_fname, doc_lname, doc_middlename, doc_upin,\r\n"
			+ "    doc_fullname AS fullName, doc_facility, active\r\n"
			+ "FROM physicians\r\n";

		/// <summary>
		/// The physician with this code, among the active ones only when activeOnly_ is set; null
		/// when there is none.
		/// </summary>
		public static PhysicianDto FromCode( string code_, bool activeOnly_ )
		{
			List<PhysicianDto> list = Read( "WHERE doc_code = @code" + ( activeOnly_ ? " AND active" : "" ), code_ );
			return list.Count == 0 ? null : list[ 0 ];
		}

		public static List<PhysicianDto> ReadAll()
		{
			return Read( "ORDER BY doc_code", null );
		}

		private static List<PhysicianDto> Read( string where_, string code_ )
		{
			using( MySqlClientProxy mcp = new MySqlClientProxy() )
			{
				mcp.SetAndAdd( "@code", code_ );
				List<PhysicianDto> list = mcp.DtQuery( SelectPhysician + where_ ).ConvertToList<PhysicianDto>();

				foreach( PhysicianDto phy in list )
				{
					mcp.ClearParameters();
					mcp.SetAndAdd( "@docId", phy.docId );
					phy.phy2loc = mcp.DtQuery( "SELECT doc_id AS docId, loc_id AS locId FROM phy2loc WHERE doc_id = @docId" ).ConvertToList<PhyToLocDto>();
				}

				return list;
			}
		}

		/// <summary>
		/// Inserts a physician without docId (setting it) and updates one with it.
		/// </summary>
		public static void InsertOrUpdate( PhysicianDto phy_ )
		{
			using( MySqlClientProxy mcp = new MySqlClientProxy() )
			{
				mcp.SetAndAdd( "@docId", phy_.docId );
				mcp.SetAndAdd( "@code", phy_.doc_code );
				mcp.SetAndAdd( "@fname", phy_.doc_fname );
				mcp.SetAndAdd( "@lname", phy_.doc_lname );
				mcp.SetAndAdd( "@mname", phy_.doc_middlename );
				mcp.SetAndAdd( "@upin", phy_.doc_upin );
				mcp.SetAndAdd( "@fullName", phy_.fullName );
				mcp.SetAndAdd( "@facility", phy_.doc_facility );
				mcp.SetAndAdd( "@active", phy_.active );

				if( phy_.docId.HasValue )
					mcp.Update( "UPDATE physicians SET doc_code = @code, doc_fname = @fname, doc_lname = @lname, doc_middlename = @mname,\r\n"
						+ "    doc_upin = @upin, doc_fullname = @fullName, doc_facility = @facility, active = @active\r\n"
						+ "WHERE doc_id = @docId" );
				else
					phy_.docId = mcp.Insert( "INSERT INTO physicians (doc_code, doc_fname, doc_lname, doc_middlename, doc_upin, doc_fullname, doc_facility, active)\r\n"
						+ "VALUES (@code, @fname, @lname, @mname, @upin, @fullName, @facility, @active)" );
			}
		}

		/// <summary>
		/// Stores the physician's location links that are not stored yet.
		/// </summary>
		public static void UpdatePhyToLoc( PhysicianDto phy_ )
		{
			using( MySqlClientProxy mcp = new MySqlClientProxy() )
			{
				foreach( PhyToLocDto p2l in phy_.phy2loc )
				{
					mcp.ClearParameters();
					mcp.SetAndAdd( "@docId", phy_.docId );
					mcp.SetAndAdd( "@locId", p2l.locId );
					mcp.NonQuery( "INSERT IGNORE INTO phy2loc (doc_id, loc_id) VALUES (@docId, @locId)" );
				}
			}
		}
	}
}

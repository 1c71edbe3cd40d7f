using MySqlClient;

using xEngine.Framework;

namespace xLab.Common
{
	/// <summary>
	/// Reads the lists that rarely change into memory, where the models look them up.
	/// </summary>
	public static class BuildPersistent
	{
		/// <summary>
		/// Facilities, user groups, menus and locations of xlab.
		/// </summary>
		public static void ReadAllPersistent()
		{
			using( MySqlClientProxy mcp = new MySqlClientProxy() )
			{
				FacilityModel.Facilities = mcp.DtQuery( "SELECT fid, fcode, fname FROM facilities ORDER BY fcode" ).ConvertToList<FacilityDto>();
				GroupModel.Groups = mcp.DtQuery( "SELECT grp_id, grp_name FROM usergroups ORDER BY grp_name" ).ConvertToList<GroupDto>();
				MenuModel.Menus = mcp.DtQuery( "SELECT m_id, m_item FROM menus" ).ConvertToList<MenuDto>();
				LocationModel.Locations = mcp.DtQuery( "SELECT loc_id, loc_code, loc_active FROM locations" ).ConvertToList<LocationDto>();
			}
		}

		/// <summary>
		/// The clients of the portal.
		/// </summary>
		public static void ReadPortalPersistent()
		{
			using( MySqlClientProxy mcp = new MySqlClientProxy( "portal" ) )
				xPortalHelper.Clients = mcp.DtQuery( "SELECT client_id, db_name FROM clients" ).ConvertToList<PortalClientsDto>();
		}
	}
}

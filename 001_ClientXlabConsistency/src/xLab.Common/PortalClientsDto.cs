namespace xLab.Common
{
	/// <summary>
	/// One row of the portal's clients table.
	/// </summary>
	public class PortalClientsDto
	{
		public string client_id { get; set; }
		public string db_name { get; set; }
	}
}

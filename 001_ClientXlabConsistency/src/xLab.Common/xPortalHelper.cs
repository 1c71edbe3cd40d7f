using System.Collections.Generic;

namespace xLab.Common
{
	public class xPortalHelper
	{
		internal static List<PortalClientsDto> Clients { get; set; } = new List<PortalClientsDto>();

		/// <summary>
		/// The portal client whose client_id is the facility's code; null for a null facility or
		/// when no client has that id.
		/// </summary>
		public PortalClientDto GetFacilityClient( FacilityDto facility_ )
		{
			PortalClientsDto client = facility_ == null ? null : Clients.Find( c => c.client_id == facility_.fcode );
			return client == null ? null : new PortalClientDto() { clientDb = client.db_name };
		}
	}
}

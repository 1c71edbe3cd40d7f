namespace xLab.Common
{
	/// <summary>
	/// The portal client of a facility.
	/// </summary>
	public class PortalClientDto
	{
		public string clientDb { get; set; }
	}
}

using xLab.Enums;

namespace WebPortal.Types
{
	/// <summary>
	/// A portal physician: one row of a client database's `Physicians` table.
	/// </summary>
	public class WebPortalPhysician
	{
		public int? physician_id { get; set; }
		public string physician_code { get; set; }
		public string physician_upin { get; set; }
		public string physician_fname { get; set; }
		public string physician_lname { get; set; }
		public string physician_mname { get; set; }
		public bool Enabled { get; set; }
		public eStatus Status { get; set; }
	}
}

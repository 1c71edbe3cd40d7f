using xLab.Enums;

namespace xLab.Common
{
	public class FacilityDto
	{
		public int fid { get; set; }
		public string fcode { get; set; }
		public string fname { get; set; }

		/// <summary>
		/// The "&lt;Select&gt;" entry that stands first in a facility combo.
		/// </summary>
		public static FacilityDto Select { get; } = new FacilityDto() { fid = (int)eBsAdditions.Select, fname = "<Select>" };
	}
}

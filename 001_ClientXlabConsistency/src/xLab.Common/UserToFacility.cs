using xLab.Enums;

namespace xLab.Common
{
	/// <summary>
	/// One row of uts: the user works at this facility.
	/// </summary>
	public class UserToFacility
	{
		public int facility { get; set; }
		public eStatus Status { get; set; }
	}
}

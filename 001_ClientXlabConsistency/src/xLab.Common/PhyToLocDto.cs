namespace xLab.Common
{
	/// <summary>
	/// One row of phy2loc: the physician works at this location.
	/// </summary>
	public class PhyToLocDto
	{
		public int? docId { get; set; }
		public int locId { get; set; }
	}
}

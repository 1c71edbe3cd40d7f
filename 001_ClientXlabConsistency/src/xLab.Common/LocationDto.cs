/*
 * A location row read from locations; GroupModel-style lookups use loc_active to skip inactive
 * ones.
 */
namespace xLab.Common
{
	public class LocationDto
	{
		public int loc_id { get; set; }
		public string loc_code { get; set; }
		public bool loc_active { get; set; }
	}
}

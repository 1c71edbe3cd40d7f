using System.Collections.Generic;

namespace xLab.Common
{
	public static class LocationModel
	{
		internal static List<LocationDto> Locations { get; set; } = new List<LocationDto>();

		/// <summary>
		/// The location with this code, among the active ones only when activeOnly_ is set; null
		/// when there is none.
		/// </summary>
		public static LocationDto FromCode( string code_, bool activeOnly_ )
		{
			return Locations.Find( l => l.loc_code == code_ && ( l.loc_active || !activeOnly_ ) );
		}
	}
}

using System.Collections.Generic;
using System.Linq;

using xWidgets;

namespace xLab.Common
{
	public static class FacilityModel
	{
		internal static List<FacilityDto> Facilities { get; set; } = new List<FacilityDto>();

		/// <summary>
		/// Null when no facility has this id.
		/// </summary>
		public static FacilityDto FromId( int? fid_ )
		{
			return Facilities.Find( f => f.fid == fid_ );
		}

		/// <summary>
		/// Combo entries: the additions first, then the facilities that match the filters given
		/// (id, code, name, part of the shown text).
		/// </summary>
		public static List<ComboExItem> MakeCbOptions( int? fid_, string fcode_, string fname_, string text_, List<FacilityDto> additions_ )
		{
			return ComboExItem.MakeOptions( additions_?.Select( ToItem ), Facilities.Select( ToItem ), fid_, fcode_, fname_, text_ );
		}

		private static ComboExItem ToItem( FacilityDto f_ )
		{
			return new ComboExItem() { Value = f_.fid, Code = f_.fcode, Name = f_.fname };
		}
	}
}

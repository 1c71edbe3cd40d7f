using System;
using System.Collections.Generic;
using System.Linq;

using xWidgets;

namespace xLab.Common
{
	public static class GroupModel
	{
		internal static List<GroupDto> Groups { get; set; } = new List<GroupDto>();

		public static GroupDto FromId( int? grp_id_ )
		{
			return Groups.Find( g => g.grp_id == grp_id_ );
		}

		/// <summary>
		/// Matched ignoring case; null when no group has this name.
		/// </summary>
		public static GroupDto FromName( string grp_name_ )
		{
			return Groups.Find( g => string.Equals( g.grp_name, grp_name_, StringComparison.OrdinalIgnoreCase ) );
		}

		/// <summary>
		/// Combo entries shown by name: the additions first, then the groups that match the
		/// filters given (id, code, name, part of the name).
		/// </summary>
		public static List<ComboExItem> MakeCbOptions( int? grp_id_, string code_, string grp_name_, string text_, List<GroupDto> additions_ )
		{
			return ComboExItem.MakeOptions( additions_?.Select( ToItem ), Groups.Select( ToItem ), grp_id_, code_, grp_name_, text_ );
		}

		private static ComboExItem ToItem( GroupDto g_ )
		{
			return new ComboExItem() { Value = g_.grp_id, Name = g_.grp_name };
		}
	}
}

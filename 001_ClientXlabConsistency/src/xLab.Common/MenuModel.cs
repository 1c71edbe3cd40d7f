using System.Collections.Generic;

namespace xLab.Common
{
	public static class MenuModel
	{
		internal static List<MenuDto> Menus { get; set; } = new List<MenuDto>();

		/// <summary>
		/// The menu entry of this item name, such as "cOrderEntry"; null when there is none.
		/// </summary>
		public static MenuDto FromItem( string item_ )
		{
			return Menus.Find( m => m.m_item == item_ );
		}
	}
}

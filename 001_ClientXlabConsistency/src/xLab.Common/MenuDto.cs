/*
 * A menu row read from menus and looked up by item name.
 */
namespace xLab.Common
{
	public class MenuDto
	{
		public int m_id { get; set; }
		public string m_item { get; set; }
	}
}

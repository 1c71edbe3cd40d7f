// Stand-in for the third-party DevComponents.DotNetBar controls, which are not to be had here: only
// the members this project uses, on a plain WinForms ComboBox.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	public enum eDotNetBarStyle
	{
		StyleManagerControlled
	}
}

namespace DevComponents.DotNetBar.Controls
{
	public class ComboBoxEx : ComboBox
	{
		public DevComponents.DotNetBar.eDotNetBarStyle Style { get; set; }
	}
}

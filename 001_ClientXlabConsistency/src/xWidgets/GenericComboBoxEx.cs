using DevComponents.DotNetBar.Controls;

using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using xLab.Enums;

namespace xWidgets
{
	/// <summary>
	/// A combo of ComboExItem entries, showing their Text. It draws them itself: a code column CodeWidth wide and the
	/// name beside it, or the item's Text when CodeWidth is 0.
	/// </summary>
	public class GenericComboBoxEx : ComboBoxEx
	{
		public GenericComboBoxEx()
		{
			this.DisplayMember = "Text";
		}

		public int CodeWidth { get; set; }
		public int NameWidth { get; set; }
		public string FacilityColumn { get; set; }
		public int? FacilityId { get; set; }

		public ComboExItem SelectedRow
		{
			get { return this.SelectedItem as ComboExItem; }
			set { this.SelectedItem = value; }
		}

		public void SetComboEx( List<ComboExItem> options_ )
		{
			this.BeginUpdate();
			this.Items.Clear();
			this.Items.AddRange( options_.ToArray() );
			this.EndUpdate();
		}

		/// <summary>
		/// The picked entry's value, or the addition's own value when nothing is picked.
		/// </summary>
		public int? GetSelected( eBsAdditions addition_ )
		{
			return this.SelectedRow == null ? (int)addition_ : this.SelectedRow.Value;
		}

		/// <summary>
		/// Picks the entry with this value (the addition's when value_ is null); none when no entry
		/// has it.
		/// </summary>
		public void Set( int? value_, eBsAdditions addition_ )
		{
			int? wanted = value_ ?? (int)addition_;
			this.SelectedRow = this.Items.OfType<ComboExItem>().FirstOrDefault( i => i.Value == wanted );
		}

		protected override void OnDrawItem( DrawItemEventArgs e )
		{
			e.DrawBackground();

			if( e.Index >= 0 )
			{
				ComboExItem item = this.Items[ e.Index ] as ComboExItem;
				Rectangle r = e.Bounds;

				if( this.CodeWidth > 0 && item != null )
				{
					TextRenderer.DrawText( e.Graphics, item.Code, e.Font, new Rectangle( r.X, r.Y, this.CodeWidth, r.Height ), e.ForeColor, TextFormatFlags.Left );
					int nameWidth = this.NameWidth > 0 ? this.NameWidth : r.Width - this.CodeWidth;
					TextRenderer.DrawText( e.Graphics, item.Name, e.Font, new Rectangle( r.X + this.CodeWidth, r.Y, nameWidth, r.Height ), e.ForeColor, TextFormatFlags.Left );
				}
				else
					TextRenderer.DrawText( e.Graphics, this.GetItemText( this.Items[ e.Index ] ), e.Font, r, e.ForeColor, TextFormatFlags.Left );
			}

			e.DrawFocusRectangle();
			base.OnDrawItem( e );
		}
	}
}

using System.Collections.Generic;
using System.Linq;

namespace xWidgets
{
	/// <summary>
	/// One entry of a GenericComboBoxEx: the value it stands for, a code and a name.
	/// </summary>
	public class ComboExItem
	{
		public int? Value { get; set; }
		public string Code { get; set; }
		public string Name { get; set; }

		/// <summary>
		/// What the box shows: "code - name", or the name alone when there is no code.
		/// </summary>
		public string Text
		{
			get { return string.IsNullOrEmpty( this.Code ) ? this.Name : this.Code + " - " + this.Name; }
		}

		/// <summary>
		/// The additions first, then the rows that match every filter given; a null or empty
		/// filter is skipped, and text_ matches any part of the shown text.
		/// </summary>
		public static List<ComboExItem> MakeOptions( IEnumerable<ComboExItem> additions_, IEnumerable<ComboExItem> rows_, int? value_, string code_, string name_, string text_ )
		{
			IEnumerable<ComboExItem> rows = rows_.Where( r => ( value_ == null || r.Value == value_ )
				&& ( string.IsNullOrEmpty( code_ ) || r.Code == code_ )
				&& ( string.IsNullOrEmpty( name_ ) || r.Name == name_ )
				&& ( string.IsNullOrEmpty( text_ ) || r.Text.Contains( text_ ) ) );

			return ( additions_ ?? Enumerable.Empty<ComboExItem>() ).Concat( rows ).ToList();
		}
	}
}

/*
 * Drives the form's maintenance actions after the base class has reloaded the demo data. Each test
 * checks the effect by reading tables back through Query or by reading the form's own controls.
 */
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Xunit;

namespace ClientXlabConsistency.Tests
{
	public class MaintenanceTests : FormTest
	{
		/// <summary>
		/// Flattens a result into one string: a row's fields are joined by '/' and rows by a space,
		/// so rows (1,1) and (1,2) read "1/1 1/2". A NULL field prints as nothing, which leaves the
		/// empty slot in "8/4//1".
		/// </summary>
		private static string Rows( string sql_ )
		{
			return string.Join( " ", Query( sql_ ).Rows.Cast<DataRow>().Select( r => string.Join( "/", r.ItemArray ) ) );
		}

		[Fact]
		public void Update_doc_to_loc_adds_each_missing_link_once()
		{
			RadioButton rb = this.Get<RadioButton>( "rb_UpdateDocToLoc" );
			rb.Checked = true;
			Assert.Equal( "1/1 1/2", Rows( "SELECT doc_id, loc_id FROM phy2loc ORDER BY doc_id, loc_id" ) );

			// Checking another option and then this one again runs the update a second time. The
			// same two links must remain afterwards, with no duplicate rows.
			this.Get<RadioButton>( "rb_PortalUsers" ).Checked = true;
			rb.Checked = true;
			Assert.Equal( "1/1 1/2", Rows( "SELECT doc_id, loc_id FROM phy2loc ORDER BY doc_id, loc_id" ) );
		}

		[Fact]
		public void Check_user_writes_each_role_of_the_accession_and_the_empty_one_in_red()
		{
			this.Click( "btn_CheckUsers" );

			RichTextBox rtb = this.Get<RichTextBox>( "rtb_Query" );
			Assert.StartsWith( "103821", rtb.Text );
			Assert.Contains( "Type: Ordered By", rtb.Text );
			Assert.Contains( "User Id: 1 User Code: JSMITH User Name: John Smith User Sites: CLR", rtb.Text );
			Assert.Contains( "User Id: 3 User Code: LABTECH User Name: Lee Tech User Sites: MAIN", rtb.Text );

			// Each colour is read by selecting the first five characters of the found text and
			// reading SelectionColor.
			rtb.Select( rtb.Text.IndexOf( "No Collected By" ), 5 );
			Assert.Equal( Color.Red.ToArgb(), rtb.SelectionColor.ToArgb() );
			rtb.Select( rtb.Text.IndexOf( "Type: Received By" ), 5 );
			Assert.NotEqual( Color.Red.ToArgb(), rtb.SelectionColor.ToArgb() );
		}

		[Fact]
		public void Fix_print_order_drops_repeats_fills_empty_results_and_adds_missing_pairs()
		{
			this.Click( "btn_FixPrintOrder" );

			Assert.Equal( "1/1/1/1 3/1/2/1 4/2/3/1 5/2/4/2 6/3/1/3 7/3/5/1 8/4//1", Rows( "SELECT x_idx, x_tspid, x_rs, x_poid FROM xrspr ORDER BY x_idx" ) );
		}
	}
}

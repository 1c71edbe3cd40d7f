/*
 * Checks what the form shows when it opens, and the merge grid, which lists patients who share a
 * name once the portal client's facility is picked.
 */
using C1.Win.C1FlexGrid;

using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using xLab.Common;

using Xunit;

using xWidgets;

namespace ClientXlabConsistency.Tests
{
	public class StartAndMergeTests : FormTest
	{
		private List<string> MergeNames()
		{
			C1FlexGrid fg = this.Get<C1FlexGrid>( "fg_Merge" );
			return Enumerable.Range( 1, fg.Rows.Count - 1 ).Select( r => (string)fg.Rows[ r ][ "patientfullname" ] ).ToList();
		}

		[Fact]
		public void Start_lists_the_facilities_and_the_portal_clients_without_the_Def_row()
		{
			Assert.Equal( new[] { "<Select>", "CLR - Clarity Health Partners", "MAIN - Main Lab" },
				this.Get<GenericComboBoxEx>( "gcb_Client" ).Items.OfType<ComboExItem>().Select( i => i.Text ) );
			Assert.False( this.Get<Label>( "lbl_ReadingData" ).Visible );
			Assert.Equal( new[] { "CLR" }, this.Get<List<PortalClientsDto>>( "m_ClientList" ).Select( c => c.client_id ) );
		}

		[Fact]
		public void Picking_the_clients_facility_lists_the_patients_sharing_a_name_and_other_picks_change_nothing()
		{
			this.PickFacility( "CLR" );
			// The names are sorted because the grid's order is not asserted. Each name appears
			// twice, once for each patient in the pair.
			Assert.Equal( new[] { "Doe,Jane", "Doe,Jane", "Roe,Rick", "Roe,Rick" }, this.MergeNames().OrderBy( n => n ) );
			Assert.Equal( "02/14/1980", this.Get<C1FlexGrid>( "fg_Merge" ).Rows[ 1 ][ "patient_dob" ] );

			this.PickFacility( "MAIN" );
			// Picking MAIN and then no selection must both leave the four CLR rows in place.
			this.Get<GenericComboBoxEx>( "gcb_Client" ).Set( null, xLab.Enums.eBsAdditions.Select );
			Assert.Equal( 4, this.MergeNames().Count );
		}

		[Fact]
		public void A_failing_query_reads_as_an_empty_table()
		{
			// DtRead is called directly; a bad table name must give an empty table rather than
			// throw.
			DataTable dt = this.Form.DtRead( "clarhp", "SELECT * FROM no_such_table" );
			Assert.Equal( 0, dt.Rows.Count );
		}
	}
}

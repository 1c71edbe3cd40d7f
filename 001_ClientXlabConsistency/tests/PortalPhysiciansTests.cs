/*
 * Checks the physicians tab. After the CLR facility is picked and the physicians option is
 * checked, fg_Physicians shows client physicians beside xLab ones. btn_BeginPhysicians then writes
 * to the xLab physicians and users tables and to the clarhp portal tables. What it writes depends
 * on the row cells set through named columns and on the check boxes ticked before the click.
 */
using C1.Win.C1FlexGrid;

using System.Linq;
using System.Windows.Forms;

using Xunit;

namespace ClientXlabConsistency.Tests
{
	public class PortalPhysiciansTests : FormTest
	{
		/// <summary>
		/// Row 0 is the header, so the search runs over rows 1 to Count-1 and returns the first row
		/// whose physician_code matches. First throws if no row matches.
		/// </summary>
		private Row PhysicianRow( string code_ )
		{
			C1FlexGrid fg = this.Get<C1FlexGrid>( "fg_Physicians" );
			return Enumerable.Range( 1, fg.Rows.Count - 1 ).Select( r => fg.Rows[ r ] ).First( r => (string)r[ "physician_code" ] == code_ );
		}

		private void LoadPhysicians()
		{
			this.PickFacility( "CLR" );
			this.Get<RadioButton>( "rb_PortalPhysicians" ).Checked = true;
		}

		private static string Codes( string sql_ )
		{
			return string.Join( ",", Query( sql_ ).Rows.Cast<System.Data.DataRow>().Select( r => r[ 0 ] ) );
		}

		[Fact]
		public void Portal_physicians_lists_each_client_physician_beside_its_xLab_physician()
		{
			// Before a facility is picked, this option loads no rows: a count of 1 is the header
			// row alone.
			this.Get<RadioButton>( "rb_PortalPhysicians" ).Checked = true;
			Assert.Equal( 1, this.Get<C1FlexGrid>( "fg_Physicians" ).Rows.Count );
			// Checking the users option unchecks the physicians one. Without this, the check made
			// in LoadPhysicians would not be a change and would not reload the grid.
			this.Get<RadioButton>( "rb_PortalUsers" ).Checked = true;

			this.LoadPhysicians();

			Assert.True( this.Get<GroupBox>( "gb_Physicians" ).Visible );
			Row white = this.PhysicianRow( "DRWHITE" );
			Assert.Equal( new object[] { "DRWHITE", true, true, "Yes", "CLR" }, new[] { white[ "doc_code" ], white[ "enabled" ], white[ "active" ], white[ "WpUser" ], white[ "doc_facility" ] } );
			Row green = this.PhysicianRow( "DRGREEN" );
			Assert.Equal( new object[] { "", true, false, "No" }, new[] { green[ "doc_code" ], green[ "enabled" ], green[ "active" ], green[ "WpUser" ] } );
			// Four physician rows plus the header.
			Assert.Equal( 5, this.Get<C1FlexGrid>( "fg_Physicians" ).Rows.Count );
		}

		[Fact]
		public void Begin_creates_xLab_physicians_ticked_portal_users_their_xLab_users_and_copies_the_enabled_flag()
		{
			this.LoadPhysicians();
			this.PhysicianRow( "DRGREEN" )[ "adduser" ] = true;
			this.PhysicianRow( "DRGREEN" )[ "active" ] = true;
			this.PhysicianRow( "DRBROWN" )[ "enabled" ] = true;
			this.Get<CheckBox>( "ckb_CreateXlabPhysician" ).Checked = true;
			this.Get<CheckBox>( "ckb_CreateXlabPhsicianUser" ).Checked = true;
			this.Click( "btn_BeginPhysicians" );

			// With both create boxes ticked, DRGREEN (ticked for a user) is expected to have an
			// xLab physician, a portal user and a uts link to facility 1. DRBROWN, only enabled in
			// the grid, is expected in physicians and among the enabled portal physicians.
			Assert.Equal( "DRBROWN,DRGREEN,DRWHITE", Codes( "SELECT doc_code FROM physicians ORDER BY doc_code" ) );
			Assert.Equal( "DRGREEN,DRWHITE", Codes( "SELECT user_code FROM clarhp.`user` WHERE user_code LIKE 'DR%' ORDER BY user_code" ) );
			Assert.Equal( "DRBROWN,DRGREEN,DRWHITE", Codes( "SELECT physician_code FROM clarhp.`Physicians` WHERE enabled ORDER BY physician_code" ) );
			Assert.Equal( "1", Codes( "SELECT uts.facility FROM users u JOIN uts ON uts.uid = u.UID WHERE ucode = 'DRGREEN'" ) );
		}

		[Fact]
		public void Without_the_create_box_physicians_missing_in_xLab_are_skipped_and_the_others_get_portal_users()
		{
			this.LoadPhysicians();
			this.PhysicianRow( "DRGREEN" )[ "active" ] = true;
			this.Get<CheckBox>( "ckb_CreateWpUser" ).Checked = true;
			this.Click( "btn_BeginPhysicians" );

			// Without ckb_CreateXlabPhysician, DRGREEN gets no xLab physician even though it is
			// marked active. Portal users are expected only for DRBROWN and DRWHITE, with
			// DRBROWN's disabled, and no xLab user is made for any of the three codes.
			Assert.Equal( "DRBROWN,DRWHITE", Codes( "SELECT doc_code FROM physicians ORDER BY doc_code" ) );
			Assert.Equal( "DRBROWN,DRWHITE", Codes( "SELECT user_code FROM clarhp.`user` WHERE user_code LIKE 'DR%' ORDER BY user_code" ) );
			Assert.Equal( "Emma,Brown,0", Codes( "SELECT CONCAT_WS(',', user_fname, user_lname, enabled) FROM clarhp.`user` WHERE user_code = 'DRBROWN'" ) );
			Assert.Equal( "", Codes( "SELECT ucode FROM users WHERE ucode IN ('DRBROWN', 'DRGREEN', 'DRBLACK')" ) );
		}
	}
}

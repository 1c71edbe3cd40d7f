/*
 * Checks the portal users tab. Once a facility is picked and the users option is checked, fg_Users
 * shows client users beside xLab users. btn_Begin then saves the grid's portal enabled flags to
 * clarhp.user and creates or updates rows in the xLab users and uts tables. Passwords are compared
 * after decrypting UPassword with QSCommonEnv.PasswordPhrase2.
 */
using C1.Win.C1FlexGrid;

using System.Data;
using System.Linq;
using System.Windows.Forms;

using xEngine.Framework;

using xLab.Common;

using Xunit;

namespace ClientXlabConsistency.Tests
{
	public class PortalUsersTests : FormTest
	{
		private C1FlexGrid Users
		{
			get { return this.Get<C1FlexGrid>( "fg_Users" ); }
		}

		private Row UserRow( string code_ )
		{
			return Enumerable.Range( 1, this.Users.Rows.Count - 1 ).Select( r => this.Users.Rows[ r ] ).First( r => (string)r[ "cl_userCode" ] == code_ );
		}

		private void LoadUsers()
		{
			this.PickFacility( "CLR" );
			this.Get<RadioButton>( "rb_PortalUsers" ).Checked = true;
		}

		/// <summary>
		/// SingleOrDefault gives null when the code has no xLab user, as asserted for MJONES, and
		/// throws if two rows share the code.
		/// </summary>
		private static DataRow XlabUser( string code_ )
		{
			return Query( "SELECT * FROM users WHERE ucode = '" + code_ + "'" ).Rows.Cast<DataRow>().SingleOrDefault();
		}

		[Fact]
		public void Portal_users_lists_each_client_user_beside_its_xLab_user_once_a_facility_is_picked()
		{
			this.Get<RadioButton>( "rb_PortalUsers" ).Checked = true;
			Assert.Equal( 1, this.Users.Rows.Count );
			// Checking the physicians option unchecks this one, so the check made in LoadUsers is
			// a change again and reloads the grid.
			this.Get<RadioButton>( "rb_PortalPhysicians" ).Checked = true;

			this.LoadUsers();

			Assert.True( this.Get<GroupBox>( "gb_Users" ).Visible );
			// A lower index in Controls puts the group box ahead of the tab control in the
			// z-order, so the group box is drawn on top.
			Assert.True( this.Form.Controls.GetChildIndex( this.Get<GroupBox>( "gb_Users" ) ) < this.Form.Controls.GetChildIndex( this.Get<TabControl>( "tabControl1" ) ) );
			Assert.Equal( 5, this.Users.Rows.Count );
			// The password column stays hidden even though its cells hold the readable value, as
			// JSMITH's row shows.
			Assert.False( this.Users.Columns[ "ReadablePassword" ].Visible );
			Row jsmith = this.UserRow( "JSMITH" );
			Assert.Equal( new object[] { "JSMITH", "CLR", true, "Welcome1", "Lab Staff", false },
				new[] { jsmith[ "xlab_userCode" ], jsmith[ "xlab_facility" ], jsmith[ "xlab_enabled" ], jsmith[ "ReadablePassword" ], jsmith[ "usergroup" ], jsmith[ "xlab_Create" ] } );
			Row tklein = this.UserRow( "TKLEIN" );
			// TKLEIN, disabled on the portal, shows no chosen group ("<Select>") and has
			// xlab_Create set.
			Assert.Equal( new object[] { false, "TKLEIN", "<Select>", true }, new[] { tklein[ "cl_enabled" ], tklein[ "xlab_userCode" ], tklein[ "usergroup" ], tklein[ "xlab_Create" ] } );
		}

		[Fact]
		public void Begin_saves_the_portal_flag_and_creates_or_updates_the_xLab_users()
		{
			this.LoadUsers();
			this.UserRow( "DRWHITE" )[ "cl_enabled" ] = false;
			this.UserRow( "MJONES" )[ "usergroup" ] = "Lab Staff";
			this.UserRow( "MJONES" )[ "ReadablePassword" ] = "Secret9";
			this.Get<CheckBox>( "ckb_AssignGroup" ).Checked = true;
			this.Click( "btn_Begin" );

			// Expected results: DRWHITE's portal user is disabled. MJONES is created with
			// lower-case logins, the typed password and one uts link to facility 1. With the
			// assign box ticked, TKLEIN gets ugroup 2. JSMITH's existing row is updated without a
			// second uts link.
			Assert.False( Query( "SELECT enabled FROM clarhp.`user` WHERE user_code = 'DRWHITE'" ).Rows[ 0 ].ToBool( "enabled" ) );
			DataRow mjones = XlabUser( "MJONES" );
			Assert.Equal( new object[] { "Mary", "mjones", "mjones", 1, 2, 1, false, "orders.view" },
				new[] { "UFname", "ULogin", "wplogin", "ugroup", "ustartup", "facility", "uDNU", "permissions" }.Select( c => mjones[ c ] ) );
			Assert.Equal( "Secret9", Crypto.DecryptStringAES( mjones.ToDbString( "UPassword" ), QSCommonEnv.PasswordPhrase2 ) );
			Assert.Equal( 1, Query( "SELECT * FROM uts WHERE facility = 1 AND uid = " + mjones[ "UID" ] ).Rows.Count );
			Assert.Equal( 2, XlabUser( "TKLEIN" )[ "ugroup" ] );

			DataRow jsmith = XlabUser( "JSMITH" );
			Assert.Equal( new object[] { 1, 2, "orders.view,orders.create" }, new[] { "ugroup", "ustartup", "permissions" }.Select( c => jsmith[ c ] ) );
			Assert.Equal( "Welcome1", Crypto.DecryptStringAES( jsmith.ToDbString( "UPassword" ), QSCommonEnv.PasswordPhrase2 ) );
			Assert.Equal( 1, Query( "SELECT * FROM uts WHERE uid = 1" ).Rows.Count );
		}

		[Fact]
		public void Without_a_chosen_group_or_the_assign_box_users_keep_their_group_and_unticked_ones_are_not_created()
		{
			this.LoadUsers();
			this.UserRow( "JSMITH" )[ "usergroup" ] = "<Select>";
			this.UserRow( "MJONES" )[ "xlab_enabled" ] = false;
			this.Click( "btn_Begin" );

			// With the group set back to "<Select>" and no assign box, JSMITH keeps ugroup 1.
			// MJONES, with xlab_enabled cleared, is not created. TKLEIN is created with a NULL
			// group and password.
			Assert.Equal( 1, XlabUser( "JSMITH" )[ "ugroup" ] );
			Assert.Null( XlabUser( "MJONES" ) );
			DataRow tklein = XlabUser( "TKLEIN" );
			Assert.Equal( System.DBNull.Value, tklein[ "ugroup" ] );
			Assert.Equal( System.DBNull.Value, tklein[ "UPassword" ] );
		}
	}
}

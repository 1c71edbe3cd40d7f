/*
 * Lets an operator pick a facility and then reconcile records between that client's portal
 * database and the central xLab tables. Load reads the shared caches once, fills the facility
 * combo and reads the portal client list. Picking a facility finds the matching portal client by
 * facility code and fills the merge grid with patients who share a last and first name. The hidden
 * radio buttons load the users or physicians grid, each a portal table left-joined to xLab by
 * code, and the matching Begin button walks that grid to write enabled flags, xLab users,
 * physicians, portal users and facility links. Those writes read m_WpClient, m_facility and
 * m_FacilityDto, so a facility must be chosen and the grid loaded before Begin is pressed; the
 * remaining handlers add physician locations, report one sample's users and repair the xrspr
 * table.
 */
#region Using Directives

using C1.Win.C1FlexGrid;

using MySqlClient;

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using WebPortal.Types;

using xEngine.Framework;

using xLab.Common;
using xLab.Common.WebPortalAccess;
using xLab.Enums;

using xWidgets;

#endregion Using Directives

namespace ClientXlabConsistency
{
	public partial class ClientXlabConsistency : Form
	{
		/// <summary>
		/// Guards the body of the Load handler so the cache reads, combo setup and client list read
		/// happen once per form instance.
		/// </summary>
		private bool m_PersistentRead = false;
		/// <summary>
		/// Selected facility id, set only by the facility combo handler, which stores values of 1
		/// or more; it stays -3 until a real facility is picked.
		/// </summary>
		private int m_facility = -3;
		/// <summary>
		/// Its fcode finds the portal client and fills blank facility cells in the users grid; its
		/// fid is the facility every user-to-facility link points at.
		/// </summary>
		private FacilityDto m_FacilityDto;
		/// <summary>
		/// Created in Load; both grid initializers ask it for the portal client that belongs to the
		/// selected facility.
		/// </summary>
		private xPortalHelper wph = null;
		/// <summary>
		/// Set by whichever grid initializer ran last; its clientDb names the portal database that
		/// both Begin handlers and AddWpUser read and write.
		/// </summary>
		private PortalClientDto m_WpClient = null;
		/// <summary>
		/// The clients row whose db_name equals this value is left out of m_ClientList.
		/// </summary>
		public const string WpDsCredentials = "_Def";
		/// <summary>
		/// The portal clients row whose client_id equals the selected facility code; its db_name
		/// picks the database the merge queries run against.
		/// </summary>
		private PortalClientsDto m_Client;
		/// <summary>
		/// Starts empty, so a facility lookup before GetClientList finishes finds no client.
		/// </summary>
		private List<PortalClientsDto> m_ClientList = new List<PortalClientsDto>();

		public ClientXlabConsistency()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The label is shown only while the two cache reads run and is hidden again before the
		/// rest of the setup.
		/// </summary>
		private void ClientXlabConsistancy_Load( object sender, EventArgs e )
		{
			this.wph = new xPortalHelper();

			if( !this.m_PersistentRead )
			{
				this.lbl_ReadingData.Visible = true;
				xLab.Common.BuildPersistent.ReadAllPersistent();
				xLab.Common.BuildPersistent.ReadPortalPersistent();

				this.m_PersistentRead = true;

				gcb_Client.SetComboEx( FacilityModel.MakeCbOptions( null, null, null, null, new List<FacilityDto>() { FacilityDto.Select } ) );
				// Removing the handler before adding it leaves exactly one subscription on the
				// combo.
				gcb_Client.SelectedIndexChanged -= new EventHandler( Gcb_Client_SelectedIndexChanged );
				gcb_Client.SelectedIndexChanged += new EventHandler( Gcb_Client_SelectedIndexChanged );
				// The designer leaves both boxes small, hidden and at the bottom of the form; here
				// they get the same place and size over the tab control and stay hidden until
				// their grid is loaded.
				gb_Users.Location = new Point( 21, 70 );
				gb_Users.Size = new Size( 973, 622 );
				gb_Users.Visible = false;
				gb_Users.BringToFront();

				gb_Physicians.Location = new Point( 21, 70 );
				gb_Physicians.Size = new Size( 973, 622 );
				gb_Physicians.Visible = false;
				gb_Physicians.BringToFront();

				this.lbl_ReadingData.Visible = false;
				this.gcb_Client.Visible = true;

				TT.SetToolTip( ckb_CreateXlabPhysician, "Checking will cause an xLab Physician to be created\r\n"
					+ "if one does not already exists AND the xLab Enabled is checked." );

				TT.SetToolTip( ckb_CreateWpUser, "Checking will cause a Portal User to be created if one does not already exist\r\n"
					+ "AND the Portal Physician Enabled is checked." );

				TT.SetToolTip( ckb_CreateXlabPhsicianUser, "Checking will cause a xLab User to be created for a Physician\r\n"
					+ "if one des not already exist\r\n"
					+ "AND an xLab Physician exists\r\n"
					+ "AND a Portal User was created\r\n"
					+ "AND the xLab Enabled is checked." );

				// Runs last, so until it returns every facility selection stops at the
				// missing-client check.
				this.GetClientList();
			}
		}

		/// <summary>
		/// Reads every portal clients row except the credentials row; DtRead turns any failure into
		/// an empty table, which leaves the list empty and every later selection without a client.
		/// </summary>
		private void GetClientList()
		{
			string sql = "\r\n"
				+ "SELECT\r\n"
				+ "    *\r\n"
				+ "FROM\r\n"
				+ "    `clients`\r\n"
				+ "WHERE \r\n"
				+ "    db_name != '" + WpDsCredentials + "'\r\n";

			this.m_ClientList = this.DtRead( dbName_: "portal", sql_: sql ).ConvertToList<PortalClientsDto>();
		}

		private void Gcb_Client_SelectedIndexChanged( object sender, EventArgs e )
		{
			// A value below 1 means the Select placeholder or no choice; the previous facility,
			// client and grid all stay as they were.
			if( this.gcb_Client.GetSelected( eBsAdditions.Select ) < 1 )
				return;

			this.m_facility = (int)this.gcb_Client.GetSelected( eBsAdditions.Select );
			// m_facility and m_FacilityDto are updated before the client lookup, so even when no
			// client matches they hold the new facility while m_Client becomes null and the merge
			// grid keeps its old rows.
			this.m_FacilityDto = FacilityModel.FromId( this.m_facility );
			this.m_Client = this.m_ClientList.Find( c => c.client_id == this.m_FacilityDto.fcode );

			if( this.m_Client == null )
				return;

			this.CreateMergeFg();
		}

		/// <summary>
		/// Rebuilds the merge grid from the selected client's database in two stages: one query
		/// finds each "last,first" name held by more than one patient, then one query per name
		/// lists every patient with exactly that last and first name. For example, two patients
		/// named Smith, Ann produce one name in the first query and two grid rows from the second.
		/// </summary>
		private void CreateMergeFg()
		{
			try
			{
				// Setting the row count to 1 drops the previous data but keeps the header row
				// written below.
				this.fg_Merge.Rows.Count = 1;
				this.fg_Merge.Cols.Count = 7;
				this.fg_Merge.Cols[0].Name = "patientid";
				this.fg_Merge.Cols[1].Name = "patient_mrn";
				this.fg_Merge.Cols[2].Name = "patientfullname";
				this.fg_Merge.Cols[3].Name = "patient_initial";
				this.fg_Merge.Cols[4].Name = "patient_dob";
				this.fg_Merge.Cols[5].Name = "patient_sex";
				this.fg_Merge.Cols[6].Name = "destination";
				// The Merge To column is a checkbox column; every added row starts unchecked.
				this.fg_Merge.Cols[6].DataType = typeof( bool );
				this.fg_Merge.Rows[0][1] = "MRN";
				this.fg_Merge.Rows[0][2] = "Patient Name";
				this.fg_Merge.Rows[0][3] = "Initial";
				this.fg_Merge.Rows[0][4] = "DOB";
				this.fg_Merge.Rows[0][5] = "SEX";
				this.fg_Merge.Rows[0][6] = "Merge To";
				// The patient id stays in every row but is hidden from the operator.
				this.fg_Merge.Cols[0].Visible = false;

				// Groups on the concatenated name and keeps only groups with more than one row;
				// the other selected columns come from one row of each group and only the name is
				// used below.
				string sql = "\r\nSELECT p.patient_id, patient_mrn, patient_dob,patient_sex, \r\n"
					+ "CONCAT(patient_lname,',',patient_fname) AS 'patientfullname'\r\n"
					+ "FROM patient p\r\n"
					+ "GROUP BY patientfullname\r\n"
					+ "HAVING COUNT(*) > 1;\r\n";

				DataTable dt0 = this.DtRead( m_Client.db_name, sql );

				foreach( DataRow row in dt0.Rows )
				{
					// Splitting on the comma inserted by CONCAT recovers the two parts, so
					// "Smith,Ann" gives "Smith" and "Ann".
					string[] nameSplit = row.ToDbString( "patientfullname" ).Split( ',' );
					DateTime dob = row.ToDbDateTime( "patient_dob" );

					// Backslashes and single quotes in each name part are doubled so the value
					// stays inside its quoted SQL literal.
					string sql1 = "\r\nSELECT\r\n"
						+ "    p.patient_id, p.patient_mrn, p.patient_dob,p.patient_sex, p.patient_initial,\r\n"
						+ "    CONCAT(patient_lname,',',patient_fname) AS 'patientfullname'\r\n"
						+ "FROM\r\n"
						+ "    patient p\r\n"
						+ "WHERE\r\n"
						+ "    p.patient_lname = '" + nameSplit[ 0 ].Replace( "\\", "\\\\" ).Replace( "'", "''" ) + "'\r\n"
						+ "AND\r\n"
						+ "    p.patient_fname = '" + nameSplit[ 1 ].Replace( "\\", "\\\\" ).Replace( "'", "''" ) + "'\r\n";

					// Rows are appended in the order each query returns them, so patients sharing
					// a name sit next to each other in the grid.
					foreach( DataRow row1 in DtRead( m_Client.db_name, sql1 ).Rows )
					{
						Row rw = fg_Merge.Rows.Add();
						rw[ 0 ] = row1.ToInt( "patient_id", true );
						rw[ 1 ] = row1.ToDbString( "patient_mrn" );
						rw[ 2 ] = row1.ToDbString( "patientfullname" );
						rw[ 3 ] = row1.ToDbString( "patient_initial" );
						// The date of birth is stored as text in the QSCommonEnv date format, not
						// as a DateTime.
						rw[ 4 ] = row1.ToDbDateTime( "patient_dob" ).ToDate( QSCommonEnv.DateTimeFormat );
						rw[ 5 ] = row1.ToDbString( "patient_sex" );
						rw[ 6 ] = false;
					}
				}
			}
			catch( Exception x )
			{
				// Any failure shows its message; rows added before it stay in the grid.
				MessageBox.Show( x.Message );
			}
		}

		/// <summary>
		/// Opens a proxy for the named database on each call and disposes it after the query; any
		/// exception returns an empty DataTable, so callers cannot tell a failed query from one
		/// that found nothing.
		/// </summary>
		public DataTable DtRead( string dbName_, string sql_ )
		{
			try
			{
				using( MySqlClientProxy mcpRead = new MySqlClientProxy( dbName_ ) )
				{
					return mcpRead.DtQuery( sql_ );
				}
			}
			catch( Exception )
			{
				return new DataTable();
			}
		}

		/// <summary>
		/// Finds xLab users whose ucode is in none of the three client user tables, leaving out the
		/// login APV, and marks each one uDNU by its UID.
		/// </summary>
		private void UpdateXlabUsers()
		{
			string sql = "\r\n"
				+ "SELECT \r\n"
				+ "    xu.UID,\r\n"
				+ "	xu.ucode,\r\n"
				+ "    xu.facility,\r\n"
				+ "    xu.ULogin,\r\n"
				+ "    xu.uDNU,\r\n"
				+ "    xu.UPassword,\r\n"
				+ "    xu.wplogin,\r\n"
				+ "    xu.ugroup,\r\n"
				+ "    cu.user_id AS 'cybebex_user_id',\r\n"
				+ "    cu.user_code AS 'cybebex_user_code',\r\n"
				+ "    ecu.user_id   AS 'rentebex_user_id',\r\n"
				+ "    ecu.user_code AS 'rentebex_user_code',\r\n"
				+ "    hcu.user_id   AS 'cyrivia_user_id',\r\n"
				+ "    hcu.user_code AS 'cyrivia_user_code'\r\n"
				+ "FROM `xlab`.`users` xu\r\n"
				+ "LEFT JOIN `clarhp`.`user` cu ON cu.user_code = xu.ucode\r\n"
				+ "LEFT JOIN `clercc`.`user` ecu ON ecu.user_code = xu.ucode\r\n"
				+ "LEFT JOIN `clhmr`.`user` hcu ON hcu.user_code = xu.ucode\r\n"
				+ "WHERE cu.user_id IS NULL\r\n"
				+ "AND   ecu.user_id IS NULL\r\n"
				+ "AND   hcu.user_id IS NULL\r\n"
				+ "AND   xu.ULogin != 'APV'\r\n"
				+ "ORDER BY xu.ucode;\r\n";

			// This proxy is built without a database name; every table in the query carries its
			// schema.
			MySqlClientProxy mcpWrite = new MySqlClientProxy();
			DataTable dt = mcpWrite.DtQuery( sql );

			foreach( DataRow row in dt.Rows )
			{
				string sql1 = "\r\n"
					+ "UPDATE\r\n"
					+ "    `xlab`.`users`\r\n"
					+ "SET\r\n"
					+ "    `uDNU` = TRUE\r\n"
					+ "WHERE\r\n"
					+ "    `UID` = @UID\r\n"
					+ "    ";

				// Parameters are cleared for each row so @UID is added once per update.
				mcpWrite.ClearParameters();
				mcpWrite.SetAndAdd( "@UID", row.ToInt( "UID", true ) );
				mcpWrite.Update( sql1 );
			}
		}

		/// <summary>
		/// Builds the users grid for the selected facility's portal client; if no client is found
		/// it returns before touching the grid or showing the box. Each portal user row is
		/// left-joined to xLab users on code, so users missing from xLab come back with null xLab
		/// columns.
		/// </summary>
		private void InitializeFgUsers()
		{
			this.m_WpClient = this.wph.GetFacilityClient( FacilityModel.FromId( this.m_facility ) );
			if( this.m_WpClient == null )
				return;

			MySqlClientProxy mcpRead = new MySqlClientProxy();
			// The client database name is placed inside backticks with any backtick doubled, so it
			// stays one quoted identifier; a null name becomes empty.
			string sql = "\r\n"
				+ "SELECT \r\n"
				+ "    cu.user_id,\r\n"
				+ "    cu.user_code,\r\n"
				+ "    cu.user_fname,\r\n"
				+ "    cu.user_lname,\r\n"
				+ "    cu.username ,\r\n"
				+ "    cu.enabled,\r\n"
				+ "    cu.password,\r\n"
				+ "    cu.permissions,\r\n"
				+ "    xu.UID,\r\n"
				+ "	xu.ucode,\r\n"
				+ "    xu.facility,\r\n"
				+ "    xu.ULogin,\r\n"
				+ "    xu.uDNU,\r\n"
				+ "    xu.UPassword,\r\n"
				+ "    xu.wplogin,\r\n"
				+ "    xu.ugroup\r\n"
				+ "FROM `" + ( m_WpClient.clientDb ?? string.Empty ).Replace( "`", "``" ) + "`.`user` cu\r\n"
				+ "LEFT JOIN `xlab`.`users` xu ON xu.ucode = cu.user_code\r\n"
				+ "ORDER BY user_code;\r\n";

			mcpRead.ClearParameters();
			mcpRead.SetAndAdd( "@ClientDB", m_WpClient.clientDb ); 
			DataTable dt = mcpRead.DtQuery( sql );

			// Keeps only the header row; the 19 columns named below include hidden ones that carry
			// the source DataRow, ids, passwords and permissions for btn_Begin_Click.
			fg_Users.Rows.Count = 1;
			fg_Users.Cols.Count = 19;
			fg_Users.Cols[ 0 ].Name = "object";
			fg_Users.Cols[ 0 ].Visible = false;
			fg_Users.Cols[ 1 ].Name = "cl_userId";
			fg_Users.Cols[ 1 ].Visible = false;
			fg_Users.Cols[ 2 ].Name = "xlab_userId";
			fg_Users.Cols[ 2 ].Visible = false;
			fg_Users.Cols[ 3 ].Name = "cl_userCode";
			fg_Users.Cols[ 4 ].Name = "cl_fname";
			fg_Users.Cols[ 5 ].Name = "cl_lname";
			fg_Users.Cols[ 6 ].Name = "cl_username";
			fg_Users.Cols[ 7 ].Name = "cl_enabled";
			fg_Users.Cols[ 7 ].DataType = typeof( bool );
			fg_Users.Cols[ 8 ].Name = "cl_password";
			fg_Users.Cols[ 8 ].Visible = false;
			fg_Users.Cols[ 9 ].Name = "xlab_userCode";
			fg_Users.Cols[ 10 ].Name = "xlab_facility";
			fg_Users.Cols[ 11 ].Name = "xlab_login";
			fg_Users.Cols[ 12 ].Name = "xlab_enabled";
			fg_Users.Cols[ 12 ].DataType = typeof( bool );
			fg_Users.Cols[ 13 ].Name = "xlab_password";
			fg_Users.Cols[ 13 ].Visible = false;
			fg_Users.Cols[ 14 ].Name = "xlab_Create";
			fg_Users.Cols[ 14 ].DataType = typeof( bool );
			fg_Users.Cols[ 14 ].Visible = false;
			fg_Users.Cols[ 15 ].Name = "ReadablePassword";
			fg_Users.Cols[ 15 ].Visible = false;
			fg_Users.Cols[ 16 ].Name = "wplogin";
			fg_Users.Cols[ 16 ].Visible = false;
			fg_Users.Cols[ 17 ].Name = "usergroup";
			// Cells in the group column are edited with the group combo built by GetUserGroup.
			fg_Users.Cols[ 17 ].Editor = GetUserGroup() as Control;
			fg_Users.Cols[ 18 ].Name = "cl_permissions";
			fg_Users.Cols[ 18 ].Visible = false;

			Row row = fg_Users.Rows[ 0 ];
			row["cl_userCode"] = "Client Code";
			row["cl_fname"] = "First Name";
			row["cl_lname"] = "Last Name";
			row["cl_username"] = "Login";
			row["cl_enabled"] = "Enabled";
			row["xlab_userCode"] = "xLab Code";
			row["xlab_facility"] = "Facility";
			row["xlab_login"] = "Login";
			row["xlab_enabled"] = "Enabled";
			row["xlab_Create"] = "Create xLab";
			row["ReadablePassword"] = "xLab Password";
			row["usergroup"] = "User Group";

			fg_Users.SuspendLayout();
			// All data rows are added at once, then filled by index starting at 1 because row 0 is
			// the header.
			fg_Users.Rows.Add( dt.Rows.Count );

			int x = 1;

			foreach( DataRow dt_row in dt.Rows )
			{
				row = fg_Users.Rows[ x++ ];
				// The source DataRow itself is kept in the hidden object column.
				row["object"] = dt_row;
				row["cl_userCode"] = dt_row.ToDbString( "user_code" );
				row["cl_fname"] = dt_row.ToDbString( "user_fname" );
				row["cl_lname"] = dt_row.ToDbString( "user_lname" );
				row["cl_username"] = dt_row.ToDbString( "username" );
				row["cl_enabled"] = dt_row.ToBool( "enabled" );
				row["cl_password"] = dt_row.ToDbString( "password" );
				row["xlab_userId"] = dt_row.ToInt( "UID", true );
				// A positive xLab facility id shows that facility's code; zero, a negative id or
				// no xLab row shows the selected facility's code.
				int? fx = dt_row.ToInt( "facility", true );

				if( fx.HasValue )
				{
					if( fx > 0 )
					{
						FacilityDto fdto = FacilityModel.FromId( fx );
						row["xlab_facility"] = fdto.fcode;
					}
					else
						row["xlab_facility"] = this.m_FacilityDto.fcode;
				}
				else
				{
					row["xlab_facility"] = this.m_FacilityDto.fcode;
				}

				// An empty ucode means the left join found no xLab user, so the row is marked for
				// creation and the portal code is offered as the xLab code.
				if( string.IsNullOrWhiteSpace( dt_row.ToDbString( "ucode" ) ) )
					row["xlab_Create"] = true;
				else
					row["xlab_Create"] = false;

				if( string.IsNullOrWhiteSpace( dt_row.ToDbString( "ucode" ) ) )
				{
					row["xlab_userCode"] = dt_row.ToDbString( "user_code" );
					row["xlab_enabled"] = false;
					row["xlab_enabled"] = dt_row.ToBool( "uDNU" ) ? false : true;
				}
				else
				{
					row["xlab_userCode"] = dt_row.ToDbString( "ucode" );
					// xLab Enabled shows the opposite of uDNU.
					row["xlab_enabled"] = dt_row.ToBool( "uDNU" ) ? false : true;

				}

				// Both logins fall back to the portal username when the xLab value is blank.
				if( string.IsNullOrWhiteSpace( dt_row.ToDbString( "wplogin" ) ) )
					row["wplogin"] = dt_row.ToDbString( "username" );
				else
					row["wplogin"] = dt_row.ToDbString( "wplogin" );

				if( string.IsNullOrWhiteSpace( dt_row.ToDbString( "Ulogin" ) ) )
					row["xlab_login"] = dt_row.ToDbString( "username" );
				else
					row["xlab_login"] = dt_row.ToDbString( "Ulogin" );

				// Shows the group name, or the "<Select>" placeholder when no group matches.
				row["usergroup"] = SetUserGroup( dt_row.ToInt( "ugroup", true ) );
				row["xlab_password"] = dt_row.ToDbString( "UPassword" );

				// No stored password leaves the readable password empty, which later keeps the
				// startup menu and facility off a new user.
				if( string.IsNullOrWhiteSpace( dt_row.ToDbString( "UPassword" ) ) )
					row["ReadablePassword"] = string.Empty;
				else
				{
					// The stored password is decrypted into the hidden column. btn_Begin_Click writes
					// this readable value back as the user's password.
					row["ReadablePassword"] = Crypto.DecryptStringAES( dt_row.ToDbString( "UPassword" ), QSCommonEnv.PasswordPhrase2 );
				}
			}

			fg_Users.ResumeLayout();
			fg_Users.AutoSizeCols();
			this.gb_Users.Visible = true;
		}

		/// <summary>
		/// Builds the physicians grid like the users grid, joining portal physicians to xLab
		/// physicians on code, and also looks up a portal user for each row. Any exception shows
		/// its message and leaves the box as it was.
		/// </summary>
		private void InitializeFgPhysicians()
		{
			try
			{
				this.m_WpClient = this.wph.GetFacilityClient( FacilityModel.FromId( this.m_facility ) );
				if( this.m_WpClient == null )
					return;

				MySqlClientProxy mcpRead = new MySqlClientProxy();
				string sql = "\r\n"
					+ "SELECT \r\n"
					+ "cu.physician_id,\r\n"
					+ "cu.physician_code,\r\n"
					+ "cu.physician_upin,\r\n"
					+ "cu.physician_fname,\r\n"
					+ "cu.physician_lname,\r\n"
					+ "cu.physician_mname,\r\n"
					+ "cu.enabled,\r\n"
					+ "xu.doc_id,\r\n"
					+ "xu.doc_code,\r\n"
					+ "xu.doc_upin,\r\n"
					+ "xu.doc_facility,\r\n"
					+ "xu.active,\r\n"
					+ "xu.doc_upin\r\n"
					+ "FROM `" + ( m_WpClient.clientDb ?? string.Empty ).Replace( "`", "``" ) + "`.`Physicians` cu\r\n"
					+ "LEFT JOIN `xlab`.`physicians` xu ON xu.doc_code = cu.physician_code\r\n"
					+ "ORDER BY cu.physician_code;\r\n";

				mcpRead.ClearParameters();
				mcpRead.SetAndAdd( "@ClientDB", m_WpClient.clientDb ); 
				DataTable dt = mcpRead.DtQuery( sql );
				dt.TableName = "Physicians";

				// Keeps the header row; 16 columns follow, with hidden ones for the DataRow, ids,
				// xLab upin, facility code and the portal user object.
				fg_Physicians.Rows.Count = 1;
				fg_Physicians.Cols.Count = 16;
				fg_Physicians.Cols[ 0 ].Name = "object";
				fg_Physicians.Cols[ 0 ].Visible = false;
				fg_Physicians.Cols[ 1 ].Name = "physician_id";
				fg_Physicians.Cols[ 1 ].Visible = false;
				fg_Physicians.Cols[ 2 ].Name = "doc_id";
				fg_Physicians.Cols[ 2 ].Visible = false;
				fg_Physicians.Cols[ 3 ].Name = "physician_code";
				fg_Physicians.Cols[ 4 ].Name = "physician_upin";
				fg_Physicians.Cols[ 5 ].Name = "physician_fname";
				fg_Physicians.Cols[ 6 ].Name = "physician_lname";
				fg_Physicians.Cols[ 7 ].Name = "physician_mname";
				fg_Physicians.Cols[ 8 ].Name = "enabled";
				fg_Physicians.Cols[ 8 ].DataType = typeof( bool );
				fg_Physicians.Cols[ 9 ].Name = "doc_code";
				fg_Physicians.Cols[ 10 ].Name = "doc_upin";
				fg_Physicians.Cols[ 10 ].Visible = false;
				fg_Physicians.Cols[ 11 ].Name = "doc_facility";
				fg_Physicians.Cols[ 11 ].Visible = false;
				fg_Physicians.Cols[ 12 ].Name = "active";
				fg_Physicians.Cols[ 12 ].DataType = typeof( bool );
				fg_Physicians.Cols[ 13 ].Name = "WpUser";
				fg_Physicians.Cols[ 14 ].Name = "oWpUser";
				fg_Physicians.Cols[ 14 ].Visible = false;
				fg_Physicians.Cols[ 15 ].Name = "adduser";
				fg_Physicians.Cols[ 15 ].DataType = typeof( bool );

				Row row = fg_Physicians.Rows[ 0 ];
				row["physician_code"] = "Client Code";
				row["physician_upin"] = "Upin";
				row["physician_fname"] = "First Name";
				row["physician_lname"] = "Last Name";
				row["physician_mname"] = "Middle";
				row["enabled"] = "Enabled";
				row["doc_code"] = "xLab Code";
				row["doc_upin"] = "xLab Upin";
				row["doc_facility"] = "Facility";
				row["active"] = "xLab Enabled";
				row["WpUser"] = "Has Wp User";
				row["adduser"] = "Add Wp User";

				fg_Physicians.SuspendLayout();
				fg_Physicians.Rows.Add( dt.Rows.Count );

				int x = 1;

				foreach( DataRow dt_row in dt.Rows )
				{
					row = fg_Physicians.Rows[ x++ ];
					row["object"] = dt_row;
					row["doc_id"] = dt_row.ToInt( "doc_id", true );
					row["physician_code"] = dt_row.ToDbString( "physician_code" );
					row["physician_upin"] = dt_row.ToDbString( "physician_upin" );
					row["physician_fname"] = dt_row.ToDbString( "physician_fname" );
					row["physician_lname"] = dt_row.ToDbString( "physician_lname" );
					row["physician_mname"] = dt_row.ToDbString( "physician_mname" );

					row["doc_upin"] = dt_row.ToDbString( "doc_upin" );

					row["enabled"] = dt_row.ToBool( "enabled" );
					row["doc_id"] = dt_row.ToInt( "doc_id", true );
					row["active"] = dt_row.ToBool( "active" );
					row["adduser"] = false;

					// The facility cell is filled only when the xLab row has a facility id;
					// otherwise it stays empty.
					int? fx = dt_row.ToInt( "doc_facility", true );
					WebPortalUserExt wpUser;

					if( fx != null )
					{
						FacilityDto fdto = FacilityModel.FromId( fx );
						row["doc_facility"] = fdto.fcode;
					}

					// A blank xLab code is shown as an empty string.
					if( string.IsNullOrWhiteSpace( dt_row.ToDbString( "doc_code" ) ) )
					{
						row["doc_code"] = string.Empty;
					}
					else
					{
						row["doc_code"] = dt_row.ToDbString( "doc_code" );
					}

					// The portal user is looked up by the xLab code, one query per row; a null
					// result shows "No" and AddWpUser later reads this column.
					wpUser = PortalUserModel.ReadbyCode( m_WpClient.clientDb, dt_row.ToDbString( "doc_code" ) );

					row["oWpUser"] = wpUser;

					if( wpUser == null )
						row["WpUser"] = "No";
					else
						row["WpUser"] = "Yes";
				}

				fg_Physicians.AutoSizeCols();
				this.gb_Physicians.Visible = true;
			}
			catch( Exception e )
			{
				MessageBox.Show( e.Message );
			}
		}

		/// <summary>
		/// Returns the group's name, or "&lt;Select&gt;" built from the enum member name;
		/// btn_Begin_Click compares against that same literal to treat the cell as unset.
		/// </summary>
		private string SetUserGroup( int? id_ )
		{
			GroupDto group = GroupModel.FromId( id_ );
			if( group != null )
				return group.grp_name;

			return "<" + Enum.GetName( typeof( eBsAdditions ), eBsAdditions.Select ) + ">";
		}

		/// <summary>
		/// Builds a combo of all groups with the Select placeholder preselected, used as the editor
		/// for the group column.
		/// </summary>
		private GenericComboBoxEx GetUserGroup()
		{
			GenericComboBoxEx cb = new GenericComboBoxEx();
			cb.SetComboEx( GroupModel.MakeCbOptions( null, "", "", "", null ) );
			cb.Set( (int?)eBsAdditions.Select, eBsAdditions.Select );
			return cb;
		}

		/// <summary>
		/// Walks every data row of the users grid: writes the portal enabled flag, then creates the
		/// xLab user when it is missing and xLab Enabled is checked, or updates it when it exists,
		/// links it to the selected facility and saves it. It reads m_WpClient and m_FacilityDto,
		/// so the users grid must have been loaded first.
		/// </summary>
		private void btn_Begin_Click( object sender, EventArgs e )
		{
			// The order-entry menu is read once; its id becomes the startup menu for the users
			// below.
			MenuDto menu = MenuModel.FromItem( "cOrderEntry" );

			for( int x = 1; x < this.fg_Users.Rows.Count; x++ )
			{
				UserDto user;
				// The portal user is read by client code and its enabled flag saved first, so this
				// happens for every row whatever the xLab branch does.
				WebPortalUserExt wpu = PortalUserModel.ReadbyCode( m_WpClient.clientDb, fg_Users.Rows[ x ]["cl_userCode"].OtoString() );
				wpu.enabled = fg_Users.Rows[ x ]["cl_enabled"].OtoBool();
				wpu.Status = eStatus.Update;
				PortalUserModel.InsertOrUpdate( m_WpClient.clientDb, wpu );

				user = UserModel.ReadUser( fg_Users.Rows[ x ]["xlab_userCode"].OtoString() );

				if( user == null )
				{
					//not in xLab create the user if xLab Enabled
					if( !fg_Users.Rows[ x ]["xlab_enabled"].OtoBool() )
						continue;

					user = new UserDto()
					{
						ucode = fg_Users.Rows[ x ]["xlab_userCode"].OtoString(),
						UFname = fg_Users.Rows[ x ]["cl_fname"].OtoString(),
						ULname = fg_Users.Rows[ x ]["cl_lname"].OtoString(),
						ULogin = fg_Users.Rows[ x ]["cl_username"].OtoString(),
						Password = fg_Users.Rows[ x ]["ReadablePassword"].OtoString(),
						wplogin = fg_Users.Rows[ x ]["cl_username"].OtoString()
					};

					// A real group name is looked up by name; a blank or "<Select>" cell leaves
					// the group unset unless ckb_AssignGroup is checked, which assigns the
					// Physician group.
					if( !string.IsNullOrWhiteSpace( fg_Users.Rows[ x ]["usergroup"].OtoString() ) && fg_Users.Rows[ x ]["usergroup"].OtoString() != "<Select>" )
						user.ugroup = GroupModel.FromName( fg_Users.Rows[ x ]["usergroup"].OtoString() ).grp_id;
					else
					{
						if( this.ckb_AssignGroup.Checked )
							user.ugroup = GroupModel.FromName( eUserGroup.Physician.ToString() ).grp_id;
					}

					// A new user gets the startup menu and the selected facility only when it has
					// a readable password.
					if( !string.IsNullOrWhiteSpace( fg_Users.Rows[ x ]["ReadablePassword"].OtoString() ) )
					{
						user.ustartup = menu.m_id;
						user.facility = m_facility;
					}

					// Permissions are copied from the portal user's serialized access list.
					user.Permissions = WebPortalUser.PermissionList.FromAcl( wpu.Permissions.Serialize() );
					// Rows reaching this point have xLab Enabled checked, so a new user always
					// gets uDNU false.
					user.uDNU = fg_Users.Rows[ x ]["xlab_enabled"].OtoBool() ? false : true;

					//add to UTS
					if( user.userToFacility.Find( pred => pred.facility == m_FacilityDto.fid ) == null )
					{
						UserToFacility uf = new UserToFacility()
						{
							facility = this.m_FacilityDto.fid,
							Status = eStatus.Create
						};

						user.userToFacility.Add( uf );
					}
				}
				else
				{
					//already in xLab update the user
					user.ucode = fg_Users.Rows[ x ]["xlab_userCode"].OtoString();
					user.UFname = fg_Users.Rows[ x ]["cl_fname"].OtoString();
					user.ULname = fg_Users.Rows[ x ]["cl_lname"].OtoString();
					user.ULogin = fg_Users.Rows[ x ]["cl_username"].OtoString();
					user.Password = fg_Users.Rows[ x ]["ReadablePassword"].OtoString();
					user.wplogin = fg_Users.Rows[ x ]["cl_username"].OtoString();
					user.uDNU = fg_Users.Rows[ x ]["xlab_enabled"].OtoBool() ? false : true;
					user.Permissions = WebPortalUser.PermissionList.FromAcl( wpu.Permissions.Serialize() );

					if( !string.IsNullOrWhiteSpace( fg_Users.Rows[ x ]["usergroup"].OtoString() ) && fg_Users.Rows[ x ]["usergroup"].OtoString() != "<Select>" )
						user.ugroup = GroupModel.FromName( fg_Users.Rows[ x ]["usergroup"].OtoString() ).grp_id;
					else
					{
						if( this.ckb_AssignGroup.Checked )
							user.ugroup = GroupModel.FromName( eUserGroup.Physician.ToString() ).grp_id;
					}

					// An existing user gets the startup menu when both password and group cells
					// are non-blank; "<Select>" counts as non-blank here.
					if( !string.IsNullOrWhiteSpace( fg_Users.Rows[ x ]["ReadablePassword"].OtoString() ) && !string.IsNullOrWhiteSpace( fg_Users.Rows[ x ]["usergroup"].OtoString() ) )
						user.ustartup = menu.m_id;

					user.Status = eStatus.Update;

					//add to UTS
					if( user.userToFacility.Find( pred => pred.facility == m_FacilityDto.fid ) == null )
					{
						UserToFacility uf = new UserToFacility()
						{
							facility = this.m_FacilityDto.fid,
							Status = eStatus.Create
						};

						user.userToFacility.Add( uf );
					}
				}

				// One save per row covers both the new and the existing user.
				UserModel.InsertOrUpdate( user );
			}
		}

		/// <summary>
		/// Walks every data row of the physicians grid: makes sure an xLab physician exists when
		/// allowed, adds a portal user and optionally an xLab user, then writes the grid's Enabled
		/// flag to the portal physician. It reads m_WpClient, so the physicians grid must have been
		/// loaded first.
		/// </summary>
		private void btn_BeginPhysicians_Click( object sender, EventArgs e )
		{
			for( int x = 1; x < this.fg_Physicians.Rows.Count; x++ )
			{
				Row row = fg_Physicians.Rows[ x ];

				// The xLab physician is looked up by the portal physician code.
				PhysicianDto phys = PhysicianModel.FromCode( row["physician_code"].OtoString(), false );

				if( phys == null )
				{
					//not in xLab create the physician if xLab Enabled

					//If the physician is not in WP then, skip.
					if( string.IsNullOrWhiteSpace( row["doc_code"].OtoString() ) && !( row["active"].OtoBool() && this.ckb_CreateXlabPhysician.Checked ) )
						continue;

					// A row with no xLab code gets an xLab physician here only when it is xLab
					// Enabled and the create box is checked; other rows without one are skipped.
					phys = new PhysicianDto()
					{
						doc_code = row["physician_code"].OtoString(),
						doc_fname = row["physician_fname"].OtoString(),
						doc_lname = row["physician_lname"].OtoString(),
						doc_middlename = row["physician_mname"].OtoString(),
						doc_upin = row["physician_upin"].OtoString(),
						fullName = row["physician_fname"].OtoString() + " " + row["physician_lname"].OtoString(),
						doc_facility = this.m_facility,
						active = row["active"].OtoBool()
					};

					PhysicianModel.InsertOrUpdate( phys );
				}

				// Runs for every row not skipped above and returns the existing portal user, a new
				// one, or null.
				WebPortalUserExt wpUser = this.AddWpUser( row );

				// AddXlabUser itself returns at once when no portal user came back.
				if( this.ckb_CreateXlabPhsicianUser.Checked )
					this.AddXlabUser( row, wpUser );

				// The portal physician is read by code and saved as a one-item list with the
				// Enabled value from the grid.
				WebPortalPhysician wpPhys = PortalPhysicianModel.FromCode( m_WpClient.clientDb, row["physician_code"].OtoString() );

				wpPhys.Enabled = row["enabled"].OtoBool();
				wpPhys.Status = eStatus.Update;

				PortalPhysicianModel.InsertOrUpdate( m_WpClient.clientDb, new List<WebPortalPhysician>() { wpPhys } );
			}
		}

		/// <summary>
		/// An existing portal user with the physician code is returned unchanged. Otherwise one is
		/// created when Add Wp User is checked, or when ckb_CreateWpUser is checked and Has Wp User
		/// is not "Yes"; for example Add Wp User unchecked, the box checked and "No" shown creates
		/// a user, while the box unchecked returns null.
		/// </summary>
		private WebPortalUserExt AddWpUser( Row row_ )
		{
			WebPortalUserExt wpUser = PortalUserModel.ReadbyCode( m_WpClient.clientDb, row_["physician_code"].OtoString() );

			if( wpUser == null )
			{
				//create a WP physician user
				if( !row_["adduser"].OtoBool() )
				{
					if( !ckb_CreateWpUser.Checked )
						return null;

					if( row_["WpUser"].OtoString() == "Yes" )
						return null;
				}

				wpUser = PortalUserModel.CreateOrUdatePhysicianUser( row_["Physician_code"].OtoString(), m_WpClient.clientDb );
				PortalUserModel.InsertOrUpdate( m_WpClient.clientDb, wpUser );
			}

			return wpUser;
		}

		/// <summary>
		/// Does nothing without a portal user or when an xLab user with the physician code already
		/// exists. A new user takes the physician code as both ucode and portal login, copies the
		/// portal permissions, is enabled and is linked to the selected facility.
		/// </summary>
		private void AddXlabUser( Row row_, WebPortalUserExt wpuser_ )
		{
			if( wpuser_ == null )
				return;

			UserDto xlabUser = UserModel.ReadUser( row_["Physician_code"].OtoString() );

			if( xlabUser == null )
			{
				//create an xLab physician user
				xlabUser = new UserDto()
				{
					ucode = row_["Physician_code"].OtoString(),
					UFname = row_["Physician_fname"].OtoString(),
					ULname = row_["Physician_lname"].OtoString(),
					wplogin = row_["Physician_code"].OtoString()
				};

				xlabUser.Permissions = WebPortalUser.PermissionList.FromAcl( wpuser_.Permissions.Serialize() );
				xlabUser.uDNU = false;

				//Add to UTS
				if( xlabUser.userToFacility.Find( pred => pred.facility == m_FacilityDto.fid ) == null )
				{
					UserToFacility uf = new UserToFacility()
					{
						facility = this.m_FacilityDto.fid,
						Status = eStatus.Create
					};

					xlabUser.userToFacility.Add( uf );
				}

				UserModel.InsertOrUpdate( xlabUser );
			}
		}

		/// <summary>
		/// Loads the users grid when checked. Cleared, it hides its box, which shares its place
		/// with the physicians box.
		/// </summary>
		private void rb_PortalUsers_CheckedChanged( object sender, EventArgs e )
		{
			if( this.rb_PortalUsers.Checked )
				this.InitializeFgUsers();
			else
				this.gb_Users.Visible = false;
		}

		private void rb_PortalPhysicians_CheckedChanged( object sender, EventArgs e )
		{
			// Checking loads the physicians grid; clearing it hides the physicians box.
			if( this.rb_PortalPhysicians.Checked )
				this.InitializeFgPhysicians();
			else
				this.gb_Physicians.Visible = false;
		}

		/// <summary>
		/// When checked, every xLab physician that has an xLab user with the same code gets a
		/// location link for each of that user's facilities whose code also names a location. For
		/// example, a user linked to facilities A and B, with A already linked and B not, gains B
		/// and is saved once; nothing is saved when no link is added.
		/// </summary>
		private void rb_UpdateDocToLoc_CheckedChanged( object sender, EventArgs e )
		{
			if( this.rb_UpdateDocToLoc.Checked )
			{
				List<PhysicianDto> phyList = PhysicianModel.ReadAll();

				foreach( PhysicianDto phy in phyList )
				{
					UserDto user = UserModel.ReadUser( phy.doc_code );

					if( user != null )
					{
						bool fUpdate = false;

						foreach( UserToFacility utf in user.userToFacility )
						{
							FacilityDto fac = FacilityModel.FromId( utf.facility );

							if( fac != null )
							{
								LocationDto loc = LocationModel.FromCode( fac.fcode, false );

								if( loc != null )
								{
									if( phy.phy2loc.Find( p => p.locId == loc.loc_id ) == null )
									{
										PhyToLocDto p2l = new PhyToLocDto()
										{
											docId = phy.docId,
											locId = loc.loc_id
										};

										phy.phy2loc.Add( p2l );
										fUpdate = true;
									}
								}
							}
						}

						if( fUpdate )
							PhysicianModel.UpdatePhyToLoc( phy );
					}
				}
			}
		}

		/// <summary>
		/// Hides both grid boxes, reads one sample by accession number, writes that number, then
		/// for each of Ordered By, Collected By and Received By either gathers the user's details
		/// or writes a red "No ..." line. The gathered users are written as one block each after
		/// all three checks.
		/// </summary>
		private void btn_CheckUsers_Click( object sender, EventArgs e )
		{
			this.gb_Users.Visible = false;
			this.gb_Physicians.Visible = false;

			MySqlClientProxy mcpRead = new MySqlClientProxy();
			string sql = "\r\n"
				+ "SELECT\r\n"
				+ "    *\r\n"
				+ "FROM\r\n"
				+ "    samples\r\n"
				+ "WHERE\r\n"
				+ "    s_accno = '103821'";

			DataRow row = mcpRead.DtQuery( sql ).Rows[ 0 ];

			List<UserQuery> uqList = new List<UserQuery>();

			rtbAdd( row.ToDbString( "s_accno" ) ?? "", false );

			// Each role looks the user up twice, once to test for null and once to build its
			// details.
			if( xLab.Common.UserModel.FromId( row.ToInt( "s_byordered" , true) ) != null )
				uqList.Add( this.SetData( xLab.Common.UserModel.FromId( row.ToInt( "s_byordered" , true) ),  "Ordered By" ) );
				
			else			
				rtbAdd( "No Ordered By" , true);

			if( xLab.Common.UserModel.FromId( row.ToInt( "s_bycollected" , true) ) != null )
				uqList.Add( this.SetData( xLab.Common.UserModel.FromId( row.ToInt( "s_bycollected" , true) ),  "Collected By" ) );
			else
				rtbAdd( "No Collected By" , true);

			if( xLab.Common.UserModel.FromId( row.ToInt( "s_byreceived"  , true) ) != null )
				uqList.Add( this.SetData( xLab.Common.UserModel.FromId( row.ToInt( "s_byreceived" , true) ),  "Received By" ) );
			else
				rtbAdd( "No Received By" , true);

			foreach( UserQuery uq in uqList )
			{
				string msg = $@"Type: { uq.type}
                    User Id: { uq.UID} User Code: { uq.userCode} User Name: { uq.userName} User Sites: { uq.userFacilities}";

				rtbAdd( msg );
			}
		}

		/// <summary>
		/// A null user gives a placeholder whose code reads "User Not Found". Otherwise the
		/// facility codes are joined with ", ", so links to facilities A and B give "A, B".
		/// </summary>
		private UserQuery SetData( UserDto userDto, string type_ )
		{
			if( userDto == null )
				return new UserQuery() { userCode = "User Not Found" };

			UserQuery uq = new UserQuery()
			{
				UID = userDto.UID,
				userCode = userDto.ucode,
				userName = userDto.UFname + " " + userDto.ULname,
				type = type_
			};

			string fac = string.Empty;

			foreach( UserToFacility utf in userDto.userToFacility )
			{
				if( string.IsNullOrEmpty( fac ) )
					fac = FacilityModel.FromId( utf.facility ).fcode;
				else
					fac += ", " + FacilityModel.FromId( utf.facility ).fcode;
			}

			uq.userFacilities = fac;

			return uq;
		}

		/// <summary>
		/// The selection colour is set before appending, so the new text is red for errors and the
		/// box's normal colour otherwise; Refresh repaints at once.
		/// </summary>
		private void rtbAdd( string msg, bool fError = false )
		{
			if( fError )
				rtb_Query.SelectionColor = Color.Red;
			else
				rtb_Query.SelectionColor = rtb_Query.ForeColor;

			rtb_Query.AppendText( msg );
			rtb_Query.AppendText( Environment.NewLine );
			rtb_Query.ScrollToCaret();
			rtb_Query.Refresh();
		}

		/// <summary>
		/// Holds one role's user details for the text written by btn_CheckUsers_Click.
		/// </summary>
		private class UserQuery
		{
			public int? UID { get; set; }
			public string userCode { get; set; }
			public string userName { get; set; }
			public string userFacilities { get; set; }
			public string type { get; set; }
		}

		/// <summary>
		/// Repairs xrspr so each test and result pair has a row: after the duplicate delete, every
		/// test and result pair from xtsrs either fills an existing row for that test with no
		/// result or gets a new row with x_poid 1.
		/// </summary>
		private void btn_FixPrintOrder_Click( object sender, EventArgs e )
		{
			MySqlClientProxy mcpWrite = new MySqlClientProxy();

			// Keeps, for each x_tspid and x_rs, only the row with the lowest x_idx and deletes every
			// row that has a lower-x_idx sibling with the same x_tspid and x_rs. For example, x_rs 5
			// of one test with x_idx 3, 7 and 9 keeps 3 and drops 7 and 9. Rows with a NULL
			// x_rs never match (NULL = NULL is not true), so they all survive. This runs before
			// the loop so the lookups below see the rows that remain after the delete.
			string sqlDeleteDuplicates = @"
				DELETE c1 FROM xrspr c1
				INNER JOIN xrspr c2 
				WHERE
					c1.x_tspid = c2.x_tspid AND
					c1.`x_rs` = c2.`x_rs` AND 
					c1.x_idx > c2.x_idx;";

			mcpWrite.NonQuery( sqlDeleteDuplicates );

			// Each test comes back once per linked result; a test with no results comes back once
			// with a null rs_id.
			string sql1 = @"
				SELECT 
					ts.ts_id,ts.ts_code,rs.rs_id, rs.rs_code
				FROM
					teststatic ts
				LEFT JOIN xtsrs xt ON xt.x_ts = ts.ts_id   
				LEFT JOIN resultstatic rs ON rs.rs_id = xt.x_rs
				ORDER BY ts.ts_code, rs.rs_code";

			DataTable dt = mcpWrite.DtQuery( sql1 );

			//for each row check if there is a row in x_rspr table

			foreach( DataRow row in dt.Rows )
			{
				//get row from x_rspr table
				mcpWrite.ClearParameters();
				// Parameters are cleared at the start of each row, so @x_idx below is added beside
				// this row's @ts_id and @rs_id.
				mcpWrite.SetAndAdd( "@ts_id", row.ToInt( "ts_id", true ) );
				mcpWrite.SetAndAdd( "@rs_id", row.ToInt( "rs_id", true ) );
				// Matches a row for this exact result or a row of the same test that has no result
				// yet.
				string sql = @"
					SELECT * FROM xrspr WHERE x_tspid = @ts_id AND (x_rs = @rs_id OR x_rs IS NULL)";

				DataTable dt1 = mcpWrite.DtQuery( sql );

				// No match adds a row with x_poid 1.
				if( dt1.Rows.Count == 0 )
				{
					//insert row because it does not exist
					string sql2 = @"
						INSERT INTO
							xrspr (x_tspid,x_rs,x_poid)
						VALUES
							(@ts_id,
							@rs_id,
							1)
						";

					mcpWrite.Insert( sql2 );
				}
				else
				{
					//update row that has no rs_id
					DataRow row1 = dt1.Rows[ 0 ];

					// Only the first match is checked: a row without a result takes this result
					// and one that has it already is left alone. For example, a test with one
					// empty row and results 10 and 11 fills that row with 10, then finds nothing
					// for 11 and inserts a new row.
					if( !row1.ToInt( "x_rs", true ).HasValue )
					{
						string sql2 = @"
						UPDATE xrspr
						SET
							x_rs =  @rs_id
						WHERE
							x_idx = @x_idx
						";

						mcpWrite.SetAndAdd( "@x_idx", row1.ToInt( "x_idx", true ) );
						mcpWrite.Update( sql2 );
					}
				}
			}
		}
	}
}

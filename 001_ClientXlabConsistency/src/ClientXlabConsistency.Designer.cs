namespace ClientXlabConsistency
{
	partial class ClientXlabConsistency
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ClientXlabConsistency ) );
			this.gb_Select = new System.Windows.Forms.GroupBox();
			this.rb_UpdateDocToLoc = new System.Windows.Forms.RadioButton();
			this.gcb_Client = new xWidgets.GenericComboBoxEx();
			this.label1 = new System.Windows.Forms.Label();
			this.rb_PortalPhysicians = new System.Windows.Forms.RadioButton();
			this.rb_PortalUsers = new System.Windows.Forms.RadioButton();
			this.gb_Users = new System.Windows.Forms.GroupBox();
			this.ckb_AssignGroup = new System.Windows.Forms.CheckBox();
			this.fg_Users = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btn_Begin = new System.Windows.Forms.Button();
			this.lbl_ReadingData = new System.Windows.Forms.Label();
			this.gb_Physicians = new System.Windows.Forms.GroupBox();
			this.ckb_CreateXlabPhsicianUser = new System.Windows.Forms.CheckBox();
			this.ckb_CreateWpUser = new System.Windows.Forms.CheckBox();
			this.ckb_CreateXlabPhysician = new System.Windows.Forms.CheckBox();
			this.btn_BeginPhysicians = new System.Windows.Forms.Button();
			this.fg_Physicians = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.TT = new System.Windows.Forms.ToolTip( this.components );
			this.btn_CheckUsers = new System.Windows.Forms.Button();
			this.gb_Query = new System.Windows.Forms.GroupBox();
			this.rtb_Query = new System.Windows.Forms.RichTextBox();
			this.btn_FixPrintOrder = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tab_Merge = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.fg_Merge = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.gb_Select.SuspendLayout();
			this.gb_Users.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.fg_Users ) ).BeginInit();
			this.gb_Physicians.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.fg_Physicians ) ).BeginInit();
			this.gb_Query.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tab_Merge.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.fg_Merge ) ).BeginInit();
			this.SuspendLayout();
			// 
			// gb_Select
			// 
			this.gb_Select.Controls.Add( this.rb_UpdateDocToLoc );
			this.gb_Select.Controls.Add( this.gcb_Client );
			this.gb_Select.Controls.Add( this.label1 );
			this.gb_Select.Controls.Add( this.rb_PortalPhysicians );
			this.gb_Select.Controls.Add( this.rb_PortalUsers );
			this.gb_Select.Location = new System.Drawing.Point( 21, 12 );
			this.gb_Select.Name = "gb_Select";
			this.gb_Select.Size = new System.Drawing.Size( 828, 47 );
			this.gb_Select.TabIndex = 5;
			this.gb_Select.TabStop = false;
			// 
			// rb_UpdateDocToLoc
			// 
			this.rb_UpdateDocToLoc.AutoSize = true;
			this.rb_UpdateDocToLoc.Location = new System.Drawing.Point( 658, 14 );
			this.rb_UpdateDocToLoc.Name = "rb_UpdateDocToLoc";
			this.rb_UpdateDocToLoc.Size = new System.Drawing.Size( 116, 17 );
			this.rb_UpdateDocToLoc.TabIndex = 9;
			this.rb_UpdateDocToLoc.TabStop = true;
			this.rb_UpdateDocToLoc.Text = "Update Doc -> Loc";
			this.rb_UpdateDocToLoc.UseVisualStyleBackColor = true;
			this.rb_UpdateDocToLoc.Visible = false;
			this.rb_UpdateDocToLoc.CheckedChanged += new System.EventHandler( this.rb_UpdateDocToLoc_CheckedChanged );
			// 
			// gcb_Client
			// 
			this.gcb_Client.CodeWidth = 0;
			this.gcb_Client.DisplayMember = "Text";
			this.gcb_Client.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.gcb_Client.FacilityColumn = null;
			this.gcb_Client.FacilityId = null;
			this.gcb_Client.FormattingEnabled = true;
			this.gcb_Client.ItemHeight = 14;
			this.gcb_Client.Location = new System.Drawing.Point( 78, 14 );
			this.gcb_Client.Name = "gcb_Client";
			this.gcb_Client.NameWidth = 0;
			this.gcb_Client.SelectedRow = null;
			this.gcb_Client.Size = new System.Drawing.Size( 354, 20 );
			this.gcb_Client.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
			this.gcb_Client.TabIndex = 4;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point( 33, 18 );
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size( 39, 13 );
			this.label1.TabIndex = 3;
			this.label1.Text = "Facility";
			// 
			// rb_PortalPhysicians
			// 
			this.rb_PortalPhysicians.AutoSize = true;
			this.rb_PortalPhysicians.Location = new System.Drawing.Point( 547, 14 );
			this.rb_PortalPhysicians.Name = "rb_PortalPhysicians";
			this.rb_PortalPhysicians.Size = new System.Drawing.Size( 105, 17 );
			this.rb_PortalPhysicians.TabIndex = 2;
			this.rb_PortalPhysicians.TabStop = true;
			this.rb_PortalPhysicians.Text = "Portal Physicians";
			this.rb_PortalPhysicians.UseVisualStyleBackColor = true;
			this.rb_PortalPhysicians.Visible = false;
			this.rb_PortalPhysicians.CheckedChanged += new System.EventHandler( this.rb_PortalPhysicians_CheckedChanged );
			// 
			// rb_PortalUsers
			// 
			this.rb_PortalUsers.AutoSize = true;
			this.rb_PortalUsers.Location = new System.Drawing.Point( 459, 14 );
			this.rb_PortalUsers.Name = "rb_PortalUsers";
			this.rb_PortalUsers.Size = new System.Drawing.Size( 82, 17 );
			this.rb_PortalUsers.TabIndex = 1;
			this.rb_PortalUsers.TabStop = true;
			this.rb_PortalUsers.Text = "Portal Users";
			this.rb_PortalUsers.UseVisualStyleBackColor = true;
			this.rb_PortalUsers.Visible = false;
			this.rb_PortalUsers.CheckedChanged += new System.EventHandler( this.rb_PortalUsers_CheckedChanged );
			// 
			// gb_Users
			// 
			this.gb_Users.Controls.Add( this.ckb_AssignGroup );
			this.gb_Users.Controls.Add( this.fg_Users );
			this.gb_Users.Controls.Add( this.btn_Begin );
			this.gb_Users.Location = new System.Drawing.Point( 94, 702 );
			this.gb_Users.Name = "gb_Users";
			this.gb_Users.Size = new System.Drawing.Size( 78, 21 );
			this.gb_Users.TabIndex = 6;
			this.gb_Users.TabStop = false;
			this.gb_Users.Text = "groupBox1";
			this.gb_Users.Visible = false;
			// 
			// ckb_AssignGroup
			// 
			this.ckb_AssignGroup.AutoSize = true;
			this.ckb_AssignGroup.Location = new System.Drawing.Point( 92, 19 );
			this.ckb_AssignGroup.Name = "ckb_AssignGroup";
			this.ckb_AssignGroup.Size = new System.Drawing.Size( 219, 17 );
			this.ckb_AssignGroup.TabIndex = 2;
			this.ckb_AssignGroup.Text = "Set un-assigned User Group to Physician";
			this.ckb_AssignGroup.UseVisualStyleBackColor = true;
			// 
			// fg_Users
			// 
			this.fg_Users.ColumnInfo = "10,1,0,0,0,95,Columns:";
			this.fg_Users.Location = new System.Drawing.Point( 6, 48 );
			this.fg_Users.Name = "fg_Users";
			this.fg_Users.Rows.DefaultSize = 19;
			this.fg_Users.Size = new System.Drawing.Size( 952, 568 );
			this.fg_Users.TabIndex = 1;
			// 
			// btn_Begin
			// 
			this.btn_Begin.Location = new System.Drawing.Point( 868, 19 );
			this.btn_Begin.Name = "btn_Begin";
			this.btn_Begin.Size = new System.Drawing.Size( 75, 23 );
			this.btn_Begin.TabIndex = 0;
			this.btn_Begin.Text = "Begin";
			this.btn_Begin.UseVisualStyleBackColor = true;
			this.btn_Begin.Click += new System.EventHandler( this.btn_Begin_Click );
			// 
			// lbl_ReadingData
			// 
			this.lbl_ReadingData.AutoSize = true;
			this.lbl_ReadingData.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( (byte)( 0 ) ) );
			this.lbl_ReadingData.Location = new System.Drawing.Point( 868, 12 );
			this.lbl_ReadingData.Name = "lbl_ReadingData";
			this.lbl_ReadingData.Size = new System.Drawing.Size( 85, 13 );
			this.lbl_ReadingData.TabIndex = 7;
			this.lbl_ReadingData.Text = "Reading Data";
			// 
			// gb_Physicians
			// 
			this.gb_Physicians.Controls.Add( this.ckb_CreateXlabPhsicianUser );
			this.gb_Physicians.Controls.Add( this.ckb_CreateWpUser );
			this.gb_Physicians.Controls.Add( this.ckb_CreateXlabPhysician );
			this.gb_Physicians.Controls.Add( this.btn_BeginPhysicians );
			this.gb_Physicians.Controls.Add( this.fg_Physicians );
			this.gb_Physicians.Location = new System.Drawing.Point( 205, 702 );
			this.gb_Physicians.Name = "gb_Physicians";
			this.gb_Physicians.Size = new System.Drawing.Size( 89, 21 );
			this.gb_Physicians.TabIndex = 8;
			this.gb_Physicians.TabStop = false;
			this.gb_Physicians.Text = "groupBox1";
			this.gb_Physicians.Visible = false;
			// 
			// ckb_CreateXlabPhsicianUser
			// 
			this.ckb_CreateXlabPhsicianUser.AutoCheck = false;
			this.ckb_CreateXlabPhsicianUser.AutoSize = true;
			this.ckb_CreateXlabPhsicianUser.Location = new System.Drawing.Point( 542, 25 );
			this.ckb_CreateXlabPhsicianUser.Name = "ckb_CreateXlabPhsicianUser";
			this.ckb_CreateXlabPhsicianUser.Size = new System.Drawing.Size( 186, 17 );
			this.ckb_CreateXlabPhsicianUser.TabIndex = 4;
			this.ckb_CreateXlabPhsicianUser.Text = "Create an xLab User for Physician";
			this.ckb_CreateXlabPhsicianUser.UseVisualStyleBackColor = true;
			// 
			// ckb_CreateWpUser
			// 
			this.ckb_CreateWpUser.AutoSize = true;
			this.ckb_CreateWpUser.Location = new System.Drawing.Point( 282, 25 );
			this.ckb_CreateWpUser.Name = "ckb_CreateWpUser";
			this.ckb_CreateWpUser.Size = new System.Drawing.Size( 243, 17 );
			this.ckb_CreateWpUser.TabIndex = 3;
			this.ckb_CreateWpUser.Text = "Create WP User when WP Physician Enabled";
			this.ckb_CreateWpUser.UseVisualStyleBackColor = true;
			// 
			// ckb_CreateXlabPhysician
			// 
			this.ckb_CreateXlabPhysician.AutoSize = true;
			this.ckb_CreateXlabPhysician.Location = new System.Drawing.Point( 51, 25 );
			this.ckb_CreateXlabPhysician.Name = "ckb_CreateXlabPhysician";
			this.ckb_CreateXlabPhysician.Size = new System.Drawing.Size( 199, 17 );
			this.ckb_CreateXlabPhysician.TabIndex = 2;
			this.ckb_CreateXlabPhysician.Text = "Create xLab Physician xLab Enabled";
			this.ckb_CreateXlabPhysician.UseVisualStyleBackColor = true;
			// 
			// btn_BeginPhysicians
			// 
			this.btn_BeginPhysicians.Location = new System.Drawing.Point( 855, 19 );
			this.btn_BeginPhysicians.Name = "btn_BeginPhysicians";
			this.btn_BeginPhysicians.Size = new System.Drawing.Size( 75, 23 );
			this.btn_BeginPhysicians.TabIndex = 1;
			this.btn_BeginPhysicians.Text = "Begin";
			this.btn_BeginPhysicians.UseVisualStyleBackColor = true;
			this.btn_BeginPhysicians.Click += new System.EventHandler( this.btn_BeginPhysicians_Click );
			// 
			// fg_Physicians
			// 
			this.fg_Physicians.ColumnInfo = "10,1,0,0,0,95,Columns:";
			this.fg_Physicians.Location = new System.Drawing.Point( 6, 48 );
			this.fg_Physicians.Name = "fg_Physicians";
			this.fg_Physicians.Rows.DefaultSize = 19;
			this.fg_Physicians.Size = new System.Drawing.Size( 952, 568 );
			this.fg_Physicians.TabIndex = 0;
			// 
			// TT
			// 
			this.TT.AutoPopDelay = 15000;
			this.TT.InitialDelay = 500;
			this.TT.ReshowDelay = 100;
			// 
			// btn_CheckUsers
			// 
			this.btn_CheckUsers.Location = new System.Drawing.Point( 871, 30 );
			this.btn_CheckUsers.Name = "btn_CheckUsers";
			this.btn_CheckUsers.Size = new System.Drawing.Size( 75, 23 );
			this.btn_CheckUsers.TabIndex = 3;
			this.btn_CheckUsers.Text = "Check User";
			this.btn_CheckUsers.UseVisualStyleBackColor = true;
			this.btn_CheckUsers.Visible = false;
			this.btn_CheckUsers.Click += new System.EventHandler( this.btn_CheckUsers_Click );
			// 
			// gb_Query
			// 
			this.gb_Query.Controls.Add( this.rtb_Query );
			this.gb_Query.Location = new System.Drawing.Point( 12, 702 );
			this.gb_Query.Name = "gb_Query";
			this.gb_Query.Size = new System.Drawing.Size( 76, 15 );
			this.gb_Query.TabIndex = 9;
			this.gb_Query.TabStop = false;
			this.gb_Query.Text = "groupBox1";
			this.gb_Query.Visible = false;
			// 
			// rtb_Query
			// 
			this.rtb_Query.Location = new System.Drawing.Point( 6, 72 );
			this.rtb_Query.Name = "rtb_Query";
			this.rtb_Query.Size = new System.Drawing.Size( 927, 349 );
			this.rtb_Query.TabIndex = 0;
			this.rtb_Query.Text = "";
			// 
			// btn_FixPrintOrder
			// 
			this.btn_FixPrintOrder.Location = new System.Drawing.Point( 871, 67 );
			this.btn_FixPrintOrder.Name = "btn_FixPrintOrder";
			this.btn_FixPrintOrder.Size = new System.Drawing.Size( 75, 23 );
			this.btn_FixPrintOrder.TabIndex = 10;
			this.btn_FixPrintOrder.Text = "Fix Prt Order";
			this.btn_FixPrintOrder.UseVisualStyleBackColor = true;
			this.btn_FixPrintOrder.Visible = false;
			this.btn_FixPrintOrder.Click += new System.EventHandler( this.btn_FixPrintOrder_Click );
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add( this.tab_Merge );
			this.tabControl1.Controls.Add( this.tabPage2 );
			this.tabControl1.Location = new System.Drawing.Point( 21, 67 );
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size( 969, 614 );
			this.tabControl1.TabIndex = 11;
			// 
			// tab_Merge
			// 
			this.tab_Merge.Controls.Add( this.fg_Merge );
			this.tab_Merge.Location = new System.Drawing.Point( 4, 22 );
			this.tab_Merge.Name = "tab_Merge";
			this.tab_Merge.Padding = new System.Windows.Forms.Padding( 3 );
			this.tab_Merge.Size = new System.Drawing.Size( 961, 588 );
			this.tab_Merge.TabIndex = 0;
			this.tab_Merge.Text = "Merge Patients";
			this.tab_Merge.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			this.tabPage2.Location = new System.Drawing.Point( 4, 22 );
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding( 3 );
			this.tabPage2.Size = new System.Drawing.Size( 961, 588 );
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// fg_Merge
			// 
			this.fg_Merge.ColumnInfo = "10,1,0,0,0,95,Columns:";
			this.fg_Merge.Location = new System.Drawing.Point( 21, 49 );
			this.fg_Merge.Name = "fg_Merge";
			this.fg_Merge.Rows.DefaultSize = 19;
			this.fg_Merge.Size = new System.Drawing.Size( 548, 482 );
			this.fg_Merge.TabIndex = 0;
			// 
			// ClientXlabConsistency
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 1008, 729 );
			this.Controls.Add( this.tabControl1 );
			this.Controls.Add( this.btn_FixPrintOrder );
			this.Controls.Add( this.gb_Query );
			this.Controls.Add( this.btn_CheckUsers );
			this.Controls.Add( this.gb_Physicians );
			this.Controls.Add( this.lbl_ReadingData );
			this.Controls.Add( this.gb_Users );
			this.Controls.Add( this.gb_Select );
			this.Name = "ClientXlabConsistency";
			this.Text = "Form1";
			this.Load += new System.EventHandler( this.ClientXlabConsistancy_Load );
			this.gb_Select.ResumeLayout( false );
			this.gb_Select.PerformLayout();
			this.gb_Users.ResumeLayout( false );
			this.gb_Users.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.fg_Users ) ).EndInit();
			this.gb_Physicians.ResumeLayout( false );
			this.gb_Physicians.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.fg_Physicians ) ).EndInit();
			this.gb_Query.ResumeLayout( false );
			this.tabControl1.ResumeLayout( false );
			this.tab_Merge.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.fg_Merge ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.GroupBox gb_Select;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton rb_PortalPhysicians;
		private System.Windows.Forms.RadioButton rb_PortalUsers;
		private System.Windows.Forms.GroupBox gb_Users;
		private C1.Win.C1FlexGrid.C1FlexGrid fg_Users;
		private System.Windows.Forms.Button btn_Begin;
		private System.Windows.Forms.Label lbl_ReadingData;
		private xWidgets.GenericComboBoxEx gcb_Client;
		private System.Windows.Forms.GroupBox gb_Physicians;
		private System.Windows.Forms.Button btn_BeginPhysicians;
		private C1.Win.C1FlexGrid.C1FlexGrid fg_Physicians;
		private System.Windows.Forms.CheckBox ckb_AssignGroup;
		private System.Windows.Forms.CheckBox ckb_CreateXlabPhysician;
		private System.Windows.Forms.CheckBox ckb_CreateWpUser;
		private System.Windows.Forms.ToolTip TT;
		private System.Windows.Forms.CheckBox ckb_CreateXlabPhsicianUser;
		private System.Windows.Forms.RadioButton rb_UpdateDocToLoc;
		private System.Windows.Forms.Button btn_CheckUsers;
		private System.Windows.Forms.GroupBox gb_Query;
		private System.Windows.Forms.RichTextBox rtb_Query;
		private System.Windows.Forms.Button btn_FixPrintOrder;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tab_Merge;
		private System.Windows.Forms.TabPage tabPage2;
		private C1.Win.C1FlexGrid.C1FlexGrid fg_Merge;
	}
}

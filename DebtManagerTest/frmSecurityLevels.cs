/*
 * Loads the single SecurityLevels row when the form is built, puts each right's level into its own
 * UserLevel combo when the form loads, and writes all ten levels back in one parameterised UPDATE
 * when OK is pressed. The dtLevels field carries the row from the constructor to the Load handler
 * and is disposed with the form. OK first checks that every combo has a choice. The dialog then
 * closes with OK only if the update runs without an exception, while Cancel closes it through its
 * own DialogResult.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using DebtManagerTest.LookupComboObjects;

namespace DebtManagerTest
{
	/// <summary>
	/// Edits the SecurityLevels row (Config_ID = 1): the lowest user level that has each right.
	/// CSession reads it when a user logs on, so a change applies from the next log-on.
	/// </summary>
	public class frmSecurityLevels : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Label lblSaveLetters;
		private DebtManagerTest.LookupComboObjects.LookupCombo cboSaveLetters;
		private System.Windows.Forms.Label lblOpenLetters;
		private DebtManagerTest.LookupComboObjects.LookupCombo cboOpenLetters;
		private System.Windows.Forms.Label lblSettings;
		private DebtManagerTest.LookupComboObjects.LookupCombo cboSettings;
		private System.Windows.Forms.Label lblUserEditor;
		private DebtManagerTest.LookupComboObjects.LookupCombo cboUserEditor;
		private System.Windows.Forms.Label lblBulkMailMerge;
		private DebtManagerTest.LookupComboObjects.LookupCombo cboBulkMailMerge;
		private System.Windows.Forms.Label lblReports;
		private DebtManagerTest.LookupComboObjects.LookupCombo cboReports;
		private System.Windows.Forms.Label lblArchiveCases;
		private DebtManagerTest.LookupComboObjects.LookupCombo cboArchiveCases;
		private System.Windows.Forms.Label lblDeleteCases;
		private DebtManagerTest.LookupComboObjects.LookupCombo cboDeleteCases;
		private System.Windows.Forms.Label lblAddCases;
		private DebtManagerTest.LookupComboObjects.LookupCombo cboAddCases;
		private System.Windows.Forms.Label lblMaintainCompanies;
		private DebtManagerTest.LookupComboObjects.LookupCombo cboMaintainCompanies;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Filled in the constructor with the one configuration row, read by the Load handler and
		/// disposed with the form. It is never written back, since saving goes through a separate
		/// UPDATE command.
		/// </summary>
		private DataTable dtLevels;

		public frmSecurityLevels()
		{
			InitializeComponent();

			// The query runs once, when the form is built, so the combos show the levels as they
			// were stored at that moment.
			dtLevels = cMyDB.GetDataTable("Select * from SecurityLevels Where Config_ID = 1");
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				dtLevels.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.lblSaveLetters = new System.Windows.Forms.Label();
			this.cboSaveLetters = new DebtManagerTest.LookupComboObjects.LookupCombo();
			this.lblOpenLetters = new System.Windows.Forms.Label();
			this.cboOpenLetters = new DebtManagerTest.LookupComboObjects.LookupCombo();
			this.lblSettings = new System.Windows.Forms.Label();
			this.cboSettings = new DebtManagerTest.LookupComboObjects.LookupCombo();
			this.lblUserEditor = new System.Windows.Forms.Label();
			this.cboUserEditor = new DebtManagerTest.LookupComboObjects.LookupCombo();
			this.lblBulkMailMerge = new System.Windows.Forms.Label();
			this.cboBulkMailMerge = new DebtManagerTest.LookupComboObjects.LookupCombo();
			this.lblReports = new System.Windows.Forms.Label();
			this.cboReports = new DebtManagerTest.LookupComboObjects.LookupCombo();
			this.lblArchiveCases = new System.Windows.Forms.Label();
			this.cboArchiveCases = new DebtManagerTest.LookupComboObjects.LookupCombo();
			this.lblDeleteCases = new System.Windows.Forms.Label();
			this.cboDeleteCases = new DebtManagerTest.LookupComboObjects.LookupCombo();
			this.lblAddCases = new System.Windows.Forms.Label();
			this.cboAddCases = new DebtManagerTest.LookupComboObjects.LookupCombo();
			this.lblMaintainCompanies = new System.Windows.Forms.Label();
			this.cboMaintainCompanies = new DebtManagerTest.LookupComboObjects.LookupCombo();
			this.SuspendLayout();
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(166, 276);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(61, 23);
			this.cmdOK.TabIndex = 10;
			this.cmdOK.Text = "OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(235, 276);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(61, 23);
			this.cmdCancel.TabIndex = 11;
			this.cmdCancel.Text = "Cancel";
			// 
			// lblSaveLetters
			// 
			this.lblSaveLetters.Location = new System.Drawing.Point(10, 13);
			this.lblSaveLetters.Name = "lblSaveLetters";
			this.lblSaveLetters.Size = new System.Drawing.Size(150, 16);
			this.lblSaveLetters.TabIndex = 20;
			this.lblSaveLetters.Text = "Change letter save options";
			// 
			// cboSaveLetters
			// 
			this.cboSaveLetters.AllowUpdates = false;
			this.cboSaveLetters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSaveLetters.Location = new System.Drawing.Point(166, 10);
			this.cboSaveLetters.LookupID = "UserLevel";
			this.cboSaveLetters.Name = "cboSaveLetters";
			this.cboSaveLetters.Nullable = false;
			this.cboSaveLetters.Size = new System.Drawing.Size(130, 21);
			this.cboSaveLetters.TabIndex = 0;
			// 
			// lblOpenLetters
			// 
			this.lblOpenLetters.Location = new System.Drawing.Point(10, 39);
			this.lblOpenLetters.Name = "lblOpenLetters";
			this.lblOpenLetters.Size = new System.Drawing.Size(150, 16);
			this.lblOpenLetters.TabIndex = 21;
			this.lblOpenLetters.Text = "Edit letters";
			// 
			// cboOpenLetters
			// 
			this.cboOpenLetters.AllowUpdates = false;
			this.cboOpenLetters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboOpenLetters.Location = new System.Drawing.Point(166, 36);
			this.cboOpenLetters.LookupID = "UserLevel";
			this.cboOpenLetters.Name = "cboOpenLetters";
			this.cboOpenLetters.Nullable = false;
			this.cboOpenLetters.Size = new System.Drawing.Size(130, 21);
			this.cboOpenLetters.TabIndex = 1;
			// 
			// lblSettings
			// 
			this.lblSettings.Location = new System.Drawing.Point(10, 65);
			this.lblSettings.Name = "lblSettings";
			this.lblSettings.Size = new System.Drawing.Size(150, 16);
			this.lblSettings.TabIndex = 22;
			this.lblSettings.Text = "Change settings";
			// 
			// cboSettings
			// 
			this.cboSettings.AllowUpdates = false;
			this.cboSettings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSettings.Location = new System.Drawing.Point(166, 62);
			this.cboSettings.LookupID = "UserLevel";
			this.cboSettings.Name = "cboSettings";
			this.cboSettings.Nullable = false;
			this.cboSettings.Size = new System.Drawing.Size(130, 21);
			this.cboSettings.TabIndex = 2;
			// 
			// lblUserEditor
			// 
			this.lblUserEditor.Location = new System.Drawing.Point(10, 91);
			this.lblUserEditor.Name = "lblUserEditor";
			this.lblUserEditor.Size = new System.Drawing.Size(150, 16);
			this.lblUserEditor.TabIndex = 23;
			this.lblUserEditor.Text = "Manage users";
			// 
			// cboUserEditor
			// 
			this.cboUserEditor.AllowUpdates = false;
			this.cboUserEditor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboUserEditor.Location = new System.Drawing.Point(166, 88);
			this.cboUserEditor.LookupID = "UserLevel";
			this.cboUserEditor.Name = "cboUserEditor";
			this.cboUserEditor.Nullable = false;
			this.cboUserEditor.Size = new System.Drawing.Size(130, 21);
			this.cboUserEditor.TabIndex = 3;
			// 
			// lblBulkMailMerge
			// 
			this.lblBulkMailMerge.Location = new System.Drawing.Point(10, 117);
			this.lblBulkMailMerge.Name = "lblBulkMailMerge";
			this.lblBulkMailMerge.Size = new System.Drawing.Size(150, 16);
			this.lblBulkMailMerge.TabIndex = 24;
			this.lblBulkMailMerge.Text = "Bulk mail merge";
			// 
			// cboBulkMailMerge
			// 
			this.cboBulkMailMerge.AllowUpdates = false;
			this.cboBulkMailMerge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboBulkMailMerge.Location = new System.Drawing.Point(166, 114);
			this.cboBulkMailMerge.LookupID = "UserLevel";
			this.cboBulkMailMerge.Name = "cboBulkMailMerge";
			this.cboBulkMailMerge.Nullable = false;
			this.cboBulkMailMerge.Size = new System.Drawing.Size(130, 21);
			this.cboBulkMailMerge.TabIndex = 4;
			// 
			// lblReports
			// 
			this.lblReports.Location = new System.Drawing.Point(10, 143);
			this.lblReports.Name = "lblReports";
			this.lblReports.Size = new System.Drawing.Size(150, 16);
			this.lblReports.TabIndex = 25;
			this.lblReports.Text = "Run reports";
			// 
			// cboReports
			// 
			this.cboReports.AllowUpdates = false;
			this.cboReports.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboReports.Location = new System.Drawing.Point(166, 140);
			this.cboReports.LookupID = "UserLevel";
			this.cboReports.Name = "cboReports";
			this.cboReports.Nullable = false;
			this.cboReports.Size = new System.Drawing.Size(130, 21);
			this.cboReports.TabIndex = 5;
			// 
			// lblArchiveCases
			// 
			this.lblArchiveCases.Location = new System.Drawing.Point(10, 169);
			this.lblArchiveCases.Name = "lblArchiveCases";
			this.lblArchiveCases.Size = new System.Drawing.Size(150, 16);
			this.lblArchiveCases.TabIndex = 26;
			this.lblArchiveCases.Text = "Archive cases";
			// 
			// cboArchiveCases
			// 
			this.cboArchiveCases.AllowUpdates = false;
			this.cboArchiveCases.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboArchiveCases.Location = new System.Drawing.Point(166, 166);
			this.cboArchiveCases.LookupID = "UserLevel";
			this.cboArchiveCases.Name = "cboArchiveCases";
			this.cboArchiveCases.Nullable = false;
			this.cboArchiveCases.Size = new System.Drawing.Size(130, 21);
			this.cboArchiveCases.TabIndex = 6;
			// 
			// lblDeleteCases
			// 
			this.lblDeleteCases.Location = new System.Drawing.Point(10, 195);
			this.lblDeleteCases.Name = "lblDeleteCases";
			this.lblDeleteCases.Size = new System.Drawing.Size(150, 16);
			this.lblDeleteCases.TabIndex = 27;
			this.lblDeleteCases.Text = "Delete cases";
			// 
			// cboDeleteCases
			// 
			this.cboDeleteCases.AllowUpdates = false;
			this.cboDeleteCases.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboDeleteCases.Location = new System.Drawing.Point(166, 192);
			this.cboDeleteCases.LookupID = "UserLevel";
			this.cboDeleteCases.Name = "cboDeleteCases";
			this.cboDeleteCases.Nullable = false;
			this.cboDeleteCases.Size = new System.Drawing.Size(130, 21);
			this.cboDeleteCases.TabIndex = 7;
			// 
			// lblAddCases
			// 
			this.lblAddCases.Location = new System.Drawing.Point(10, 221);
			this.lblAddCases.Name = "lblAddCases";
			this.lblAddCases.Size = new System.Drawing.Size(150, 16);
			this.lblAddCases.TabIndex = 28;
			this.lblAddCases.Text = "Add cases";
			// 
			// cboAddCases
			// 
			this.cboAddCases.AllowUpdates = false;
			this.cboAddCases.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboAddCases.Location = new System.Drawing.Point(166, 218);
			this.cboAddCases.LookupID = "UserLevel";
			this.cboAddCases.Name = "cboAddCases";
			this.cboAddCases.Nullable = false;
			this.cboAddCases.Size = new System.Drawing.Size(130, 21);
			this.cboAddCases.TabIndex = 8;
			// 
			// lblMaintainCompanies
			// 
			this.lblMaintainCompanies.Location = new System.Drawing.Point(10, 247);
			this.lblMaintainCompanies.Name = "lblMaintainCompanies";
			this.lblMaintainCompanies.Size = new System.Drawing.Size(150, 16);
			this.lblMaintainCompanies.TabIndex = 29;
			this.lblMaintainCompanies.Text = "Maintain companies";
			// 
			// cboMaintainCompanies
			// 
			this.cboMaintainCompanies.AllowUpdates = false;
			this.cboMaintainCompanies.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboMaintainCompanies.Location = new System.Drawing.Point(166, 244);
			this.cboMaintainCompanies.LookupID = "UserLevel";
			this.cboMaintainCompanies.Name = "cboMaintainCompanies";
			this.cboMaintainCompanies.Nullable = false;
			this.cboMaintainCompanies.Size = new System.Drawing.Size(130, 21);
			this.cboMaintainCompanies.TabIndex = 9;
			// 
			// frmSecurityLevels
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(306, 308);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.cboSaveLetters,
																		  this.lblSaveLetters,
																		  this.cboOpenLetters,
																		  this.lblOpenLetters,
																		  this.cboSettings,
																		  this.lblSettings,
																		  this.cboUserEditor,
																		  this.lblUserEditor,
																		  this.cboBulkMailMerge,
																		  this.lblBulkMailMerge,
																		  this.cboReports,
																		  this.lblReports,
																		  this.cboArchiveCases,
																		  this.lblArchiveCases,
																		  this.cboDeleteCases,
																		  this.lblDeleteCases,
																		  this.cboAddCases,
																		  this.lblAddCases,
																		  this.cboMaintainCompanies,
																		  this.lblMaintainCompanies,
																		  this.cmdCancel,
																		  this.cmdOK});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSecurityLevels";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Access Levels";
			this.Load += new System.EventHandler(this.frmSecurityLevels_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmSecurityLevels_Load(object sender, System.EventArgs e)
		{
			// Needs the Config_ID = 1 row to exist and each right column to hold a whole number;
			// an empty table or a null column raises an exception here.
			DataRow dr = dtLevels.Rows[0];
			cboSaveLetters.SelectedValue = Convert.ToInt32(dr["SaveLetters"]);
			cboOpenLetters.SelectedValue = Convert.ToInt32(dr["OpenLetters"]);
			cboSettings.SelectedValue = Convert.ToInt32(dr["Settings"]);
			cboUserEditor.SelectedValue = Convert.ToInt32(dr["UserEditor"]);
			cboBulkMailMerge.SelectedValue = Convert.ToInt32(dr["BulkMailMerge"]);
			cboReports.SelectedValue = Convert.ToInt32(dr["Reports"]);
			cboArchiveCases.SelectedValue = Convert.ToInt32(dr["ArchiveCases"]);
			cboDeleteCases.SelectedValue = Convert.ToInt32(dr["DeleteCases"]);
			cboAddCases.SelectedValue = Convert.ToInt32(dr["AddCases"]);
			cboMaintainCompanies.SelectedValue = Convert.ToInt32(dr["MaintainCompanies"]);
		}

		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			foreach(Control c in this.Controls)
			{
				// Only LookupCombo children are checked, and here those are the ten right combos.
				// One with no entry chosen (SelectedIndex -1) stops the save before any SQL runs
				// and leaves the dialog open.
				if(c is LookupCombo && ((LookupCombo)c).SelectedIndex == -1)
				{
					MessageBox.Show("Please select a level for every right.", "Invalid Data");
					return;
				}
			}
			// OleDb binds each ? by position, not by name, so the ten parameters below must be
			// added in the same order as the columns in this SET list.
			OleDbCommand cmd = new OleDbCommand("Update SecurityLevels Set SaveLetters = ?, OpenLetters = ?, Settings = ?, UserEditor = ?, BulkMailMerge = ?, Reports = ?, ArchiveCases = ?, DeleteCases = ?, AddCases = ?, MaintainCompanies = ? Where Config_ID = 1");
			cmd.Parameters.Add(CUtil.NewParam("SaveLetters", OleDbType.Integer, cboSaveLetters.SelectedValue));
			cmd.Parameters.Add(CUtil.NewParam("OpenLetters", OleDbType.Integer, cboOpenLetters.SelectedValue));
			cmd.Parameters.Add(CUtil.NewParam("Settings", OleDbType.Integer, cboSettings.SelectedValue));
			cmd.Parameters.Add(CUtil.NewParam("UserEditor", OleDbType.Integer, cboUserEditor.SelectedValue));
			cmd.Parameters.Add(CUtil.NewParam("BulkMailMerge", OleDbType.Integer, cboBulkMailMerge.SelectedValue));
			cmd.Parameters.Add(CUtil.NewParam("Reports", OleDbType.Integer, cboReports.SelectedValue));
			cmd.Parameters.Add(CUtil.NewParam("ArchiveCases", OleDbType.Integer, cboArchiveCases.SelectedValue));
			cmd.Parameters.Add(CUtil.NewParam("DeleteCases", OleDbType.Integer, cboDeleteCases.SelectedValue));
			cmd.Parameters.Add(CUtil.NewParam("AddCases", OleDbType.Integer, cboAddCases.SelectedValue));
			cmd.Parameters.Add(CUtil.NewParam("MaintainCompanies", OleDbType.Integer, cboMaintainCompanies.SelectedValue));
			try
			{
				cMyDB.Execute(cmd);
				// cmdOK has no DialogResult of its own, so setting it here is what closes the
				// dialog, and only after the update has run without an exception.
				this.DialogResult = DialogResult.OK;
			}
			catch(Exception _e)
			{
				// On failure the dialog stays open with the user's choices kept, so the user can
				// try again or cancel.
				MessageBox.Show("The access levels could not be saved. [" + _e.Message + "]", "Save Error");
			}
			// Reached on both paths, since the catch does not return.
			cmd.Dispose();
		}
	}
}

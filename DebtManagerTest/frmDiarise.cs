/*
 * A dialog for creating or editing one diary entry, held as row 0 of the Diary table in dsDiary1.
 * The caller first calls PrepForEdit or a PrepForInsert overload. Each of these loads the case
 * list through PrepGeneral, then fills or creates the row. Description, notes and action type are
 * bound straight to the row. cmdOK_Click copies the unbound values (user scope, case and date) and
 * the audit fields into the row, then saves it through CDiary.MainAdapter. The Adding flag decides
 * whether the creation fields are stamped.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace DebtManagerTest
{
	public class frmDiarise : Form
	{
		private Crownwood.Magic.Controls.TabControl tabs;
		private Crownwood.Magic.Controls.TabPage tpDetails;
		private Crownwood.Magic.Controls.TabPage tpNotes;
		private CheckBox chkAllUsers;
		private Label label3;
		private TextBox txtDescription;
		private MonthCalendar dtActionDate;
		private Label label2;
		private DebtManagerTest.LookupComboObjects.LookupCombo cboActionType;
		private ComboBox cboCases;
		private Label label1;
		private UtilityLibrary.WinControls.ButtonEx cmdCancel;
		private UtilityLibrary.WinControls.ButtonEx cmdOK;
		private System.Windows.Forms.TextBox txtNotes;
		private Label lblStatus;
		private DebtManagerTest.InterfaceComponents.dsDiary dsDiary1;

		#region Code Behind Procedures - Form Event & Loads
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// This variable will store if we are adding a new entry or not, used by cmdOK_Click to determine if a new record is being inserted.
		/// </summary>
		private bool Adding = false;

		/// <summary>
		/// PrepForEdit and PrepForInsert(int) select a case in cboCases only when this is above
		/// zero, so -1 leaves the combo unchanged.
		/// </summary>
		public int CaseID
		{
			get
			{
				//Read the case value from the dataset, returning -1 when there is no row or no case set.
                if (dsDiary1.Diary.Count > 0)
                {
                    if (dsDiary1.Diary[0].IsCaseIDNull())
                        return -1;
                    
                    else
                        return dsDiary1.Diary[0].CaseID;
                }
        
                else
                return -1;
			}			
		}

		public frmDiarise()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void PrepGeneral()
		{
			//
			//Load in the case list combo box and insert a No specific case record.
			//
			DataTable dt = cMyDB.GetDataTable("Select ID, AccountNumber From Cases");
			// A synthetic row with ID -1 is inserted at index 0 so "All Cases" is listed first;
			// cmdOK_Click turns -1 back into a null CaseID.
			DataRow NewRow = dt.NewRow();
			NewRow.BeginEdit();
			NewRow["ID"]=-1;
			NewRow["AccountNumber"] = "All Cases";
			NewRow.EndEdit();
			dt.Rows.InsertAt(NewRow,0);
			foreach (DataRow drow in dt.Rows)
			{
				// Column 1 is AccountNumber. Cases with no account number are labelled with their
				// ID, so ID 7 shows as "A/C Not Specified 7".
				if (drow[1].Equals(DBNull.Value))
					drow[1] = "A/C Not Specified " + drow[0].ToString();
			}
			this.cboCases.DataSource = dt;
			this.cboCases.ValueMember = "ID";
			this.cboCases.DisplayMember = "AccountNumber";
		}
		public void PrepForEdit(int DiaryID)
		{
			this.PrepGeneral();
			//
			// Fill in the data for a record identified by the ID passed into this function.
			//
			CDiary.MainAdapter.SelectCommand.Parameters["id"].Value = DiaryID;
			// The select parameter set just above limits the fill to the requested ID, so at most
			// that entry lands in row 0.
			CDiary.MainAdapter.Fill(dsDiary1,"Diary");
			// With no row loaded, a second query tells apart an entry that no longer exists
			// (IsEmpty true) from one that exists but could not be loaded.
			if (dsDiary1.Diary.Rows.Count<1)
			{
				System.Data.OleDb.OleDbCommand OleDbCommand2 = new System.Data.OleDb.OleDbCommand("Select ID from Diary Where ID = ?");
				OleDbCommand2.Parameters.Add(CUtil.NewParam("ID",System.Data.OleDb.OleDbType.Integer,DiaryID));
				if (cMyDB.IsEmpty(OleDbCommand2))
					MessageBox.Show("The item selected cannot be displayed, it has been deleted by another user.","Data not available");
				else
					MessageBox.Show("The item selected cannot be displayed due to a data problem.","Data not available");
				OleDbCommand2.Dispose();
				this.Close();
			}
			else
			{
				// Nulls are checked through the untyped Rows indexer because the typed ActionDate
				// accessor throws on a null value.
				if (!dsDiary1.Diary.Rows[0]["ActionDate"].Equals(DBNull.Value))
					this.dtActionDate.SelectionEnd = dsDiary1.Diary[0].ActionDate;
				if (!dsDiary1.Diary.Rows[0]["LastUpdated"].Equals(DBNull.Value))
					this.lblStatus.Text = "Last Updated " + ((DateTime)dsDiary1.Diary.Rows[0]["LastUpdated"]).ToShortDateString() + " By " + dsDiary1.Diary.Rows[0]["LastUser"] + "";
				// A null UserID marks an entry shared with all users, matching how cmdOK_Click
				// writes it.
				if (dsDiary1.Diary.Rows[0]["UserID"].Equals(DBNull.Value))
					chkAllUsers.Checked = true;
				if (this.CaseID > 0)
					this.cboCases.SelectedValue = this.CaseID;
			}
		}
		public void PrepForInsert()
		{
			this.PrepGeneral();

			// New entries default to today and ActionType 0. Adding is set so cmdOK_Click also
			// stamps Created and CreateUser.
			InterfaceComponents.dsDiary.DiaryRow NewDiaryRow = dsDiary1.Diary.NewDiaryRow();
			NewDiaryRow.BeginEdit();
			NewDiaryRow.ActionDate = DateTime.Today;
			NewDiaryRow.ActionType = 0;
			NewDiaryRow.EndEdit();
			dsDiary1.Diary.AddDiaryRow(NewDiaryRow);
			this.Adding = true;
		}
		public void PrepForInsert(int CaseID)
		{
			this.PrepForInsert();
			this.dsDiary1.Diary[0].BeginEdit();
			this.dsDiary1.Diary[0].CaseID = CaseID;
			this.dsDiary1.Diary[0].EndEdit();
			// With more than two items, the case is chosen by value. With exactly two ("All Cases"
			// plus one case), index 1 is selected directly.
			if (this.cboCases.Items.Count > 2)
			{
				if (this.CaseID > 0)
					this.cboCases.SelectedValue = this.CaseID;
			}
			else if (this.CaseID > 0)
				this.cboCases.SelectedIndex = 1;

		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Only Description, ActionType and Notes are data-bound; case, date and the all-users flag
		/// are copied by hand in the prep methods and cmdOK_Click.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabs = new Crownwood.Magic.Controls.TabControl();
			this.tpDetails = new Crownwood.Magic.Controls.TabPage();
			this.chkAllUsers = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.dsDiary1 = new DebtManagerTest.InterfaceComponents.dsDiary();
			this.dtActionDate = new System.Windows.Forms.MonthCalendar();
			this.label2 = new System.Windows.Forms.Label();
			this.cboActionType = new DebtManagerTest.LookupComboObjects.LookupCombo();
			this.cboCases = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tpNotes = new Crownwood.Magic.Controls.TabPage();
			this.txtNotes = new System.Windows.Forms.TextBox();
			this.cmdCancel = new UtilityLibrary.WinControls.ButtonEx();
			this.cmdOK = new UtilityLibrary.WinControls.ButtonEx();
			this.lblStatus = new System.Windows.Forms.Label();
			this.tabs.SuspendLayout();
			this.tpDetails.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dsDiary1)).BeginInit();
			this.tpNotes.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabs
			// 
			this.tabs.Controls.Add(this.tpDetails);
			this.tabs.Controls.Add(this.tpNotes);
			this.tabs.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabs.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((byte)(0)));
			this.tabs.Name = "tabs";
			this.tabs.PositionTop = true;
			this.tabs.SelectedIndex = 0;
			this.tabs.SelectedTab = this.tpDetails;
			this.tabs.Size = new System.Drawing.Size(405, 212);
			this.tabs.TabIndex = 8;
			this.tabs.TabPages.AddRange(new Crownwood.Magic.Controls.TabPage[] {
																																						 this.tpDetails,
																																						 this.tpNotes});
			// 
			// tpDetails
			// 
			this.tpDetails.Controls.AddRange(new System.Windows.Forms.Control[] {
																																						this.chkAllUsers,
																																						this.label3,
																																						this.txtDescription,
																																						this.dtActionDate,
																																						this.label2,
																																						this.cboActionType,
																																						this.cboCases,
																																						this.label1});
			this.tpDetails.Location = new System.Drawing.Point(0, 25);
			this.tpDetails.Name = "tpDetails";
			this.tpDetails.Size = new System.Drawing.Size(405, 187);
			this.tpDetails.TabIndex = 3;
			this.tpDetails.Title = "Diary Entry Details";
			// 
			// chkAllUsers
			// 
			this.chkAllUsers.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkAllUsers.Location = new System.Drawing.Point(232, 153);
			this.chkAllUsers.Name = "chkAllUsers";
			this.chkAllUsers.Size = new System.Drawing.Size(162, 24);
			this.chkAllUsers.TabIndex = 4;
			this.chkAllUsers.Text = "Show in diary for all users";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(220, 72);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(40, 23);
			this.label3.TabIndex = 14;
			this.label3.Text = "Details";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDescription
			// 
			this.txtDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dsDiary1, "Diary.Description"));
			this.txtDescription.Location = new System.Drawing.Point(263, 70);
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(131, 80);
			this.txtDescription.TabIndex = 3;
			this.txtDescription.Text = "";
			// 
			// dsDiary1
			// 
			this.dsDiary1.DataSetName = "dsDiary";
			this.dsDiary1.Locale = new System.Globalization.CultureInfo("en-GB");
			this.dsDiary1.Namespace = "http://www.tempuri.org/dsDiary.xsd";
			// 
			// dtActionDate
			// 
			this.dtActionDate.BackColor = System.Drawing.SystemColors.Window;
			this.dtActionDate.Location = new System.Drawing.Point(13, 14);
			this.dtActionDate.MaxSelectionCount = 1;
			this.dtActionDate.Name = "dtActionDate";
			this.dtActionDate.TabIndex = 5;
			this.dtActionDate.TitleBackColor = System.Drawing.SystemColors.Control;
			this.dtActionDate.TitleForeColor = System.Drawing.SystemColors.MenuText;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(223, 44);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(37, 23);
			this.label2.TabIndex = 11;
			this.label2.Text = "Action";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cboActionType
			// 
			this.cboActionType.AllowUpdates = true;
			this.cboActionType.ComboValue = null;
			this.cboActionType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dsDiary1, "Diary.ActionType"));
			this.cboActionType.DataBound = true;
			this.cboActionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboActionType.ExtraRefreshes = true;
			this.cboActionType.Location = new System.Drawing.Point(263, 42);
			this.cboActionType.LookupID = "ActionType";
			this.cboActionType.Name = "cboActionType";
			this.cboActionType.Nullable = true;
			this.cboActionType.Size = new System.Drawing.Size(131, 21);
			this.cboActionType.TabIndex = 2;
			// 
			// cboCases
			// 
			this.cboCases.Location = new System.Drawing.Point(263, 15);
			this.cboCases.Name = "cboCases";
			this.cboCases.Size = new System.Drawing.Size(131, 21);
			this.cboCases.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(223, 18);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(37, 17);
			this.label1.TabIndex = 8;
			this.label1.Text = "Case";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tpNotes
			// 
			this.tpNotes.Controls.AddRange(new System.Windows.Forms.Control[] {
																																					this.txtNotes});
			this.tpNotes.Location = new System.Drawing.Point(0, 25);
			this.tpNotes.Name = "tpNotes";
			this.tpNotes.Selected = false;
			this.tpNotes.Size = new System.Drawing.Size(405, 187);
			this.tpNotes.TabIndex = 4;
			this.tpNotes.Title = "Notes";
			// 
			// txtNotes
			// 
			this.txtNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dsDiary1, "Diary.Notes"));
			this.txtNotes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtNotes.Multiline = true;
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.Size = new System.Drawing.Size(405, 187);
			this.txtNotes.TabIndex = 0;
			this.txtNotes.Text = "";
			// 
			// cmdCancel
			// 
			this.cmdCancel.CausesValidation = false;
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(321, 218);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.TabIndex = 11;
			this.cmdCancel.Text = "Cancel";
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(237, 218);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.TabIndex = 10;
			this.cmdOK.Text = "OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// lblStatus
			// 
			this.lblStatus.Location = new System.Drawing.Point(10, 218);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(198, 13);
			this.lblStatus.TabIndex = 11;
			// 
			// frmDiarise
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(405, 247);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																																	this.lblStatus,
																																	this.cmdOK,
																																	this.cmdCancel,
																																	this.tabs});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDiarise";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "New Diary Entry";
			this.tabs.ResumeLayout(false);
			this.tpDetails.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dsDiary1)).EndInit();
			this.tpNotes.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Save Trigger
		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				//
				//Trigger current row to save its changes back to the database, using the diary adapter in the Cdiary class.
				//
				this.dsDiary1.Diary[0].BeginEdit();
				if (!this.chkAllUsers.Checked)
					dsDiary1.Diary.Rows[0]["UserID"] = CSession.User.UserID;
				else
					this.dsDiary1.Diary.Rows[0]["UserID"] = DBNull.Value;
				// SelectedValue is cast to int, and the -1 "All Cases" entry becomes a null
				// CaseID.
				if (!((int) this.cboCases.SelectedValue).Equals(-1))
					this.dsDiary1.Diary[0].CaseID = (int) this.cboCases.SelectedValue;
				else
					this.dsDiary1.Diary[0].SetCaseIDNull();
				// MaxSelectionCount is 1, so SelectionEnd equals the single chosen day.
				this.dsDiary1.Diary.Rows[0]["ActionDate"] = this.dtActionDate.SelectionEnd;
				this.dsDiary1.Diary.Rows[0]["LastUpdated"] = System.DateTime.Now;
				this.dsDiary1.Diary.Rows[0]["LastUser"] = CSession.User.Username;
				if (this.Adding)
				{
					this.dsDiary1.Diary.Rows[0]["Created"] = System.DateTime.Now;
					this.dsDiary1.Diary.Rows[0]["CreateUser"] = CSession.User.Username;
				}
				this.dsDiary1.Diary[0].EndEdit();

				// The adapter inserts or updates according to the row's state. Setting
				// DialogResult then closes the modal dialog; if an exception occurs, its message
				// is shown and the dialog stays open.
				CDiary.MainAdapter.Update(dsDiary1, "Diary");
				this.DialogResult = DialogResult.OK;
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}


		}

		#endregion
	}
}

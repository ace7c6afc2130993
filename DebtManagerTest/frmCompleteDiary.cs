/*
 * Completes a diary entry, either a new one or one loaded by ID. Callers must call PrepForInsert
 * or PrepForEdit before showing the form. Each of these first runs PrepGeneral, which fills
 * cboCases and sets both date controls to today. The bound controls edit the Diary row in dsDiary1
 * directly, and the OK button copies the completion date, the case and the audit fields onto it
 * before saving through CDiary.MainAdapter. Every method here reads and writes only row 0 of the
 * Diary table.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;

using Crownwood.Magic.Controls;

namespace DebtManagerTest
{
	/// <summary>
	/// Summary description for frmCompleteDiary.
	/// </summary>
	public class frmCompleteDiary : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblStatus;
		private UtilityLibrary.WinControls.ButtonEx cmdOK;
		private UtilityLibrary.WinControls.ButtonEx cmdCancel;
		private Crownwood.Magic.Controls.TabControl tabs;
		private Crownwood.Magic.Controls.TabPage tpDetails;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label label2;
		private DebtManagerTest.LookupComboObjects.LookupCombo cboActionType;
		private Crownwood.Magic.Controls.TabPage tpNotes;
		private System.Windows.Forms.TextBox txtNotes;
		private System.Windows.Forms.MonthCalendar dtDateActioned;
		/// <summary>
		/// Holds the diary row that the Details, Action, Diary Date and Notes controls are bound
		/// to.
		/// </summary>
		private DebtManagerTest.InterfaceComponents.dsDiary dsDiary1;
		private System.Windows.Forms.DateTimePicker dtpActionDate;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox cboCases;
		private System.Windows.Forms.Label label5;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Returns -1 when there is no row or CaseID is null, so callers test for values above 0.
		/// </summary>
		public int CaseID
		{
			get
			{
				if (dsDiary1.Diary.Count > 0)
				{
					if (dsDiary1.Diary[0].IsCaseIDNull()) return -1;
					else return dsDiary1.Diary[0].CaseID;
				}
				else return -1;
			}
		}
		/// <summary>
		/// Only PrepForInsert sets this, and cmdOK_Click reads it to decide whether to write the
		/// creator fields.
		/// </summary>
		private bool Adding = false;

		public frmCompleteDiary()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		private void PrepGeneral()
		{
			// Every case is loaded, so the list grows with the Cases table.
			DataTable dt = cMyDB.GetDataTable("Select ID, AccountNumber From Cases");
			DataRow dr = dt.NewRow();

			dr.BeginEdit();
			dr["ID"] = -1;
			dr["AccountNumber"] = "All Cases";
			dr.EndEdit();
			// A sentinel row with ID -1 heads the list so a user can choose no case. On save, -1
			// is stored as a null CaseID.
			dt.Rows.InsertAt(dr, 0);

			// Cases with no account number are given a readable label built from their ID, for
			// example ID 42 shows as "A/C Not Specified 42".
			foreach (DataRow drw in dt.Rows)
				if (drw[1].Equals(System.DBNull.Value)) drw[1] = "A/C Not Specified " + drw[0];

			cboCases.DataSource = dt;
			cboCases.ValueMember = "ID";
			cboCases.DisplayMember = "AccountNumber";
			// dtpActionDate is bound to Diary.ActionDate, so once a row exists its bound value
			// replaces this default.
			dtpActionDate.Value = DateTime.Today;
			dtDateActioned.SetDate(DateTime.Today);
		}

		/// <summary>
		/// The parameter hides the CaseID property, so this.CaseID is used below to read back the
		/// value stored on the row. A CaseID of 0 or less leaves the combo selection untouched.
		/// </summary>
		public void PrepForInsert(int CaseID)
		{
			// This adds the new diary row, so Rows[0] exists before CaseID is written.
			PrepForInsert();

			this.dsDiary1.Diary.Rows[0].BeginEdit();
			this.dsDiary1.Diary.Rows[0]["CaseID"] = CaseID;
			this.dsDiary1.Diary.Rows[0].EndEdit();

			// A count above 2 means the sentinel plus at least two real cases. With fewer, the
			// single real case is chosen by position rather than by value.
			if (cboCases.Items.Count > 2)
			{
				if (this.CaseID > 0) cboCases.SelectedValue = this.CaseID;
			}
			else if (this.CaseID > 0) cboCases.SelectedIndex = 1;
		}

		/// <summary>
		/// ActionType defaults to 0 and ActionDate to today. On a fresh form the table is empty, so
		/// the added row becomes the row 0 that the other methods use.
		/// </summary>
		public void PrepForInsert()
		{
			this.PrepGeneral();

			//set the flag to indicate this is a new record for inserting
			Adding = true;
			Text = "Journal Entry";

			DebtManagerTest.InterfaceComponents.dsDiary.DiaryRow ndr = this.dsDiary1.Diary.NewDiaryRow();

			ndr.BeginEdit();
			ndr.ActionDate = DateTime.Today;
			ndr.ActionType = 0;
			ndr.EndEdit();

			this.dsDiary1.Diary.AddDiaryRow(ndr);
		}

		/// <summary>
		/// The select command's "id" parameter sets which diary row the shared adapter fills into
		/// dsDiary1.
		/// </summary>
		public void PrepForEdit(int DiaryID)
		{
			this.PrepGeneral();
			//fill data from db
			CDiary.MainAdapter.SelectCommand.Parameters["id"].Value = DiaryID;
			CDiary.MainAdapter.Fill(this.dsDiary1, "Diary");

			//ensure data was returned
			if (this.dsDiary1.Diary.Rows.Count < 1)
			{
				// When the fill returns nothing, this second lookup tells a deleted entry apart
				// from one that exists but could not be loaded, and picks the message to match.
				OleDbCommand qry = new OleDbCommand("Select ID from Diary Where ID = ?");
				
				qry.Parameters.Add(CUtil.NewParam("ID", OleDbType.Integer, DiaryID));

				if (cMyDB.IsEmpty(qry)) System.Windows.Forms.MessageBox.Show("The item selected cannot be displayed, it has been deleted by another user.", "Data not available");
				else System.Windows.Forms.MessageBox.Show("The item selected cannot be displayed due to a data problem.", "Data not available");

				qry.Dispose();
				// The form closes and returns early, so nothing after this runs on an empty table.
				this.Close();
				return;
			}

			// With no completion date stored, the calendar keeps today's date from PrepGeneral.
			if (!dsDiary1.Diary.Rows[0]["DateActioned"].Equals(DBNull.Value)) dtDateActioned.SelectionEnd = (DateTime)dsDiary1.Diary.Rows[0]["DateActioned"];

			// The status line is left blank when the row has never been updated.
			if (!dsDiary1.Diary.Rows[0]["LastUpdated"].Equals(DBNull.Value)) lblStatus.Text = "Last Updated " + ((DateTime)dsDiary1.Diary.Rows[0]["LastUpdated"]).ToShortDateString() + " By " + dsDiary1.Diary.Rows[0]["LastUser"] + "";

			// A CaseID of -1 means no row or a null case, so the combo keeps its default
			// selection.
			if (CaseID > 0) cboCases.SelectedValue = CaseID;
		}		
		#region "Windows Generated Code"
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblStatus = new System.Windows.Forms.Label();
			this.cmdOK = new UtilityLibrary.WinControls.ButtonEx();
			this.cmdCancel = new UtilityLibrary.WinControls.ButtonEx();
			this.tabs = new Crownwood.Magic.Controls.TabControl();
			this.tpDetails = new Crownwood.Magic.Controls.TabPage();
			this.label5 = new System.Windows.Forms.Label();
			this.cboCases = new System.Windows.Forms.ComboBox();
			this.dsDiary1 = new DebtManagerTest.InterfaceComponents.dsDiary();
			this.label4 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.dtpActionDate = new System.Windows.Forms.DateTimePicker();
			this.label3 = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.dtDateActioned = new System.Windows.Forms.MonthCalendar();
			this.label2 = new System.Windows.Forms.Label();
			this.cboActionType = new DebtManagerTest.LookupComboObjects.LookupCombo();
			this.tpNotes = new Crownwood.Magic.Controls.TabPage();
			this.txtNotes = new System.Windows.Forms.TextBox();
			this.tabs.SuspendLayout();
			this.tpDetails.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dsDiary1)).BeginInit();
			this.tpNotes.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblStatus
			// 
			this.lblStatus.Location = new System.Drawing.Point(6, 332);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(141, 27);
			this.lblStatus.TabIndex = 14;
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(152, 334);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(68, 23);
			this.cmdOK.TabIndex = 13;
			this.cmdOK.Text = "OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(227, 334);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(70, 23);
			this.cmdCancel.TabIndex = 15;
			this.cmdCancel.Text = "Cancel";
			// 
			// tabs
			// 
			this.tabs.Controls.AddRange(new System.Windows.Forms.Control[] {
																				this.tpDetails,
																				this.tpNotes});
			this.tabs.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabs.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.tabs.Name = "tabs";
			this.tabs.PositionTop = true;
			this.tabs.SelectedIndex = 0;
			this.tabs.SelectedTab = this.tpDetails;
			this.tabs.Size = new System.Drawing.Size(313, 325);
			this.tabs.TabIndex = 12;
			this.tabs.TabPages.AddRange(new Crownwood.Magic.Controls.TabPage[] {
																				   this.tpDetails,
																				   this.tpNotes});
			// 
			// tpDetails
			// 
			this.tpDetails.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.label5,
																					this.cboCases,
																					this.label4,
																					this.label1,
																					this.dtpActionDate,
																					this.label3,
																					this.txtDescription,
																					this.dtDateActioned,
																					this.label2,
																					this.cboActionType});
			this.tpDetails.Location = new System.Drawing.Point(0, 25);
			this.tpDetails.Name = "tpDetails";
			this.tpDetails.Size = new System.Drawing.Size(313, 300);
			this.tpDetails.TabIndex = 3;
			this.tpDetails.Title = "Diary Entry Details";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(38, 35);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(41, 13);
			this.label5.TabIndex = 19;
			this.label5.Text = "Case";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cboCases
			// 
			this.cboCases.Location = new System.Drawing.Point(91, 31);
			this.cboCases.Name = "cboCases";
			this.cboCases.TabIndex = 18;
			// 
			// dsDiary1
			// 
			this.dsDiary1.DataSetName = "dsDiary";
			this.dsDiary1.Locale = new System.Globalization.CultureInfo("en-GB");
			this.dsDiary1.Namespace = "http://www.tempuri.org/dsDiary.xsd";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(25, 126);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(58, 30);
			this.label4.TabIndex = 17;
			this.label4.Text = "Date Completed";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(25, 58);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(58, 23);
			this.label1.TabIndex = 16;
			this.label1.Text = "Diary Date";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// dtpActionDate
			// 
			this.dtpActionDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dsDiary1, "Diary.ActionDate"));
			this.dtpActionDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpActionDate.Location = new System.Drawing.Point(91, 56);
			this.dtpActionDate.Name = "dtpActionDate";
			this.dtpActionDate.Size = new System.Drawing.Size(122, 21);
			this.dtpActionDate.TabIndex = 15;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(43, 85);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(40, 23);
			this.label3.TabIndex = 14;
			this.label3.Text = "Details";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// txtDescription
			// 
			this.txtDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dsDiary1, "Diary.Description"));
			this.txtDescription.Location = new System.Drawing.Point(90, 81);
			this.txtDescription.Multiline = true;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(200, 41);
			this.txtDescription.TabIndex = 3;
			this.txtDescription.Text = "";
			// 
			// dtDateActioned
			// 
			this.dtDateActioned.BackColor = System.Drawing.SystemColors.Window;
			this.dtDateActioned.Location = new System.Drawing.Point(91, 128);
			this.dtDateActioned.MaxSelectionCount = 1;
			this.dtDateActioned.Name = "dtDateActioned";
			this.dtDateActioned.TabIndex = 5;
			this.dtDateActioned.TitleBackColor = System.Drawing.SystemColors.Control;
			this.dtDateActioned.TitleForeColor = System.Drawing.SystemColors.MenuText;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(46, 11);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(37, 23);
			this.label2.TabIndex = 11;
			this.label2.Text = "Action";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// cboActionType
			// 
			this.cboActionType.AllowUpdates = true;
			this.cboActionType.ComboValue = null;
			this.cboActionType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dsDiary1, "Diary.ActionType"));
			this.cboActionType.DataBound = true;
			this.cboActionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboActionType.ExtraRefreshes = true;
			this.cboActionType.Location = new System.Drawing.Point(91, 7);
			this.cboActionType.LookupID = "ActionType";
			this.cboActionType.Name = "cboActionType";
			this.cboActionType.Nullable = true;
			this.cboActionType.TabIndex = 2;
			// 
			// tpNotes
			// 
			this.tpNotes.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.txtNotes});
			this.tpNotes.Location = new System.Drawing.Point(0, 25);
			this.tpNotes.Name = "tpNotes";
			this.tpNotes.Selected = false;
			this.tpNotes.Size = new System.Drawing.Size(313, 300);
			this.tpNotes.TabIndex = 4;
			this.tpNotes.Title = "Notes";
			this.tpNotes.Visible = false;
			// 
			// txtNotes
			// 
			this.txtNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dsDiary1, "Diary.Notes"));
			this.txtNotes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtNotes.Multiline = true;
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.Size = new System.Drawing.Size(313, 300);
			this.txtNotes.TabIndex = 0;
			this.txtNotes.Text = "";
			// 
			// frmCompleteDiary
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.Text = "Complete Diary Entry";
			this.ClientSize = new System.Drawing.Size(313, 363);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblStatus,
																		  this.cmdOK,
																		  this.cmdCancel,
																		  this.tabs});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmCompleteDiary";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.tabs.ResumeLayout(false);
			this.tpDetails.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dsDiary1)).EndInit();
			this.tpNotes.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		
		/// <summary>
		/// Any exception is shown as a message box. DialogResult is then left unset, so the form
		/// stays open and the user can retry.
		/// </summary>
		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				// MaxSelectionCount is 1, so SelectionEnd holds the one chosen day.
				this.dsDiary1.Diary.Rows[0]["DateActioned"] = dtDateActioned.SelectionEnd;
				this.dsDiary1.Diary.Rows[0]["Completed"] = true;
				this.dsDiary1.Diary.Rows[0]["LastUpdated"] = DateTime.Now;
				this.dsDiary1.Diary.Rows[0]["LastUser"] = CSession.User.Username;
				// The -1 sentinel becomes a null CaseID.
				if (!cboCases.SelectedValue.Equals(-1)) dsDiary1.Diary[0].CaseID = (int)cboCases.SelectedValue;
				else dsDiary1.Diary[0].SetCaseIDNull();
				// Creator fields are set only on new entries, so edits keep the original creator.
				if (Adding)
				{
					this.dsDiary1.Diary.Rows[0]["UserID"] = CSession.User.UserID;
					this.dsDiary1.Diary.Rows[0]["Created"] = DateTime.Now;
					this.dsDiary1.Diary.Rows[0]["CreateUser"] = CSession.User.Username;
				}
				
				// Ending the edit commits values from the bound controls before the adapter writes
				// the row.
				this.dsDiary1.Diary[0].EndEdit();
				// The adapter inserts or updates according to the row's state: a row added by
				// PrepForInsert is inserted, and a row filled by PrepForEdit is updated.
				CDiary.MainAdapter.Update(this.dsDiary1, "Diary");
				this.DialogResult = DialogResult.OK;
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}
		}

	}
}

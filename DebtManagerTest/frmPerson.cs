/*
 * Edits one People row in a WinForms dialog whose controls are bound to the typed dataset
 * dsPeople1. The caller loads or creates that row with AddNew or Edit before showing the form;
 * Delete removes a row without the form being shown. OK commits the pending binding edit, stamps
 * audit fields and writes the row through daPerson. The update and delete statements match on ID
 * and the original LastUpdated value, so a row changed by someone else affects zero records.
 * daPerson_RowUpdated then queries the row again to tell a changed row from a deleted one.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;
using UtilityLibrary.WinControls;

namespace DebtManagerTest
{
	/// <summary>
	/// Summary description for frmPerson.
	/// </summary>
	public class frmPerson : System.Windows.Forms.Form
	{
		private dsPeople dsPeople1;
		private System.Data.OleDb.OleDbDataAdapter daPerson;
		private System.Data.OleDb.OleDbCommand cmdDeletePerson;
		private System.Data.OleDb.OleDbCommand cmdInsertPerson;
		private System.Data.OleDb.OleDbCommand cmdSelectPerson;
		private System.Data.OleDb.OleDbCommand cmdUpdatePerson;
		private Crownwood.Magic.Controls.TabControl tabControl1;
		private Crownwood.Magic.Controls.TabPage tabGeneral;
		private Crownwood.Magic.Controls.TabPage tabNotes;
		private System.Windows.Forms.TextBox textBox6;
		private DebtManagerTest.LookupComboObjects.LookupCombo lookupCombo3;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.TextBox textBox1;
		private DebtManagerTest.LookupComboObjects.LookupCombo cboTitle;
		private DebtManagerTest.LookupComboObjects.LookupCombo cboPersonType;
		private System.Windows.Forms.Label lblStatus;
		private ButtonEx cmdOK;
		private ButtonEx cmdCancel;
		private System.Windows.Forms.TextBox txtNotes;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txtHomePhone;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.CheckBox chkResident;
		private System.Windows.Forms.TextBox txtPostCode;
		private System.Windows.Forms.TextBox txtAddress;
		private System.Windows.Forms.Label lblPostCode;
		private System.Windows.Forms.Label lblHomePhone;
		private System.Windows.Forms.Label lblAddress;
		/// <summary>
		/// Set by AddNew; cboPersonType_SelectionChangeCommitted uses it to choose between the
		/// "Enter New" caption and the "Edit" caption.
		/// </summary>
		private bool Adding=false;

		public frmPerson()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		
			// All four adapter commands get the same connection object, so a fill and the later
			// update go through one connection.
			daPerson.SelectCommand.Connection = cMyDB.NewConnection();
			daPerson.UpdateCommand.Connection = daPerson.SelectCommand.Connection;
			daPerson.DeleteCommand.Connection = daPerson.SelectCommand.Connection;
			daPerson.InsertCommand.Connection = daPerson.SelectCommand.Connection;
			// windows control form display fix for Magic
			tabGeneral.BindingContext = BindingContext;
			tabNotes.BindingContext = BindingContext;
			
		}
		/// <summary>
		/// Calls the one-argument overload first, then replaces its default "B" type on Rows[0].
		/// This assumes the table was empty, so the new row is the only row.
		/// </summary>
		public void AddNew(int CaseID,string PersonType)
		{
			AddNew(CaseID);
			dsPeople1.People.Rows[0].BeginEdit();
			dsPeople1.People.Rows[0]["PersonType"] = PersonType;
			dsPeople1.People.Rows[0].EndEdit();
			this.Text = "Enter New " + cboPersonType.Text + " Details";
		}
		
		/// <summary>
		/// The row stays in Added state, so cmdOK_Click inserts it through cmdInsertPerson.
		/// AddressAsProperty starts true, which keeps the address fields disabled once the form
		/// loads.
		/// </summary>
		public void AddNew(int CaseID)
		{
			dsPeople.PeopleRow pRow = dsPeople1.People.NewPeopleRow();
			pRow.BeginEdit();
			pRow.CaseID = CaseID;
			pRow.PersonType="B";
			pRow.Created = DateTime.Now;
			pRow.CreateUser = CSession.User.Username;
			pRow.AddressAsProperty = true;
			pRow.EndEdit();
			dsPeople1.People.AddPeopleRow(pRow);
			Adding = true;
			this.Text = "Enter New " + cboPersonType.Text + " Details";

		}
		/// <summary>
		/// Rows[0] assumes the fill returned the requested row; if no row has that ID, the indexer
		/// throws.
		/// </summary>
		public void Edit(int PersonID)
		{
			daPerson.SelectCommand.Parameters["ID"].Value = PersonID;
			daPerson.Fill(dsPeople1,"People");
			
				// Set the display of related lastupdated and user.
				if (!dsPeople1.People.Rows[0]["LastUpdated"].Equals(DBNull.Value))
					lblStatus.Text = "Last Updated " +((DateTime)dsPeople1.People.Rows[0]["LastUpdated"]).ToShortDateString() + " By " + dsPeople1.People.Rows[0]["LastUser"] + "";
		
			this.Text = "Edit " + cboPersonType.Text + " Details";
		}
		/// <summary>
		/// Loads, marks and writes the deletion at once. FindByID returns null for an unknown ID,
		/// so the Delete call then throws.
		/// </summary>
		public void Delete(int PersonID)
		{
			daPerson.SelectCommand.Parameters["ID"].Value = PersonID;
			daPerson.Fill(dsPeople1,"People");

			dsPeople.PeopleRow pRow = dsPeople1.People.FindByID(PersonID);
			pRow.Delete();          
			daPerson.Update(dsPeople1, "People");
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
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
			this.dsPeople1 = new dsPeople();
			this.daPerson = new System.Data.OleDb.OleDbDataAdapter();
			this.cmdDeletePerson = new System.Data.OleDb.OleDbCommand();
			this.cmdInsertPerson = new System.Data.OleDb.OleDbCommand();
			this.cmdSelectPerson = new System.Data.OleDb.OleDbCommand();
			this.cmdUpdatePerson = new System.Data.OleDb.OleDbCommand();
			this.tabControl1 = new Crownwood.Magic.Controls.TabControl();
			this.tabGeneral = new Crownwood.Magic.Controls.TabPage();
			this.lblPostCode = new System.Windows.Forms.Label();
			this.lblHomePhone = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lblAddress = new System.Windows.Forms.Label();
			this.textBox6 = new System.Windows.Forms.TextBox();
			this.txtHomePhone = new System.Windows.Forms.TextBox();
			this.lookupCombo3 = new DebtManagerTest.LookupComboObjects.LookupCombo();
			this.chkResident = new System.Windows.Forms.CheckBox();
			this.txtPostCode = new System.Windows.Forms.TextBox();
			this.txtAddress = new System.Windows.Forms.TextBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.cboTitle = new DebtManagerTest.LookupComboObjects.LookupCombo();
			this.cboPersonType = new DebtManagerTest.LookupComboObjects.LookupCombo();
			this.tabNotes = new Crownwood.Magic.Controls.TabPage();
			this.txtNotes = new System.Windows.Forms.TextBox();
			this.lblStatus = new System.Windows.Forms.Label();
			this.cmdOK = new UtilityLibrary.WinControls.ButtonEx();
			this.cmdCancel = new UtilityLibrary.WinControls.ButtonEx();
			((System.ComponentModel.ISupportInitialize)(this.dsPeople1)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			this.tabNotes.SuspendLayout();
			this.SuspendLayout();
			// 
			// dsPeople1
			// 
			this.dsPeople1.DataSetName = "dsPeople";
			this.dsPeople1.Locale = new System.Globalization.CultureInfo("en-GB");
			this.dsPeople1.Namespace = "http://www.tempuri.org/dsPeople.xsd";
			// 
			// daPerson
			// 
			this.daPerson.DeleteCommand = this.cmdDeletePerson;
			this.daPerson.InsertCommand = this.cmdInsertPerson;
			this.daPerson.SelectCommand = this.cmdSelectPerson;
			this.daPerson.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								new System.Data.Common.DataTableMapping("Table", "People", new System.Data.Common.DataColumnMapping[] {
																																																																			 new System.Data.Common.DataColumnMapping("Address", "Address"),
																																																																			 new System.Data.Common.DataColumnMapping("AddressAsProperty", "AddressAsProperty"),
																																																																			 new System.Data.Common.DataColumnMapping("CaseID", "CaseID"),
																																																																			 new System.Data.Common.DataColumnMapping("Created", "Created"),
																																																																			 new System.Data.Common.DataColumnMapping("CreateUser", "CreateUser"),
																																																																			 new System.Data.Common.DataColumnMapping("EarningsAfterTax", "EarningsAfterTax"),
																																																																			 new System.Data.Common.DataColumnMapping("Employer", "Employer"),
																																																																			 new System.Data.Common.DataColumnMapping("EmploymentDetails", "EmploymentDetails"),
																																																																			 new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																																			 new System.Data.Common.DataColumnMapping("Initials", "Initials"),
																																																																			 new System.Data.Common.DataColumnMapping("LastUpdated", "LastUpdated"),
																																																																			 new System.Data.Common.DataColumnMapping("LastUser", "LastUser"),
																																																																			 new System.Data.Common.DataColumnMapping("MaritalStatus", "MaritalStatus"),
																																																																			 new System.Data.Common.DataColumnMapping("Notes", "Notes"),
																																																																			 new System.Data.Common.DataColumnMapping("PersonType", "PersonType"),
																																																																			 new System.Data.Common.DataColumnMapping("PostCode", "PostCode"),
																																																																			 new System.Data.Common.DataColumnMapping("SameAsPropertyTelephone", "SameAsPropertyTelephone"),
																																																																			 new System.Data.Common.DataColumnMapping("Surname", "Surname"),
																																																																			 new System.Data.Common.DataColumnMapping("TelephoneHome", "TelephoneHome"),
																																																																			 new System.Data.Common.DataColumnMapping("TelephoneWork", "TelephoneWork"),
																																																																			 new System.Data.Common.DataColumnMapping("Title", "Title")})});
			this.daPerson.UpdateCommand = this.cmdUpdatePerson;
			this.daPerson.RowUpdated += new System.Data.OleDb.OleDbRowUpdatedEventHandler(this.daPerson_RowUpdated);
			// 
			// cmdDeletePerson
			// 
			this.cmdDeletePerson.CommandText = "DELETE FROM People WHERE (ID = ?) AND (LastUpdated = ? OR LastUpdated IS NULL AND" +
				" ? IS NULL)";
			this.cmdDeletePerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.cmdDeletePerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			this.cmdDeletePerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			// 
			// cmdInsertPerson
			// 
			this.cmdInsertPerson.CommandText = @"INSERT INTO People(Address, AddressAsProperty, CaseID, Created, CreateUser, EarningsAfterTax, Employer, EmploymentDetails, Initials, LastUpdated, LastUser, MaritalStatus, Notes, PersonType, PostCode, SameAsPropertyTelephone, Surname, TelephoneHome, TelephoneWork, Title) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
			this.cmdInsertPerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("Address", System.Data.OleDb.OleDbType.VarWChar, 255, "Address"));
			this.cmdInsertPerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("AddressAsProperty", System.Data.OleDb.OleDbType.Boolean, 2, "AddressAsProperty"));
			this.cmdInsertPerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("CaseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "CaseID", System.Data.DataRowVersion.Current, null));
			this.cmdInsertPerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.Date, 0, "Created"));
			this.cmdInsertPerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
			this.cmdInsertPerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("EarningsAfterTax", System.Data.OleDb.OleDbType.Currency, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(19)), ((System.Byte)(0)), "EarningsAfterTax", System.Data.DataRowVersion.Current, null));
			this.cmdInsertPerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("Employer", System.Data.OleDb.OleDbType.VarWChar, 10, "Employer"));
			this.cmdInsertPerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("EmploymentDetails", System.Data.OleDb.OleDbType.VarWChar, 50, "EmploymentDetails"));
			this.cmdInsertPerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("Initials", System.Data.OleDb.OleDbType.VarWChar, 5, "Initials"));
			this.cmdInsertPerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
			this.cmdInsertPerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
			this.cmdInsertPerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("MaritalStatus", System.Data.OleDb.OleDbType.VarWChar, 12, "MaritalStatus"));
			this.cmdInsertPerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("Notes", System.Data.OleDb.OleDbType.VarWChar, 0, "Notes"));
			this.cmdInsertPerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("PersonType", System.Data.OleDb.OleDbType.VarWChar, 1, "PersonType"));
			this.cmdInsertPerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("PostCode", System.Data.OleDb.OleDbType.VarWChar, 12, "PostCode"));
			this.cmdInsertPerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("SameAsPropertyTelephone", System.Data.OleDb.OleDbType.Boolean, 2, "SameAsPropertyTelephone"));
			this.cmdInsertPerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("Surname", System.Data.OleDb.OleDbType.VarWChar, 50, "Surname"));
			this.cmdInsertPerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("TelephoneHome", System.Data.OleDb.OleDbType.VarWChar, 15, "TelephoneHome"));
			this.cmdInsertPerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("TelephoneWork", System.Data.OleDb.OleDbType.VarWChar, 15, "TelephoneWork"));
			this.cmdInsertPerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("Title", System.Data.OleDb.OleDbType.VarWChar, 5, "Title"));
			// 
			// cmdSelectPerson
			// 
			this.cmdSelectPerson.CommandText = @"SELECT Address, AddressAsProperty, CaseID, Created, CreateUser, EarningsAfterTax, Employer, EmploymentDetails, ID, Initials, LastUpdated, LastUser, MaritalStatus, Notes, PersonType, PostCode, SameAsPropertyTelephone, Surname, TelephoneHome, TelephoneWork, Title FROM People WHERE (ID = ?)";
			this.cmdSelectPerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Current, null));
			// 
			// cmdUpdatePerson
			// 
			this.cmdUpdatePerson.CommandText = @"UPDATE People SET Address = ?, AddressAsProperty = ?, CaseID = ?, Created = ?, CreateUser = ?, EarningsAfterTax = ?, Employer = ?, EmploymentDetails = ?, Initials = ?, LastUpdated = ?, LastUser = ?, MaritalStatus = ?, Notes = ?, PersonType = ?, PostCode = ?, SameAsPropertyTelephone = ?, Surname = ?, TelephoneHome = ?, TelephoneWork = ?, Title = ? WHERE (ID = ?) AND (LastUpdated = ? OR LastUpdated IS NULL AND ? IS NULL)";
			this.cmdUpdatePerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("Address", System.Data.OleDb.OleDbType.VarWChar, 255, "Address"));
			this.cmdUpdatePerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("AddressAsProperty", System.Data.OleDb.OleDbType.Boolean, 2, "AddressAsProperty"));
			this.cmdUpdatePerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("CaseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "CaseID", System.Data.DataRowVersion.Current, null));
			this.cmdUpdatePerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.Date, 0, "Created"));
			this.cmdUpdatePerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
			this.cmdUpdatePerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("EarningsAfterTax", System.Data.OleDb.OleDbType.Currency, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(19)), ((System.Byte)(0)), "EarningsAfterTax", System.Data.DataRowVersion.Current, null));
			this.cmdUpdatePerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("Employer", System.Data.OleDb.OleDbType.VarWChar, 10, "Employer"));
			this.cmdUpdatePerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("EmploymentDetails", System.Data.OleDb.OleDbType.VarWChar, 50, "EmploymentDetails"));
			this.cmdUpdatePerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("Initials", System.Data.OleDb.OleDbType.VarWChar, 5, "Initials"));
			this.cmdUpdatePerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
			this.cmdUpdatePerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
			this.cmdUpdatePerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("MaritalStatus", System.Data.OleDb.OleDbType.VarWChar, 12, "MaritalStatus"));
			this.cmdUpdatePerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("Notes", System.Data.OleDb.OleDbType.VarWChar, 0, "Notes"));
			this.cmdUpdatePerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("PersonType", System.Data.OleDb.OleDbType.VarWChar, 1, "PersonType"));
			this.cmdUpdatePerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("PostCode", System.Data.OleDb.OleDbType.VarWChar, 12, "PostCode"));
			this.cmdUpdatePerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("SameAsPropertyTelephone", System.Data.OleDb.OleDbType.Boolean, 2, "SameAsPropertyTelephone"));
			this.cmdUpdatePerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("Surname", System.Data.OleDb.OleDbType.VarWChar, 50, "Surname"));
			this.cmdUpdatePerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("TelephoneHome", System.Data.OleDb.OleDbType.VarWChar, 15, "TelephoneHome"));
			this.cmdUpdatePerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("TelephoneWork", System.Data.OleDb.OleDbType.VarWChar, 15, "TelephoneWork"));
			this.cmdUpdatePerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("Title", System.Data.OleDb.OleDbType.VarWChar, 5, "Title"));
			this.cmdUpdatePerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.cmdUpdatePerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			this.cmdUpdatePerson.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_LastUpdated1", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabGeneral);
			this.tabControl1.Controls.Add(this.tabNotes);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabControl1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.PositionTop = true;
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.SelectedTab = this.tabGeneral;
			this.tabControl1.Size = new System.Drawing.Size(333, 303);
			this.tabControl1.TabIndex = 11;
			this.tabControl1.TabPages.AddRange(new Crownwood.Magic.Controls.TabPage[] {
																						  this.tabGeneral,
																						  this.tabNotes});
			// 
			// tabGeneral
			// 
			this.tabGeneral.Controls.Add(this.lblPostCode);
			this.tabGeneral.Controls.Add(this.lblHomePhone);
			this.tabGeneral.Controls.Add(this.label8);
			this.tabGeneral.Controls.Add(this.label7);
			this.tabGeneral.Controls.Add(this.label6);
			this.tabGeneral.Controls.Add(this.label5);
			this.tabGeneral.Controls.Add(this.label4);
			this.tabGeneral.Controls.Add(this.label3);
			this.tabGeneral.Controls.Add(this.lblAddress);
			this.tabGeneral.Controls.Add(this.textBox6);
			this.tabGeneral.Controls.Add(this.txtHomePhone);
			this.tabGeneral.Controls.Add(this.lookupCombo3);
			this.tabGeneral.Controls.Add(this.chkResident);
			this.tabGeneral.Controls.Add(this.txtPostCode);
			this.tabGeneral.Controls.Add(this.txtAddress);
			this.tabGeneral.Controls.Add(this.textBox2);
			this.tabGeneral.Controls.Add(this.textBox1);
			this.tabGeneral.Controls.Add(this.cboTitle);
			this.tabGeneral.Controls.Add(this.cboPersonType);
			this.tabGeneral.Location = new System.Drawing.Point(0, 25);
			this.tabGeneral.Name = "tabGeneral";
			this.tabGeneral.Size = new System.Drawing.Size(333, 278);
			this.tabGeneral.TabIndex = 3;
			this.tabGeneral.Title = "General";
			// 
			// lblPostCode
			// 
			this.lblPostCode.BackColor = System.Drawing.SystemColors.Control;
			this.lblPostCode.ForeColor = System.Drawing.SystemColors.InactiveCaption;
			this.lblPostCode.Location = new System.Drawing.Point(12, 161);
			this.lblPostCode.Name = "lblPostCode";
			this.lblPostCode.Size = new System.Drawing.Size(99, 23);
			this.lblPostCode.TabIndex = 31;
			this.lblPostCode.Text = "Post Code";
			this.lblPostCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblHomePhone
			// 
			this.lblHomePhone.BackColor = System.Drawing.SystemColors.Control;
			this.lblHomePhone.ForeColor = System.Drawing.SystemColors.InactiveCaption;
			this.lblHomePhone.Location = new System.Drawing.Point(12, 186);
			this.lblHomePhone.Name = "lblHomePhone";
			this.lblHomePhone.Size = new System.Drawing.Size(99, 23);
			this.lblHomePhone.TabIndex = 30;
			this.lblHomePhone.Text = "Home Phone No";
			this.lblHomePhone.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(12, 211);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(99, 23);
			this.label8.TabIndex = 29;
			this.label8.Text = "Work Phone No";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(12, 236);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(99, 23);
			this.label7.TabIndex = 28;
			this.label7.Text = "Marital Status";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(188, 46);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(40, 17);
			this.label6.TabIndex = 27;
			this.label6.Text = "Initials";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(62, 70);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(49, 12);
			this.label5.TabIndex = 26;
			this.label5.Text = "Surname";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(24, 46);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(87, 15);
			this.label4.TabIndex = 25;
			this.label4.Text = "Title";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(7, 23);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(104, 14);
			this.label3.TabIndex = 24;
			this.label3.Text = "Connection to Case";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblAddress
			// 
			this.lblAddress.BackColor = System.Drawing.SystemColors.Control;
			this.lblAddress.ForeColor = System.Drawing.SystemColors.InactiveCaption;
			this.lblAddress.Location = new System.Drawing.Point(30, 114);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size(81, 17);
			this.lblAddress.TabIndex = 23;
			this.lblAddress.Text = "Address";
			this.lblAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// textBox6
			// 
			this.textBox6.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dsPeople1, "People.TelephoneWork"));
			this.textBox6.Location = new System.Drawing.Point(123, 213);
			this.textBox6.Name = "textBox6";
			this.textBox6.TabIndex = 19;
			this.textBox6.Text = "";
			// 
			// txtHomePhone
			// 
			this.txtHomePhone.BackColor = System.Drawing.SystemColors.Control;
			this.txtHomePhone.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dsPeople1, "People.TelephoneHome"));
			this.txtHomePhone.Enabled = false;
			this.txtHomePhone.Location = new System.Drawing.Point(123, 187);
			this.txtHomePhone.Name = "txtHomePhone";
			this.txtHomePhone.TabIndex = 18;
			this.txtHomePhone.Text = "";
			// 
			// lookupCombo3
			// 
			this.lookupCombo3.AllowUpdates = true;
			this.lookupCombo3.ComboValue = null;
			this.lookupCombo3.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dsPeople1, "People.MaritalStatus"));
			this.lookupCombo3.DataBound = true;
			this.lookupCombo3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.lookupCombo3.ExtraRefreshes = true;
			this.lookupCombo3.Location = new System.Drawing.Point(123, 239);
			this.lookupCombo3.LookupID = "MaritalStatus";
			this.lookupCombo3.Name = "lookupCombo3";
			this.lookupCombo3.Nullable = true;
			this.lookupCombo3.TabIndex = 20;
			// 
			// chkResident
			// 
			this.chkResident.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkResident.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dsPeople1, "People.AddressAsProperty"));
			this.chkResident.Location = new System.Drawing.Point(6, 92);
			this.chkResident.Name = "chkResident";
			this.chkResident.Size = new System.Drawing.Size(135, 20);
			this.chkResident.TabIndex = 15;
			this.chkResident.Text = "Resident At Property";
			this.chkResident.CheckedChanged += new System.EventHandler(this.chkResident_CheckedChanged);
			// 
			// txtPostCode
			// 
			this.txtPostCode.BackColor = System.Drawing.SystemColors.Control;
			this.txtPostCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dsPeople1, "People.PostCode"));
			this.txtPostCode.Enabled = false;
			this.txtPostCode.Location = new System.Drawing.Point(123, 161);
			this.txtPostCode.Name = "txtPostCode";
			this.txtPostCode.TabIndex = 17;
			this.txtPostCode.Text = "";
			// 
			// txtAddress
			// 
			this.txtAddress.AcceptsReturn = true;
			this.txtAddress.BackColor = System.Drawing.SystemColors.Control;
			this.txtAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dsPeople1, "People.Address"));
			this.txtAddress.Enabled = false;
			this.txtAddress.Location = new System.Drawing.Point(123, 113);
			this.txtAddress.Multiline = true;
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.Size = new System.Drawing.Size(162, 43);
			this.txtAddress.TabIndex = 16;
			this.txtAddress.Text = "";
			// 
			// textBox2
			// 
			this.textBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dsPeople1, "People.Surname"));
			this.textBox2.Location = new System.Drawing.Point(123, 69);
			this.textBox2.Name = "textBox2";
			this.textBox2.TabIndex = 14;
			this.textBox2.Text = "";
			// 
			// textBox1
			// 
			this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dsPeople1, "People.Initials"));
			this.textBox1.Location = new System.Drawing.Point(236, 44);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(62, 21);
			this.textBox1.TabIndex = 13;
			this.textBox1.Text = "";
			// 
			// cboTitle
			// 
			this.cboTitle.AllowUpdates = true;
			this.cboTitle.ComboValue = null;
			this.cboTitle.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dsPeople1, "People.Title"));
			this.cboTitle.DataBound = true;
			this.cboTitle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTitle.ExtraRefreshes = true;
			this.cboTitle.Location = new System.Drawing.Point(123, 44);
			this.cboTitle.LookupID = "Title";
			this.cboTitle.Name = "cboTitle";
			this.cboTitle.Nullable = false;
			this.cboTitle.Size = new System.Drawing.Size(55, 21);
			this.cboTitle.TabIndex = 12;
			// 
			// cboPersonType
			// 
			this.cboPersonType.AllowUpdates = true;
			this.cboPersonType.ComboValue = null;
			this.cboPersonType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dsPeople1, "People.PersonType"));
			this.cboPersonType.DataBound = true;
			this.cboPersonType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPersonType.ExtraRefreshes = true;
			this.cboPersonType.Location = new System.Drawing.Point(123, 19);
			this.cboPersonType.LookupID = "PersonType";
			this.cboPersonType.Name = "cboPersonType";
			this.cboPersonType.Nullable = false;
			this.cboPersonType.TabIndex = 11;
			this.cboPersonType.SelectionChangeCommitted += new System.EventHandler(this.cboPersonType_SelectionChangeCommitted);
			// 
			// tabNotes
			// 
			this.tabNotes.Controls.Add(this.txtNotes);
			this.tabNotes.Location = new System.Drawing.Point(0, 25);
			this.tabNotes.Name = "tabNotes";
			this.tabNotes.Selected = false;
			this.tabNotes.Size = new System.Drawing.Size(333, 278);
			this.tabNotes.TabIndex = 4;
			this.tabNotes.Title = "Notes";
			// 
			// txtNotes
			// 
			this.txtNotes.AcceptsReturn = true;
			this.txtNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dsPeople1, "People.Notes"));
			this.txtNotes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtNotes.Multiline = true;
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.Size = new System.Drawing.Size(333, 278);
			this.txtNotes.TabIndex = 0;
			this.txtNotes.Text = "";
			// 
			// lblStatus
			// 
			this.lblStatus.Location = new System.Drawing.Point(10, 313);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(166, 27);
			this.lblStatus.TabIndex = 20;
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point(179, 316);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(68, 23);
			this.cmdOK.TabIndex = 19;
			this.cmdOK.Text = "OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.CausesValidation = false;
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(254, 316);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(70, 23);
			this.cmdCancel.TabIndex = 21;
			this.cmdCancel.Text = "Cancel";
			// 
			// frmPerson
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(333, 346);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPerson";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.frmPerson_Load);
			((System.ComponentModel.ISupportInitialize)(this.dsPeople1)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			this.tabNotes.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// When the box is checked the row's own address, post code and home phone are not used.
		/// Those three fields are disabled and greyed; when it is cleared they are enabled.
		/// </summary>
		private void chkResident_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkResident.Checked)
			{
				txtAddress.Enabled=false;
				txtAddress.BackColor=System.Drawing.SystemColors.Control;
				txtPostCode.Enabled=false;
				txtPostCode.BackColor=System.Drawing.SystemColors.Control;
				txtHomePhone.Enabled=false;
				txtHomePhone.BackColor=System.Drawing.SystemColors.Control;

				lblAddress.ForeColor=System.Drawing.SystemColors.InactiveCaption;
				lblPostCode.ForeColor=System.Drawing.SystemColors.InactiveCaption;
				lblHomePhone.ForeColor=System.Drawing.SystemColors.InactiveCaption;
			}
			else
			{
				txtAddress.Enabled=true;
				txtAddress.BackColor=System.Drawing.SystemColors.Window;
				txtPostCode.Enabled=true;
				txtPostCode.BackColor=System.Drawing.SystemColors.Window;
				txtHomePhone.Enabled=true;
				txtHomePhone.BackColor=System.Drawing.SystemColors.Window;

				lblAddress.ForeColor=System.Drawing.SystemColors.ControlText;
				lblPostCode.ForeColor=System.Drawing.SystemColors.ControlText;
				lblHomePhone.ForeColor=System.Drawing.SystemColors.ControlText;
			}
		}

		private void cboPersonType_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			if(Adding == true)
				this.Text = "Enter New " + cboPersonType.Text + " Details";
			else
				this.Text= "Edit " + cboPersonType.Text + " Details";
		}

		/// <summary>
		/// EndCurrentEdit pushes the value still being edited in a control into the row. Without
		/// it, that value would be lost, and the RowState test could see Unchanged.
		/// </summary>
		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			base.BindingContext[dsPeople1,"People"].EndCurrentEdit();
			if (dsPeople1.People.Rows[0].RowState!= DataRowState.Unchanged)
			{
				dsPeople1.People.Rows[0]["SameAsPropertyTelephone"]= dsPeople1.People.Rows[0]["AddressAsProperty"];
				if((bool)dsPeople1.People.Rows[0]["AddressAsProperty"]==true)
				{
					dsPeople1.People.Rows[0]["Address"]= DBNull.Value;
					dsPeople1.People.Rows[0]["PostCode"]= DBNull.Value;
					dsPeople1.People.Rows[0]["TelephoneHome"]= DBNull.Value;
				}
				// LastUpdated is also the concurrency token. Example: the row was loaded with time
				// T1 and another user then saved T2. The update's WHERE clause still uses the
				// original T1, so it matches zero records.
				dsPeople1.People.Rows[0]["LastUpdated"]= DateTime.Now;
				dsPeople1.People.Rows[0]["LastUser"]=CSession.User.Username;
				daPerson.Update(dsPeople1,"People");
			}


		}

		/// <summary>
		/// Runs after each row is sent to the database. Zero affected records means the WHERE on ID
		/// and original LastUpdated found nothing.
		/// </summary>
		private void daPerson_RowUpdated(object sender, System.Data.OleDb.OleDbRowUpdatedEventArgs e)
		{
			// First off, test for concurrency violation
			if (e.RecordsAffected == 0)
			{
				// Re-query DB to see if record exists
				DataSet dsTempDSR = new DataSet();
				// This reuses the select command and overwrites its ID parameter with the row's
				// original ID.
				daPerson.SelectCommand.Parameters["ID"].Value = e.Row["ID", DataRowVersion.Original];
				daPerson.Fill(dsTempDSR);
				if (dsTempDSR.Tables[0].Rows.Count > 0)
				{
					// This means that the record HAS been found
					CUtil.RowUpdatedHandler(e, dsTempDSR, daPerson);
				}
				else
				{
					// This means that the record HAS NOT been found
					System.Windows.Forms.MessageBox.Show("This person has been deleted by another user, your changes could not be saved.","Update Error");
					// Since record has been deleted, inform the framework that we wish
					// to continue, after merely discarding the row since its
					// changes have already happened (Deleted!)
					e.Status = UpdateStatus.SkipCurrentRow;
				}
				dsTempDSR.Dispose();
			}
			// Deletes always set the flag, because a deleted row's current PersonType cannot be
			// read. Other statements set it only for type "B".
			if(e.StatementType!=StatementType.Delete)
			{
				if (e.Row["PersonType"].Equals("B"))
				{
					MainForm.BorrowersChanged=true;
				}
			}
			else
				MainForm.BorrowersChanged=true;
		}

		/// <summary>
		/// Runs the checkbox handler once so the enabled state matches the bound value loaded by
		/// AddNew or Edit.
		/// </summary>
		private void frmPerson_Load(object sender, System.EventArgs e)
		{
			chkResident_CheckedChanged(this,null);
		}
	}
}

/*
 * Binds one EndowmentPolicies row to a company list limited to endowment companies, a policy
 * number box and a currency-formatted value box. The constructor hands its adapter, dataset and
 * table name to DebtBaseForm. The update and delete commands match on ID and on the original
 * LastUpdated, or on both being null, so a row changed elsewhere since it was loaded is left
 * untouched.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

namespace DebtManagerTest
{
	/// <summary>
	/// This dialog edits one EndowmentPolicies row for a case: the endowment company, the policy
	/// number and the policy's value.
	/// </summary>
	public class frmEndowments : DebtBaseForm
	{
		#region Instance Variables
		private System.Windows.Forms.Label lblCompany;
		private DebtManagerTest.InterfaceComponents.CompanyLookup cboCompany;
		private System.Windows.Forms.Label lblPolicyNumber;
		private System.Windows.Forms.TextBox txtPolicyNumber;
		private System.Windows.Forms.Label lblPolicyValue;
		private System.Windows.Forms.TextBox txtPolicyValue;
		private System.Data.OleDb.OleDbDataAdapter daEndowmentPolicies;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand1;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand1;
		private dsEndowmentPolicies dsEndowmentPolicies1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		public frmEndowments()
		{
			InitializeComponent();

			// This must follow InitializeComponent, which creates the adapter and dataset; before
			// that call both fields are still null.
			daMain = daEndowmentPolicies;
			mDs = dsEndowmentPolicies1;
			mTableName = "EndowmentPolicies";

			//Map 3rd Party Controls
			txtPolicyValue.DataBindings.Add(new CurrencyBinding("Text",dsEndowmentPolicies1,"EndowmentPolicies.PolicyValue"));
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblCompany = new System.Windows.Forms.Label();
			this.cboCompany = new DebtManagerTest.InterfaceComponents.CompanyLookup();
			this.lblPolicyNumber = new System.Windows.Forms.Label();
			this.txtPolicyNumber = new System.Windows.Forms.TextBox();
			this.lblPolicyValue = new System.Windows.Forms.Label();
			this.txtPolicyValue = new System.Windows.Forms.TextBox();
			this.dsEndowmentPolicies1 = new dsEndowmentPolicies();
			this.daEndowmentPolicies = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
			this.tabControl1.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dsEndowmentPolicies1)).BeginInit();
			this.SuspendLayout();
			//
			// tabControl1
			//
			this.tabControl1.Size = new System.Drawing.Size(337, 120);
			this.tabControl1.Visible = true;
			//
			// tabGeneral
			//
			this.tabGeneral.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.txtPolicyValue,
				this.lblPolicyValue,
				this.txtPolicyNumber,
				this.lblPolicyNumber,
				this.cboCompany,
				this.lblCompany});
			this.tabGeneral.Size = new System.Drawing.Size(337, 95);
			this.tabGeneral.Visible = true;
			//
			// lblStatus
			//
			this.lblStatus.Location = new System.Drawing.Point(6, 126);
			this.lblStatus.Visible = true;
			//
			// cmdOK
			//
			this.cmdOK.Location = new System.Drawing.Point(175, 129);
			this.cmdOK.Visible = true;
			//
			// cmdCancel
			//
			this.cmdCancel.Location = new System.Drawing.Point(250, 129);
			this.cmdCancel.Visible = true;
			//
			// lblCompany
			//
			this.lblCompany.Location = new System.Drawing.Point(12, 13);
			this.lblCompany.Name = "lblCompany";
			this.lblCompany.Size = new System.Drawing.Size(100, 16);
			this.lblCompany.TabIndex = 0;
			this.lblCompany.Text = "Company";
			this.lblCompany.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// cboCompany
			//
			this.cboCompany.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dsEndowmentPolicies1, "EndowmentPolicies.Company"));
			this.cboCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCompany.Location = new System.Drawing.Point(134, 11);
			this.cboCompany.Name = "cboCompany";
			this.cboCompany.Size = new System.Drawing.Size(180, 21);
			this.cboCompany.TabIndex = 1;
			this.cboCompany.ValidForCreditor = false;
			this.cboCompany.ValidForEmployer = false;
			this.cboCompany.ValidForEndowmentCompany = true;
			this.cboCompany.ValidForEstateAgent = false;
			this.cboCompany.ValidForHousingAssociation = false;
			this.cboCompany.ValidForIndemnityCompany = false;
			this.cboCompany.ValidForInvoiceSource = false;
			this.cboCompany.ValidForSecondCharge = false;
			this.cboCompany.ValidForValuer = false;
			this.cboCompany.zDataBound = true;
			//
			// lblPolicyNumber
			//
			this.lblPolicyNumber.Location = new System.Drawing.Point(12, 37);
			this.lblPolicyNumber.Name = "lblPolicyNumber";
			this.lblPolicyNumber.Size = new System.Drawing.Size(100, 16);
			this.lblPolicyNumber.TabIndex = 2;
			this.lblPolicyNumber.Text = "Policy Number";
			this.lblPolicyNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// txtPolicyNumber
			//
			this.txtPolicyNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dsEndowmentPolicies1, "EndowmentPolicies.PolicyNumber"));
			this.txtPolicyNumber.Location = new System.Drawing.Point(134, 35);
			this.txtPolicyNumber.Name = "txtPolicyNumber";
			this.txtPolicyNumber.Size = new System.Drawing.Size(180, 20);
			this.txtPolicyNumber.TabIndex = 3;
			this.txtPolicyNumber.Text = "";
			//
			// lblPolicyValue
			//
			this.lblPolicyValue.Location = new System.Drawing.Point(12, 61);
			this.lblPolicyValue.Name = "lblPolicyValue";
			this.lblPolicyValue.Size = new System.Drawing.Size(100, 16);
			this.lblPolicyValue.TabIndex = 4;
			this.lblPolicyValue.Text = "Value";
			this.lblPolicyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// txtPolicyValue
			//
			this.txtPolicyValue.Location = new System.Drawing.Point(134, 59);
			this.txtPolicyValue.Name = "txtPolicyValue";
			this.txtPolicyValue.Size = new System.Drawing.Size(113, 20);
			this.txtPolicyValue.TabIndex = 5;
			this.txtPolicyValue.Text = "";
			this.txtPolicyValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			// daEndowmentPolicies
			//
			this.daEndowmentPolicies.DeleteCommand = this.oleDbDeleteCommand1;
			this.daEndowmentPolicies.InsertCommand = this.oleDbInsertCommand1;
			this.daEndowmentPolicies.SelectCommand = this.oleDbSelectCommand1;
			this.daEndowmentPolicies.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
				new System.Data.Common.DataTableMapping("Table", "EndowmentPolicies", new System.Data.Common.DataColumnMapping[] {
					new System.Data.Common.DataColumnMapping("Company", "Company"),
					new System.Data.Common.DataColumnMapping("PolicyNumber", "PolicyNumber"),
					new System.Data.Common.DataColumnMapping("PolicyValue", "PolicyValue"),
					new System.Data.Common.DataColumnMapping("CaseID", "CaseID"),
					new System.Data.Common.DataColumnMapping("Created", "Created"),
					new System.Data.Common.DataColumnMapping("CreateUser", "CreateUser"),
					new System.Data.Common.DataColumnMapping("LastUpdated", "LastUpdated"),
					new System.Data.Common.DataColumnMapping("LastUser", "LastUser"),
					new System.Data.Common.DataColumnMapping("ID", "ID")})});
			this.daEndowmentPolicies.UpdateCommand = this.oleDbUpdateCommand1;
			//
			// oleDbDeleteCommand1
			//
			this.oleDbDeleteCommand1.CommandText = "DELETE FROM EndowmentPolicies WHERE (ID = ?) AND (LastUpdated = ? OR LastUpdated IS NULL AND ? IS NULL)";
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Param3", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			//
			// oleDbInsertCommand1
			//
			this.oleDbInsertCommand1.CommandText = "INSERT INTO EndowmentPolicies(Company, PolicyNumber, PolicyValue, CaseID, Created, CreateUser, LastUpdated, LastUser) VALUES (?, ?, ?, ?, ?, ?, ?, ?)";
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Company", System.Data.OleDb.OleDbType.VarWChar, 10, "Company"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("PolicyNumber", System.Data.OleDb.OleDbType.VarWChar, 50, "PolicyNumber"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("PolicyValue", System.Data.OleDb.OleDbType.Currency, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(19)), ((System.Byte)(0)), "PolicyValue", System.Data.DataRowVersion.Current, null));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CaseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "CaseID", System.Data.DataRowVersion.Current, null));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.DBDate, 0, "Created"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
			//
			// oleDbSelectCommand1
			//
			this.oleDbSelectCommand1.CommandText = "SELECT Company, PolicyNumber, PolicyValue, CaseID, Created, CreateUser, LastUpdated, LastUser, ID FROM EndowmentPolicies WHERE (ID = ?)";
			this.oleDbSelectCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Current, null));
			//
			// oleDbUpdateCommand1
			//
			this.oleDbUpdateCommand1.CommandText = "UPDATE EndowmentPolicies SET Company = ?, PolicyNumber = ?, PolicyValue = ?, CaseID = ?, Created = ?, CreateUser = ?, LastUpdated = ?, LastUser = ? WHERE (ID = ?) AND (LastUpdated = ? OR LastUpdated IS NULL AND ? IS NULL)";
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Company", System.Data.OleDb.OleDbType.VarWChar, 10, "Company"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("PolicyNumber", System.Data.OleDb.OleDbType.VarWChar, 50, "PolicyNumber"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("PolicyValue", System.Data.OleDb.OleDbType.Currency, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(19)), ((System.Byte)(0)), "PolicyValue", System.Data.DataRowVersion.Current, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CaseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "CaseID", System.Data.DataRowVersion.Current, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.DBDate, 0, "Created"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Param57", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			//
			// dsEndowmentPolicies1
			//
			this.dsEndowmentPolicies1.DataSetName = "dsEndowmentPolicies";
			this.dsEndowmentPolicies1.Locale = new System.Globalization.CultureInfo("en-GB");
			this.dsEndowmentPolicies1.Namespace = "http://www.tempuri.org/dsEndowmentPolicies.xsd";
			//
			// frmEndowments
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(337, 162);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.tabControl1,
				this.lblStatus,
				this.cmdOK,
				this.cmdCancel});
			this.Name = "frmEndowments";
			this.Text = "Endowment Policy Details";
			this.tabControl1.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dsEndowmentPolicies1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}

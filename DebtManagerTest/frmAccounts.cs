/*
 * Edits one LoanAccounts row through a form based on DebtBaseForm. The constructor hands the base
 * form the adapter, the DataSet and the table name, then binds the date pickers and the amount
 * box. The adapter selects one row by ID. It updates or deletes only where ID and the original
 * LastUpdated still match the database, so a row changed elsewhere since loading is not written,
 * and the adapter reports that as a DBConcurrencyException.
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
	/// This dialog edits one LoanAccounts row for a case: the account type, its start and
	/// maturity dates and the amount advanced, as MainForm lists them on the Account tab.
	/// </summary>
	public class frmAccounts : DebtBaseForm
	{
		#region Instance Variables
		private System.Windows.Forms.Label lblAccountType;
		private LookupCombo cboAccountType;
		private System.Windows.Forms.Label lblStartDate;
		private System.Windows.Forms.DateTimePicker dtpStartDate;
		private System.Windows.Forms.Label lblMaturityDate;
		private System.Windows.Forms.DateTimePicker dtpMaturityDate;
		private System.Windows.Forms.Label lblAmountAdvanced;
		private System.Windows.Forms.TextBox txtAmountAdvanced;
		private System.Data.OleDb.OleDbDataAdapter daLoanAccounts;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand1;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand1;
		private System.Data.DataSet dsLoanAccounts1;
		private System.Data.DataTable dtLoanAccounts;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataColumn dataColumn7;
		private System.Data.DataColumn dataColumn8;
		private System.Data.DataColumn dataColumn9;
		private System.Data.DataColumn dataColumn10;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		public frmAccounts()
		{
			InitializeComponent();

			// The base form loads and saves through these three. mTableName must match the
			// adapter's mapping of "Table" to "LoanAccounts".
			daMain = daLoanAccounts;
			mDs = dsLoanAccounts1;
			mTableName = "LoanAccounts";

			//Map 3rd Party Controls
			dtpStartDate.DataBindings.Add(new DTPBinding("Checked",dsLoanAccounts1,"LoanAccounts.StartDate"));
			dtpMaturityDate.DataBindings.Add(new DTPBinding("Checked",dsLoanAccounts1,"LoanAccounts.MaturityDate"));
			txtAmountAdvanced.DataBindings.Add(new CurrencyBinding("Text",dsLoanAccounts1,"LoanAccounts.AmountAdvanced"));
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
			this.lblAccountType = new System.Windows.Forms.Label();
			this.cboAccountType = new DebtManagerTest.LookupComboObjects.LookupCombo();
			this.dsLoanAccounts1 = new System.Data.DataSet();
			this.dtLoanAccounts = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataColumn7 = new System.Data.DataColumn();
			this.dataColumn8 = new System.Data.DataColumn();
			this.dataColumn9 = new System.Data.DataColumn();
			this.dataColumn10 = new System.Data.DataColumn();
			this.lblStartDate = new System.Windows.Forms.Label();
			this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
			this.lblMaturityDate = new System.Windows.Forms.Label();
			this.dtpMaturityDate = new System.Windows.Forms.DateTimePicker();
			this.lblAmountAdvanced = new System.Windows.Forms.Label();
			this.txtAmountAdvanced = new System.Windows.Forms.TextBox();
			this.daLoanAccounts = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
			this.tabControl1.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			this.SuspendLayout();
			//
			// tabGeneral
			//
			this.tabGeneral.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.txtAmountAdvanced,
																					this.lblAmountAdvanced,
																					this.dtpMaturityDate,
																					this.lblMaturityDate,
																					this.dtpStartDate,
																					this.lblStartDate,
																					this.cboAccountType,
																					this.lblAccountType});
			//
			// dsLoanAccounts1
			//
			this.dsLoanAccounts1.DataSetName = "dsLoanAccounts";
			this.dsLoanAccounts1.Locale = new System.Globalization.CultureInfo("en-GB");
			this.dsLoanAccounts1.Tables.AddRange(new System.Data.DataTable[] {
																				this.dtLoanAccounts});
			//
			// dtLoanAccounts
			//
			this.dtLoanAccounts.Columns.AddRange(new System.Data.DataColumn[] {
																				this.dataColumn1,
																				this.dataColumn2,
																				this.dataColumn3,
																				this.dataColumn4,
																				this.dataColumn5,
																				this.dataColumn6,
																				this.dataColumn7,
																				this.dataColumn8,
																				this.dataColumn9,
																				this.dataColumn10});
			this.dtLoanAccounts.TableName = "LoanAccounts";
			//
			// dataColumn1
			//
			this.dataColumn1.ColumnName = "ID";
			this.dataColumn1.DataType = typeof(int);
			//
			// dataColumn2
			//
			this.dataColumn2.ColumnName = "CaseID";
			this.dataColumn2.DataType = typeof(int);
			//
			// dataColumn3
			//
			this.dataColumn3.ColumnName = "AccountType";
			this.dataColumn3.DataType = typeof(int);
			//
			// dataColumn4
			//
			this.dataColumn4.ColumnName = "StartDate";
			this.dataColumn4.DataType = typeof(System.DateTime);
			//
			// dataColumn5
			//
			this.dataColumn5.ColumnName = "MaturityDate";
			this.dataColumn5.DataType = typeof(System.DateTime);
			//
			// dataColumn6
			//
			this.dataColumn6.ColumnName = "AmountAdvanced";
			this.dataColumn6.DataType = typeof(decimal);
			//
			// dataColumn7
			//
			this.dataColumn7.ColumnName = "Created";
			this.dataColumn7.DataType = typeof(System.DateTime);
			//
			// dataColumn8
			//
			this.dataColumn8.ColumnName = "CreateUser";
			//
			// dataColumn9
			//
			this.dataColumn9.ColumnName = "LastUpdated";
			this.dataColumn9.DataType = typeof(System.DateTime);
			//
			// dataColumn10
			//
			this.dataColumn10.ColumnName = "LastUser";
			//
			// lblAccountType
			//
			this.lblAccountType.Location = new System.Drawing.Point(12, 13);
			this.lblAccountType.Name = "lblAccountType";
			this.lblAccountType.Size = new System.Drawing.Size(100, 16);
			this.lblAccountType.TabIndex = 0;
			this.lblAccountType.Text = "Account Type";
			this.lblAccountType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// cboAccountType
			//
			this.cboAccountType.AllowUpdates = true;
			this.cboAccountType.ComboValue = null;
			this.cboAccountType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dsLoanAccounts1, "LoanAccounts.AccountType"));
			this.cboAccountType.DataBound = true;
			this.cboAccountType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboAccountType.ExtraRefreshes = true;
			this.cboAccountType.Location = new System.Drawing.Point(134, 10);
			this.cboAccountType.LookupID = "AccountType";
			this.cboAccountType.Name = "cboAccountType";
			this.cboAccountType.Nullable = true;
			this.cboAccountType.Size = new System.Drawing.Size(170, 21);
			this.cboAccountType.TabIndex = 1;
			//
			// lblStartDate
			//
			this.lblStartDate.Location = new System.Drawing.Point(12, 41);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.Size = new System.Drawing.Size(100, 16);
			this.lblStartDate.TabIndex = 2;
			this.lblStartDate.Text = "Start Date";
			this.lblStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// dtpStartDate
			//
			this.dtpStartDate.Checked = false;
			this.dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpStartDate.Location = new System.Drawing.Point(134, 38);
			this.dtpStartDate.Name = "dtpStartDate";
			this.dtpStartDate.ShowCheckBox = true;
			this.dtpStartDate.Size = new System.Drawing.Size(131, 20);
			this.dtpStartDate.TabIndex = 3;
			//
			// lblMaturityDate
			//
			this.lblMaturityDate.Location = new System.Drawing.Point(12, 69);
			this.lblMaturityDate.Name = "lblMaturityDate";
			this.lblMaturityDate.Size = new System.Drawing.Size(100, 16);
			this.lblMaturityDate.TabIndex = 4;
			this.lblMaturityDate.Text = "Maturity Date";
			this.lblMaturityDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// dtpMaturityDate
			//
			this.dtpMaturityDate.Checked = false;
			this.dtpMaturityDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpMaturityDate.Location = new System.Drawing.Point(134, 66);
			this.dtpMaturityDate.Name = "dtpMaturityDate";
			this.dtpMaturityDate.ShowCheckBox = true;
			this.dtpMaturityDate.Size = new System.Drawing.Size(131, 20);
			this.dtpMaturityDate.TabIndex = 5;
			//
			// lblAmountAdvanced
			//
			this.lblAmountAdvanced.Location = new System.Drawing.Point(12, 97);
			this.lblAmountAdvanced.Name = "lblAmountAdvanced";
			this.lblAmountAdvanced.Size = new System.Drawing.Size(100, 16);
			this.lblAmountAdvanced.TabIndex = 6;
			this.lblAmountAdvanced.Text = "Amount Advanced";
			this.lblAmountAdvanced.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// txtAmountAdvanced
			//
			this.txtAmountAdvanced.Location = new System.Drawing.Point(134, 94);
			this.txtAmountAdvanced.Name = "txtAmountAdvanced";
			this.txtAmountAdvanced.Size = new System.Drawing.Size(113, 20);
			this.txtAmountAdvanced.TabIndex = 7;
			this.txtAmountAdvanced.Text = "";
			this.txtAmountAdvanced.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			// daLoanAccounts
			//
			this.daLoanAccounts.DeleteCommand = this.oleDbDeleteCommand1;
			this.daLoanAccounts.InsertCommand = this.oleDbInsertCommand1;
			this.daLoanAccounts.SelectCommand = this.oleDbSelectCommand1;
			this.daLoanAccounts.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																									new System.Data.Common.DataTableMapping("Table", "LoanAccounts", new System.Data.Common.DataColumnMapping[] {
																																																					new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																					new System.Data.Common.DataColumnMapping("CaseID", "CaseID"),
																																																					new System.Data.Common.DataColumnMapping("AccountType", "AccountType"),
																																																					new System.Data.Common.DataColumnMapping("StartDate", "StartDate"),
																																																					new System.Data.Common.DataColumnMapping("MaturityDate", "MaturityDate"),
																																																					new System.Data.Common.DataColumnMapping("AmountAdvanced", "AmountAdvanced"),
																																																					new System.Data.Common.DataColumnMapping("Created", "Created"),
																																																					new System.Data.Common.DataColumnMapping("CreateUser", "CreateUser"),
																																																					new System.Data.Common.DataColumnMapping("LastUpdated", "LastUpdated"),
																																																					new System.Data.Common.DataColumnMapping("LastUser", "LastUser")})});
			this.daLoanAccounts.UpdateCommand = this.oleDbUpdateCommand1;
			//
			// oleDbDeleteCommand1
			//
			this.oleDbDeleteCommand1.CommandText = "DELETE FROM LoanAccounts WHERE (ID = ?) AND (LastUpdated = ? OR LastUpdated IS NULL" +
				" AND ? IS NULL)";
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Param3", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			//
			// oleDbInsertCommand1
			//
			this.oleDbInsertCommand1.CommandText = "INSERT INTO LoanAccounts(CaseID, AccountType, StartDate, MaturityDate, AmountAdvan" +
				"ced, Created, CreateUser, LastUpdated, LastUser) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)";
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CaseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "CaseID", System.Data.DataRowVersion.Current, null));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("AccountType", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "AccountType", System.Data.DataRowVersion.Current, null));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("StartDate", System.Data.OleDb.OleDbType.DBDate, 0, "StartDate"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("MaturityDate", System.Data.OleDb.OleDbType.DBDate, 0, "MaturityDate"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("AmountAdvanced", System.Data.OleDb.OleDbType.Currency, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(19)), ((System.Byte)(0)), "AmountAdvanced", System.Data.DataRowVersion.Current, null));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.Date, 0, "Created"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
			//
			// oleDbSelectCommand1
			//
			this.oleDbSelectCommand1.CommandText = "SELECT ID, CaseID, AccountType, StartDate, MaturityDate, AmountAdvanced, Created, " +
				"CreateUser, LastUpdated, LastUser FROM LoanAccounts WHERE (ID = ?)";
			this.oleDbSelectCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Current, null));
			//
			// oleDbUpdateCommand1
			//
			this.oleDbUpdateCommand1.CommandText = "UPDATE LoanAccounts SET CaseID = ?, AccountType = ?, StartDate = ?, MaturityDate = ?, " +
				"AmountAdvanced = ?, Created = ?, CreateUser = ?, LastUpdated = ?, LastUser = ? WHERE (ID = ?) AND " +
				"(LastUpdated = ? OR LastUpdated IS NULL AND ? IS NULL)";
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CaseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "CaseID", System.Data.DataRowVersion.Current, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("AccountType", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "AccountType", System.Data.DataRowVersion.Current, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("StartDate", System.Data.OleDb.OleDbType.DBDate, 0, "StartDate"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("MaturityDate", System.Data.OleDb.OleDbType.DBDate, 0, "MaturityDate"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("AmountAdvanced", System.Data.OleDb.OleDbType.Currency, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(19)), ((System.Byte)(0)), "AmountAdvanced", System.Data.DataRowVersion.Current, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.Date, 0, "Created"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Param12", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			//
			// frmAccounts
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.Name = "frmAccounts";
			this.Text = "Loan Account Details";
			this.tabControl1.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}

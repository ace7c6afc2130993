/*
 * Edits a single investment-account row through a one-table DataSet, handing the adapter, DataSet
 * and table name to the base form, which does the loading and saving. After InitializeComponent
 * has built the DataSet, the constructor adds two bindings the designer does not create: a
 * CurrencyBinding for the balance text and a DTPBinding tying the Closed date to the picker's
 * check box. Unlike the hold-code dialog, no AddNew override fills in defaults.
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
	/// This dialog edits one InvestmentAccounts row for a case: the account number, its balance
	/// and, once closed, the date it closed.
	/// </summary>
	public class frmInvestmentAccounts : DebtBaseForm
	{
		#region Instance Variables
		private System.Windows.Forms.Label lblAccountNumber;
		private System.Windows.Forms.TextBox txtAccountNumber;
		private System.Windows.Forms.Label lblBalance;
		private System.Windows.Forms.TextBox txtBalance;
		private System.Windows.Forms.Label lblClosed;
		private System.Windows.Forms.DateTimePicker dtpClosed;
		/// <summary>
		/// Insert and update bind parameters by position to the ? marks, so their order must follow
		/// the column lists in the SQL. LastUpdated's original value is passed twice so that the
		/// null case is also covered.
		/// </summary>
		private System.Data.OleDb.OleDbDataAdapter daInvestmentAccounts;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand1;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand1;
		private System.Data.DataSet dsInvestmentAccounts1;
		private System.Data.DataTable dtInvestmentAccounts;
		private System.Data.DataColumn colLastUser;
		private System.Data.DataColumn colLastUpdated;
		private System.Data.DataColumn colID;
		private System.Data.DataColumn colCreateUser;
		private System.Data.DataColumn colCreated;
		private System.Data.DataColumn colClosed;
		private System.Data.DataColumn colCaseID;
		/// <summary>
		/// Held as decimal here and sent as an OLE DB Currency parameter on insert and update.
		/// </summary>
		private System.Data.DataColumn colBalance;
		private System.Data.DataColumn colAccountNumber;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		public frmInvestmentAccounts()
		{
			InitializeComponent();

			// The base form loads and saves through these three. mTableName must match the
			// adapter's mapping of "Table" to "InvestmentAccounts".
			daMain = daInvestmentAccounts;
			mDs = dsInvestmentAccounts1;
			mTableName = "InvestmentAccounts";

			//Map 3rd Party Controls
			txtBalance.DataBindings.Add(new CurrencyBinding("Text",dsInvestmentAccounts1,"InvestmentAccounts.Balance"));
			dtpClosed.DataBindings.Add(new DTPBinding("Checked",dsInvestmentAccounts1,"InvestmentAccounts.Closed"));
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
			this.dsInvestmentAccounts1 = new System.Data.DataSet();
			this.dtInvestmentAccounts = new System.Data.DataTable();
			this.colLastUser = new System.Data.DataColumn();
			this.colLastUpdated = new System.Data.DataColumn();
			this.colID = new System.Data.DataColumn();
			this.colCreateUser = new System.Data.DataColumn();
			this.colCreated = new System.Data.DataColumn();
			this.colClosed = new System.Data.DataColumn();
			this.colCaseID = new System.Data.DataColumn();
			this.colBalance = new System.Data.DataColumn();
			this.colAccountNumber = new System.Data.DataColumn();
			this.lblAccountNumber = new System.Windows.Forms.Label();
			this.txtAccountNumber = new System.Windows.Forms.TextBox();
			this.lblBalance = new System.Windows.Forms.Label();
			this.txtBalance = new System.Windows.Forms.TextBox();
			this.lblClosed = new System.Windows.Forms.Label();
			this.dtpClosed = new System.Windows.Forms.DateTimePicker();
			this.daInvestmentAccounts = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
			this.tabControl1.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			this.SuspendLayout();
			//
			// tabControl1
			//
			this.tabControl1.Size = new System.Drawing.Size(337, 105);
			this.tabControl1.Visible = true;
			//
			// tabGeneral
			//
			this.tabGeneral.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.dtpClosed,
																							this.lblClosed,
																							this.txtBalance,
																							this.lblBalance,
																							this.txtAccountNumber,
																							this.lblAccountNumber});
			this.tabGeneral.Size = new System.Drawing.Size(337, 80);
			this.tabGeneral.Visible = true;
			//
			// lblStatus
			//
			this.lblStatus.Location = new System.Drawing.Point(6, 111);
			this.lblStatus.Visible = true;
			//
			// cmdOK
			//
			this.cmdOK.Location = new System.Drawing.Point(175, 114);
			this.cmdOK.Visible = true;
			//
			// cmdCancel
			//
			this.cmdCancel.Location = new System.Drawing.Point(250, 114);
			this.cmdCancel.Visible = true;
			//
			// dsInvestmentAccounts1
			//
			this.dsInvestmentAccounts1.DataSetName = "dsInvestmentAccounts";
			this.dsInvestmentAccounts1.Locale = new System.Globalization.CultureInfo("en-GB");
			this.dsInvestmentAccounts1.Tables.AddRange(new System.Data.DataTable[] {
																							this.dtInvestmentAccounts});
			//
			// dtInvestmentAccounts
			//
			this.dtInvestmentAccounts.Columns.AddRange(new System.Data.DataColumn[] {
																							this.colLastUser,
																							this.colLastUpdated,
																							this.colID,
																							this.colCreateUser,
																							this.colCreated,
																							this.colClosed,
																							this.colCaseID,
																							this.colBalance,
																							this.colAccountNumber});
			this.dtInvestmentAccounts.TableName = "InvestmentAccounts";
			//
			// colLastUser
			//
			this.colLastUser.ColumnName = "LastUser";
			//
			// colLastUpdated
			//
			this.colLastUpdated.ColumnName = "LastUpdated";
			this.colLastUpdated.DataType = typeof(System.DateTime);
			//
			// colID
			//
			this.colID.ColumnName = "ID";
			this.colID.DataType = typeof(int);
			//
			// colCreateUser
			//
			this.colCreateUser.ColumnName = "CreateUser";
			//
			// colCreated
			//
			this.colCreated.ColumnName = "Created";
			this.colCreated.DataType = typeof(System.DateTime);
			//
			// colClosed
			//
			this.colClosed.ColumnName = "Closed";
			this.colClosed.DataType = typeof(System.DateTime);
			//
			// colCaseID
			//
			this.colCaseID.ColumnName = "CaseID";
			this.colCaseID.DataType = typeof(int);
			//
			// colBalance
			//
			this.colBalance.ColumnName = "Balance";
			this.colBalance.DataType = typeof(decimal);
			//
			// colAccountNumber
			//
			this.colAccountNumber.ColumnName = "AccountNumber";
			//
			// lblAccountNumber
			//
			this.lblAccountNumber.Location = new System.Drawing.Point(12, 13);
			this.lblAccountNumber.Name = "lblAccountNumber";
			this.lblAccountNumber.Size = new System.Drawing.Size(100, 16);
			this.lblAccountNumber.TabIndex = 0;
			this.lblAccountNumber.Text = "Account Number";
			this.lblAccountNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// txtAccountNumber
			//
			this.txtAccountNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dsInvestmentAccounts1, "InvestmentAccounts.AccountNumber"));
			this.txtAccountNumber.Location = new System.Drawing.Point(134, 12);
			this.txtAccountNumber.MaxLength = 50;
			this.txtAccountNumber.Name = "txtAccountNumber";
			this.txtAccountNumber.Size = new System.Drawing.Size(190, 20);
			this.txtAccountNumber.TabIndex = 1;
			this.txtAccountNumber.Text = "";
			//
			// lblBalance
			//
			this.lblBalance.Location = new System.Drawing.Point(12, 37);
			this.lblBalance.Name = "lblBalance";
			this.lblBalance.Size = new System.Drawing.Size(100, 16);
			this.lblBalance.TabIndex = 2;
			this.lblBalance.Text = "Balance";
			this.lblBalance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// txtBalance
			//
			this.txtBalance.Location = new System.Drawing.Point(134, 36);
			this.txtBalance.Name = "txtBalance";
			this.txtBalance.Size = new System.Drawing.Size(113, 20);
			this.txtBalance.TabIndex = 3;
			this.txtBalance.Text = "";
			this.txtBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			// lblClosed
			//
			this.lblClosed.Location = new System.Drawing.Point(12, 61);
			this.lblClosed.Name = "lblClosed";
			this.lblClosed.Size = new System.Drawing.Size(100, 16);
			this.lblClosed.TabIndex = 4;
			this.lblClosed.Text = "Closed";
			this.lblClosed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// dtpClosed
			//
			this.dtpClosed.Checked = false;
			this.dtpClosed.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpClosed.Location = new System.Drawing.Point(134, 60);
			this.dtpClosed.Name = "dtpClosed";
			this.dtpClosed.ShowCheckBox = true;
			this.dtpClosed.Size = new System.Drawing.Size(131, 20);
			this.dtpClosed.TabIndex = 5;
			//
			// daInvestmentAccounts
			//
			this.daInvestmentAccounts.DeleteCommand = this.oleDbDeleteCommand1;
			this.daInvestmentAccounts.InsertCommand = this.oleDbInsertCommand1;
			this.daInvestmentAccounts.SelectCommand = this.oleDbSelectCommand1;
			this.daInvestmentAccounts.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																							new System.Data.Common.DataTableMapping("Table", "InvestmentAccounts", new System.Data.Common.DataColumnMapping[] {
																																											new System.Data.Common.DataColumnMapping("LastUser", "LastUser"),
																																											new System.Data.Common.DataColumnMapping("LastUpdated", "LastUpdated"),
																																											new System.Data.Common.DataColumnMapping("ID", "ID"),
																																											new System.Data.Common.DataColumnMapping("CreateUser", "CreateUser"),
																																											new System.Data.Common.DataColumnMapping("Created", "Created"),
																																											new System.Data.Common.DataColumnMapping("Closed", "Closed"),
																																											new System.Data.Common.DataColumnMapping("CaseID", "CaseID"),
																																											new System.Data.Common.DataColumnMapping("Balance", "Balance"),
																																											new System.Data.Common.DataColumnMapping("AccountNumber", "AccountNumber")})});
			this.daInvestmentAccounts.UpdateCommand = this.oleDbUpdateCommand1;
			//
			// oleDbDeleteCommand1
			//
			this.oleDbDeleteCommand1.CommandText = "DELETE FROM InvestmentAccounts WHERE (ID = ?) AND (LastUpdated = ? OR LastUpdate" +
				"d IS NULL AND ? IS NULL)";
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Param3", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			//
			// oleDbInsertCommand1
			//
			this.oleDbInsertCommand1.CommandText = "INSERT INTO InvestmentAccounts(LastUser, LastUpdated, CreateUser, Created, Close" +
				"d, CaseID, Balance, AccountNumber) VALUES (?, ?, ?, ?, ?, ?, ?, ?)";
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.DBDate, 0, "Created"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Closed", System.Data.OleDb.OleDbType.DBDate, 0, "Closed"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CaseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "CaseID", System.Data.DataRowVersion.Current, null));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Balance", System.Data.OleDb.OleDbType.Currency, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(19)), ((System.Byte)(0)), "Balance", System.Data.DataRowVersion.Current, null));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("AccountNumber", System.Data.OleDb.OleDbType.VarWChar, 50, "AccountNumber"));
			//
			// oleDbSelectCommand1
			//
			this.oleDbSelectCommand1.CommandText = "SELECT LastUser, LastUpdated, ID, CreateUser, Created, Closed, CaseID, Balance, " +
				"AccountNumber FROM InvestmentAccounts WHERE (ID = ?)";
			this.oleDbSelectCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Current, null));
			//
			// oleDbUpdateCommand1
			//
			this.oleDbUpdateCommand1.CommandText = "UPDATE InvestmentAccounts SET LastUser = ?, LastUpdated = ?, CreateUser = ?, Cre" +
				"ated = ?, Closed = ?, CaseID = ?, Balance = ?, AccountNumber = ? WHERE (ID = ?) " +
				"AND (LastUpdated = ? OR LastUpdated IS NULL AND ? IS NULL)";
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.DBDate, 0, "Created"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Closed", System.Data.OleDb.OleDbType.DBDate, 0, "Closed"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CaseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "CaseID", System.Data.DataRowVersion.Current, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Balance", System.Data.OleDb.OleDbType.Currency, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(19)), ((System.Byte)(0)), "Balance", System.Data.DataRowVersion.Current, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("AccountNumber", System.Data.OleDb.OleDbType.VarWChar, 50, "AccountNumber"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Param55", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			//
			// frmInvestmentAccounts
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(337, 147);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																							  this.tabControl1,
																							  this.lblStatus,
																							  this.cmdOK,
																							  this.cmdCancel});
			this.Name = "frmInvestmentAccounts";
			this.Text = "Investment Account Details";
			this.tabControl1.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}

/*
 * Edits one Invoices row in a dialog built on DebtBaseForm, binding each control to a column of a
 * one-table DataSet. The constructor hands the adapter, DataSet and table name to the base form.
 * The adapter selects one row by ID. Its update and delete commands match both the original ID and
 * the original LastUpdated, so a row changed elsewhere since it was loaded is not matched. AddNew
 * lets the base add the row and then fills in the invoice date.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

using DebtManagerTest.InterfaceComponents;

namespace DebtManagerTest
{
	/// <summary>
	/// This dialog edits one Invoices row for a case: its date, source company, type, amount and
	/// the date it was paid.
	/// </summary>
	public class frmInvoices : DebtBaseForm
	{
		#region Instance Variables
		private System.Windows.Forms.Label lblInvoiceDate;
		private System.Windows.Forms.DateTimePicker dtpInvoiceDate;
		private System.Windows.Forms.Label lblInvoiceSource;
		private DebtManagerTest.InterfaceComponents.CompanyLookup cboInvoiceSource;
		private System.Windows.Forms.Label lblInvoiceType;
		private System.Windows.Forms.TextBox txtInvoiceType;
		private System.Windows.Forms.Label lblAmount;
		private System.Windows.Forms.TextBox txtAmount;
		private System.Windows.Forms.Label lblDatePaid;
		private System.Windows.Forms.DateTimePicker dtpDatePaid;
		/// <summary>
		/// The OleDb commands use positional ? markers, so each Parameters list must stay in the
		/// same order as its SQL text. The last two LastUpdated parameters both carry the original
		/// value, for the IS NULL test.
		/// </summary>
		private System.Data.OleDb.OleDbDataAdapter daInvoices;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand1;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand1;
		private System.Data.DataSet dsInvoices1;
		private System.Data.DataTable dtInvoices;
		private System.Data.DataColumn colLastUser;
		private System.Data.DataColumn colLastUpdated;
		private System.Data.DataColumn colInvoiceType;
		private System.Data.DataColumn colInvoiceSource;
		private System.Data.DataColumn colInvoiceDate;
		/// <summary>
		/// ID is read by the select but left out of the insert list, while update and delete match
		/// on its original value.
		/// </summary>
		private System.Data.DataColumn colID;
		private System.Data.DataColumn colDatePaid;
		private System.Data.DataColumn colCreateUser;
		private System.Data.DataColumn colCreated;
		private System.Data.DataColumn colCaseID;
		private System.Data.DataColumn colAmount;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		public frmInvoices()
		{
			// This must run first, because it creates the adapter, DataSet and controls that the
			// lines below assign and bind.
			InitializeComponent();

			// The base form loads and saves through these three. mTableName must match the
			// adapter's mapping of "Table" to "Invoices".
			daMain = daInvoices;
			mDs = dsInvoices1;
			mTableName = "Invoices";

			//Map 3rd Party Controls
			dtpInvoiceDate.DataBindings.Add(new DTPBinding("Checked",dsInvoices1,"Invoices.InvoiceDate"));
			// Amount is a decimal column, so it is bound here through CurrencyBinding instead of a
			// plain designer Binding like txtInvoiceType's.
			txtAmount.DataBindings.Add(new CurrencyBinding("Text",dsInvoices1,"Invoices.Amount"));
			// Both pickers bind their Checked property, and the designer starts each one unchecked
			// with its check box shown.
			dtpDatePaid.DataBindings.Add(new DTPBinding("Checked",dsInvoices1,"Invoices.DatePaid"));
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
			this.dsInvoices1 = new System.Data.DataSet();
			this.dtInvoices = new System.Data.DataTable();
			this.colLastUser = new System.Data.DataColumn();
			this.colLastUpdated = new System.Data.DataColumn();
			this.colInvoiceType = new System.Data.DataColumn();
			this.colInvoiceSource = new System.Data.DataColumn();
			this.colInvoiceDate = new System.Data.DataColumn();
			this.colID = new System.Data.DataColumn();
			this.colDatePaid = new System.Data.DataColumn();
			this.colCreateUser = new System.Data.DataColumn();
			this.colCreated = new System.Data.DataColumn();
			this.colCaseID = new System.Data.DataColumn();
			this.colAmount = new System.Data.DataColumn();
			this.lblInvoiceDate = new System.Windows.Forms.Label();
			this.dtpInvoiceDate = new System.Windows.Forms.DateTimePicker();
			this.lblInvoiceSource = new System.Windows.Forms.Label();
			this.cboInvoiceSource = new DebtManagerTest.InterfaceComponents.CompanyLookup();
			this.lblInvoiceType = new System.Windows.Forms.Label();
			this.txtInvoiceType = new System.Windows.Forms.TextBox();
			this.lblAmount = new System.Windows.Forms.Label();
			this.txtAmount = new System.Windows.Forms.TextBox();
			this.lblDatePaid = new System.Windows.Forms.Label();
			this.dtpDatePaid = new System.Windows.Forms.DateTimePicker();
			this.daInvoices = new System.Data.OleDb.OleDbDataAdapter();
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
			this.tabControl1.Size = new System.Drawing.Size(337, 153);
			this.tabControl1.Visible = true;
			//
			// tabGeneral
			//
			this.tabGeneral.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.dtpDatePaid,
																							this.lblDatePaid,
																							this.txtAmount,
																							this.lblAmount,
																							this.txtInvoiceType,
																							this.lblInvoiceType,
																							this.cboInvoiceSource,
																							this.lblInvoiceSource,
																							this.dtpInvoiceDate,
																							this.lblInvoiceDate});
			this.tabGeneral.Size = new System.Drawing.Size(337, 128);
			this.tabGeneral.Visible = true;
			//
			// lblStatus
			//
			this.lblStatus.Location = new System.Drawing.Point(6, 159);
			this.lblStatus.Visible = true;
			//
			// cmdOK
			//
			this.cmdOK.Location = new System.Drawing.Point(175, 162);
			this.cmdOK.Visible = true;
			//
			// cmdCancel
			//
			this.cmdCancel.Location = new System.Drawing.Point(250, 162);
			this.cmdCancel.Visible = true;
			//
			// dsInvoices1
			//
			this.dsInvoices1.DataSetName = "dsInvoices";
			this.dsInvoices1.Locale = new System.Globalization.CultureInfo("en-GB");
			this.dsInvoices1.Tables.AddRange(new System.Data.DataTable[] {
																							this.dtInvoices});
			//
			// dtInvoices
			//
			this.dtInvoices.Columns.AddRange(new System.Data.DataColumn[] {
																							this.colLastUser,
																							this.colLastUpdated,
																							this.colInvoiceType,
																							this.colInvoiceSource,
																							this.colInvoiceDate,
																							this.colID,
																							this.colDatePaid,
																							this.colCreateUser,
																							this.colCreated,
																							this.colCaseID,
																							this.colAmount});
			this.dtInvoices.TableName = "Invoices";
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
			// colInvoiceType
			//
			this.colInvoiceType.ColumnName = "InvoiceType";
			//
			// colInvoiceSource
			//
			this.colInvoiceSource.ColumnName = "InvoiceSource";
			//
			// colInvoiceDate
			//
			this.colInvoiceDate.ColumnName = "InvoiceDate";
			this.colInvoiceDate.DataType = typeof(System.DateTime);
			//
			// colID
			//
			this.colID.ColumnName = "ID";
			this.colID.DataType = typeof(int);
			//
			// colDatePaid
			//
			this.colDatePaid.ColumnName = "DatePaid";
			this.colDatePaid.DataType = typeof(System.DateTime);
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
			// colCaseID
			//
			this.colCaseID.ColumnName = "CaseID";
			this.colCaseID.DataType = typeof(int);
			//
			// colAmount
			//
			this.colAmount.ColumnName = "Amount";
			this.colAmount.DataType = typeof(decimal);
			//
			// lblInvoiceDate
			//
			this.lblInvoiceDate.Location = new System.Drawing.Point(12, 13);
			this.lblInvoiceDate.Name = "lblInvoiceDate";
			this.lblInvoiceDate.Size = new System.Drawing.Size(100, 16);
			this.lblInvoiceDate.TabIndex = 0;
			this.lblInvoiceDate.Text = "Invoice Date";
			this.lblInvoiceDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// dtpInvoiceDate
			//
			this.dtpInvoiceDate.Checked = false;
			this.dtpInvoiceDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpInvoiceDate.Location = new System.Drawing.Point(134, 12);
			this.dtpInvoiceDate.Name = "dtpInvoiceDate";
			this.dtpInvoiceDate.ShowCheckBox = true;
			this.dtpInvoiceDate.Size = new System.Drawing.Size(131, 20);
			this.dtpInvoiceDate.TabIndex = 1;
			//
			// lblInvoiceSource
			//
			this.lblInvoiceSource.Location = new System.Drawing.Point(12, 37);
			this.lblInvoiceSource.Name = "lblInvoiceSource";
			this.lblInvoiceSource.Size = new System.Drawing.Size(100, 16);
			this.lblInvoiceSource.TabIndex = 2;
			this.lblInvoiceSource.Text = "Source";
			this.lblInvoiceSource.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// cboInvoiceSource
			//
			this.cboInvoiceSource.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dsInvoices1, "Invoices.InvoiceSource"));
			this.cboInvoiceSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboInvoiceSource.Location = new System.Drawing.Point(134, 34);
			this.cboInvoiceSource.Name = "cboInvoiceSource";
			this.cboInvoiceSource.Size = new System.Drawing.Size(190, 21);
			this.cboInvoiceSource.TabIndex = 3;
			this.cboInvoiceSource.ValidForCreditor = false;
			this.cboInvoiceSource.ValidForEmployer = false;
			this.cboInvoiceSource.ValidForEndowmentCompany = false;
			this.cboInvoiceSource.ValidForEstateAgent = false;
			this.cboInvoiceSource.ValidForHousingAssociation = false;
			this.cboInvoiceSource.ValidForIndemnityCompany = false;
			this.cboInvoiceSource.ValidForInvoiceSource = true;
			this.cboInvoiceSource.ValidForSecondCharge = false;
			this.cboInvoiceSource.ValidForValuer = false;
			this.cboInvoiceSource.zDataBound = true;
			//
			// lblInvoiceType
			//
			this.lblInvoiceType.Location = new System.Drawing.Point(12, 61);
			this.lblInvoiceType.Name = "lblInvoiceType";
			this.lblInvoiceType.Size = new System.Drawing.Size(100, 16);
			this.lblInvoiceType.TabIndex = 4;
			this.lblInvoiceType.Text = "Type";
			this.lblInvoiceType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// txtInvoiceType
			//
			this.txtInvoiceType.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dsInvoices1, "Invoices.InvoiceType"));
			this.txtInvoiceType.Location = new System.Drawing.Point(134, 60);
			this.txtInvoiceType.MaxLength = 50;
			this.txtInvoiceType.Name = "txtInvoiceType";
			this.txtInvoiceType.Size = new System.Drawing.Size(190, 20);
			this.txtInvoiceType.TabIndex = 5;
			this.txtInvoiceType.Text = "";
			//
			// lblAmount
			//
			this.lblAmount.Location = new System.Drawing.Point(12, 85);
			this.lblAmount.Name = "lblAmount";
			this.lblAmount.Size = new System.Drawing.Size(100, 16);
			this.lblAmount.TabIndex = 6;
			this.lblAmount.Text = "Amount";
			this.lblAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// txtAmount
			//
			this.txtAmount.Location = new System.Drawing.Point(134, 84);
			this.txtAmount.Name = "txtAmount";
			this.txtAmount.Size = new System.Drawing.Size(113, 20);
			this.txtAmount.TabIndex = 7;
			this.txtAmount.Text = "";
			this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			// lblDatePaid
			//
			this.lblDatePaid.Location = new System.Drawing.Point(12, 109);
			this.lblDatePaid.Name = "lblDatePaid";
			this.lblDatePaid.Size = new System.Drawing.Size(100, 16);
			this.lblDatePaid.TabIndex = 8;
			this.lblDatePaid.Text = "Date Paid";
			this.lblDatePaid.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// dtpDatePaid
			//
			this.dtpDatePaid.Checked = false;
			this.dtpDatePaid.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDatePaid.Location = new System.Drawing.Point(134, 108);
			this.dtpDatePaid.Name = "dtpDatePaid";
			this.dtpDatePaid.ShowCheckBox = true;
			this.dtpDatePaid.Size = new System.Drawing.Size(131, 20);
			this.dtpDatePaid.TabIndex = 9;
			//
			// daInvoices
			//
			this.daInvoices.DeleteCommand = this.oleDbDeleteCommand1;
			this.daInvoices.InsertCommand = this.oleDbInsertCommand1;
			this.daInvoices.SelectCommand = this.oleDbSelectCommand1;
			this.daInvoices.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																							new System.Data.Common.DataTableMapping("Table", "Invoices", new System.Data.Common.DataColumnMapping[] {
																																											new System.Data.Common.DataColumnMapping("LastUser", "LastUser"),
																																											new System.Data.Common.DataColumnMapping("LastUpdated", "LastUpdated"),
																																											new System.Data.Common.DataColumnMapping("InvoiceType", "InvoiceType"),
																																											new System.Data.Common.DataColumnMapping("InvoiceSource", "InvoiceSource"),
																																											new System.Data.Common.DataColumnMapping("InvoiceDate", "InvoiceDate"),
																																											new System.Data.Common.DataColumnMapping("ID", "ID"),
																																											new System.Data.Common.DataColumnMapping("DatePaid", "DatePaid"),
																																											new System.Data.Common.DataColumnMapping("CreateUser", "CreateUser"),
																																											new System.Data.Common.DataColumnMapping("Created", "Created"),
																																											new System.Data.Common.DataColumnMapping("CaseID", "CaseID"),
																																											new System.Data.Common.DataColumnMapping("Amount", "Amount")})});
			this.daInvoices.UpdateCommand = this.oleDbUpdateCommand1;
			//
			// oleDbDeleteCommand1
			//
			this.oleDbDeleteCommand1.CommandText = "DELETE FROM Invoices WHERE (ID = ?) AND (LastUpdated = ? OR LastUpdated IS NULL " +
				"AND ? IS NULL)";
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Param3", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			//
			// oleDbInsertCommand1
			//
			this.oleDbInsertCommand1.CommandText = "INSERT INTO Invoices(LastUser, LastUpdated, InvoiceType, InvoiceSource, InvoiceD" +
				"ate, DatePaid, CreateUser, Created, CaseID, Amount) VALUES (?, ?, ?, ?, ?, ?, ?," +
				" ?, ?, ?)";
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("InvoiceType", System.Data.OleDb.OleDbType.VarWChar, 50, "InvoiceType"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("InvoiceSource", System.Data.OleDb.OleDbType.VarWChar, 10, "InvoiceSource"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("InvoiceDate", System.Data.OleDb.OleDbType.DBDate, 0, "InvoiceDate"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("DatePaid", System.Data.OleDb.OleDbType.DBDate, 0, "DatePaid"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.DBDate, 0, "Created"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CaseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "CaseID", System.Data.DataRowVersion.Current, null));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Amount", System.Data.OleDb.OleDbType.Currency, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(19)), ((System.Byte)(0)), "Amount", System.Data.DataRowVersion.Current, null));
			//
			// oleDbSelectCommand1
			//
			this.oleDbSelectCommand1.CommandText = "SELECT LastUser, LastUpdated, InvoiceType, InvoiceSource, InvoiceDate, ID, DateP" +
				"aid, CreateUser, Created, CaseID, Amount FROM Invoices WHERE (ID = ?)";
			this.oleDbSelectCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Current, null));
			//
			// oleDbUpdateCommand1
			//
			this.oleDbUpdateCommand1.CommandText = "UPDATE Invoices SET LastUser = ?, LastUpdated = ?, InvoiceType = ?, InvoiceSourc" +
				"e = ?, InvoiceDate = ?, DatePaid = ?, CreateUser = ?, Created = ?, CaseID = ?, A" +
				"mount = ? WHERE (ID = ?) AND (LastUpdated = ? OR LastUpdated IS NULL AND ? IS NU" +
				"LL)";
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("InvoiceType", System.Data.OleDb.OleDbType.VarWChar, 50, "InvoiceType"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("InvoiceSource", System.Data.OleDb.OleDbType.VarWChar, 10, "InvoiceSource"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("InvoiceDate", System.Data.OleDb.OleDbType.DBDate, 0, "InvoiceDate"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("DatePaid", System.Data.OleDb.OleDbType.DBDate, 0, "DatePaid"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.DBDate, 0, "Created"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CaseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "CaseID", System.Data.DataRowVersion.Current, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Amount", System.Data.OleDb.OleDbType.Currency, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(19)), ((System.Byte)(0)), "Amount", System.Data.DataRowVersion.Current, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Param61", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			//
			// frmInvoices
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(337, 195);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																							  this.tabControl1,
																							  this.lblStatus,
																							  this.cmdOK,
																							  this.cmdCancel});
			this.Name = "frmInvoices";
			this.Text = "Invoice Details";
			this.tabControl1.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Rows[0] assumes the table holds a row after the base call; an empty table here would
		/// throw.
		/// </summary>
		public override void AddNew(int CaseID)
		{
			base.AddNew (CaseID);
			// A new invoice is dated today; unticking the date leaves it unspecified.
			dsInvoices1.Tables["Invoices"].Rows[0]["InvoiceDate"] = System.DateTime.Today;
		}
	}
}

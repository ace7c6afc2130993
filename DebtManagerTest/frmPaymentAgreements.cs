/*
 * Dialog form that edits one PaymentAgreements row together with its PaymentAgreementPayments
 * rows, both held in one typed DataSet. Edit loads the agreement through the base class and then
 * fills its payments. The Load handler binds the payments grid through the DataSet relation, so it
 * shows only the current agreement's payments. On OK, the base handler runs first and the
 * RowUpdated handler copies the identity of a newly inserted agreement into its row. After that,
 * the payment rows are stamped with audit values and written with the second adapter. Both
 * adapters share one connection.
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
	/// This dialog edits one PaymentAgreements row for a case and, on its Payments page, the
	/// agreement's payments (PaymentAgreementPayments).
	/// </summary>
	public class frmPaymentAgreements : DebtBaseForm
	{
		#region Instance Variables
		private System.Windows.Forms.Label lblEffectiveDate;
		private System.Windows.Forms.DateTimePicker dtpEffectiveDate;
		private System.Windows.Forms.Label lblAmountToPay;
		private System.Windows.Forms.TextBox txtAmountToPay;
		private System.Windows.Forms.Label lblIncludingRegularPayment;
		private System.Windows.Forms.CheckBox chkIncludingRegularPayment;
		private System.Windows.Forms.Label lblAgreementBreached;
		private System.Windows.Forms.CheckBox chkAgreementBreached;
		private System.Windows.Forms.Label lblComments;
		private System.Windows.Forms.TextBox txtComments;
		private Crownwood.Magic.Controls.TabPage tabPayments;
		private System.Windows.Forms.DataGrid grdPayments;
		private System.Windows.Forms.DataGridTableStyle grdPaymentsStyle;
		private System.Windows.Forms.DataGridTextBoxColumn colDate;
		private System.Windows.Forms.DataGridTextBoxColumn colAmount;
		private System.Windows.Forms.DataGridBoolColumn colPaymentMade;
		/// <summary>
		/// Selects payments by PaymentAgreementID in date order. Its update and delete commands use
		/// the same ID and LastUpdated match as the agreement adapter.
		/// </summary>
		private System.Data.OleDb.OleDbDataAdapter daPaymentAgreementPayments;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand2;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand2;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand2;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand2;
		/// <summary>
		/// Main adapter; its RowUpdated event fetches the identity of each row it inserts.
		/// </summary>
		private System.Data.OleDb.OleDbDataAdapter daPaymentAgreements;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand1;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand1;
		/// <summary>
		/// Holds both tables. The grid and the save code reach the payments through the relation
		/// named PaymentAgreementsPaymentAgreementPayments.
		/// </summary>
		private dsPaymentAgreements dsPaymentAgreements1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		public frmPaymentAgreements()
		{
			InitializeComponent();

			daMain = daPaymentAgreements;
			mDs = dsPaymentAgreements1;
			mTableName = "PaymentAgreements";

			//Map 3rd Party Controls
			txtAmountToPay.DataBindings.Add(new CurrencyBinding("Text",dsPaymentAgreements1,"PaymentAgreements.AmountToPay"));

			// The payments page shares the form's currency managers, so its grid follows the
			// agreement row.
			tabPayments.BindingContext = this.BindingContext;
			// All four payment commands take the connection of daMain's select command, so both
			// tables go through one connection. This step must come after daMain has been assigned
			// above.
			daPaymentAgreementPayments.SelectCommand.Connection = daMain.SelectCommand.Connection;
			daPaymentAgreementPayments.UpdateCommand.Connection = daMain.SelectCommand.Connection;
			daPaymentAgreementPayments.InsertCommand.Connection = daMain.SelectCommand.Connection;
			daPaymentAgreementPayments.DeleteCommand.Connection = daMain.SelectCommand.Connection;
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
			this.lblEffectiveDate = new System.Windows.Forms.Label();
			this.dtpEffectiveDate = new System.Windows.Forms.DateTimePicker();
			this.lblAmountToPay = new System.Windows.Forms.Label();
			this.txtAmountToPay = new System.Windows.Forms.TextBox();
			this.lblIncludingRegularPayment = new System.Windows.Forms.Label();
			this.chkIncludingRegularPayment = new System.Windows.Forms.CheckBox();
			this.lblAgreementBreached = new System.Windows.Forms.Label();
			this.chkAgreementBreached = new System.Windows.Forms.CheckBox();
			this.lblComments = new System.Windows.Forms.Label();
			this.txtComments = new System.Windows.Forms.TextBox();
			this.dsPaymentAgreements1 = new dsPaymentAgreements();
			this.tabPayments = new Crownwood.Magic.Controls.TabPage();
			this.grdPayments = new System.Windows.Forms.DataGrid();
			this.grdPaymentsStyle = new System.Windows.Forms.DataGridTableStyle();
			this.colDate = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colAmount = new System.Windows.Forms.DataGridTextBoxColumn();
			this.colPaymentMade = new System.Windows.Forms.DataGridBoolColumn();
			this.daPaymentAgreementPayments = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand2 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand2 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand2 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand2 = new System.Data.OleDb.OleDbCommand();
			this.daPaymentAgreements = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
			this.tabControl1.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			this.tabPayments.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdPayments)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsPaymentAgreements1)).BeginInit();
			this.SuspendLayout();
			//
			// tabControl1
			//
			this.tabControl1.Size = new System.Drawing.Size(337, 212);
			this.tabControl1.Controls.Add(this.tabPayments);
			this.tabControl1.TabPages.AddRange(new Crownwood.Magic.Controls.TabPage[] {
				this.tabPayments});
			this.tabControl1.Visible = true;
			//
			// tabGeneral
			//
			this.tabGeneral.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.txtComments,
				this.lblComments,
				this.chkAgreementBreached,
				this.lblAgreementBreached,
				this.chkIncludingRegularPayment,
				this.lblIncludingRegularPayment,
				this.txtAmountToPay,
				this.lblAmountToPay,
				this.dtpEffectiveDate,
				this.lblEffectiveDate});
			this.tabGeneral.Size = new System.Drawing.Size(337, 187);
			this.tabGeneral.Visible = true;
			//
			// lblStatus
			//
			this.lblStatus.Location = new System.Drawing.Point(6, 218);
			this.lblStatus.Visible = true;
			//
			// cmdOK
			//
			this.cmdOK.Location = new System.Drawing.Point(175, 221);
			this.cmdOK.Visible = true;
			//
			// cmdCancel
			//
			this.cmdCancel.Location = new System.Drawing.Point(250, 221);
			this.cmdCancel.Visible = true;
			//
			// lblEffectiveDate
			//
			this.lblEffectiveDate.Location = new System.Drawing.Point(12, 13);
			this.lblEffectiveDate.Name = "lblEffectiveDate";
			this.lblEffectiveDate.Size = new System.Drawing.Size(100, 16);
			this.lblEffectiveDate.TabIndex = 0;
			this.lblEffectiveDate.Text = "Effective Date";
			this.lblEffectiveDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// dtpEffectiveDate
			//
			this.dtpEffectiveDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dsPaymentAgreements1, "PaymentAgreements.EffectiveDate"));
			this.dtpEffectiveDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpEffectiveDate.Location = new System.Drawing.Point(134, 11);
			this.dtpEffectiveDate.Name = "dtpEffectiveDate";
			this.dtpEffectiveDate.Size = new System.Drawing.Size(131, 20);
			this.dtpEffectiveDate.TabIndex = 1;
			//
			// lblAmountToPay
			//
			this.lblAmountToPay.Location = new System.Drawing.Point(12, 37);
			this.lblAmountToPay.Name = "lblAmountToPay";
			this.lblAmountToPay.Size = new System.Drawing.Size(100, 16);
			this.lblAmountToPay.TabIndex = 2;
			this.lblAmountToPay.Text = "Amount To Pay";
			this.lblAmountToPay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// txtAmountToPay
			//
			this.txtAmountToPay.Location = new System.Drawing.Point(134, 35);
			this.txtAmountToPay.Name = "txtAmountToPay";
			this.txtAmountToPay.Size = new System.Drawing.Size(113, 20);
			this.txtAmountToPay.TabIndex = 3;
			this.txtAmountToPay.Text = "";
			this.txtAmountToPay.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			// lblIncludingRegularPayment
			//
			this.lblIncludingRegularPayment.Location = new System.Drawing.Point(12, 61);
			this.lblIncludingRegularPayment.Name = "lblIncludingRegularPayment";
			this.lblIncludingRegularPayment.Size = new System.Drawing.Size(100, 16);
			this.lblIncludingRegularPayment.TabIndex = 4;
			this.lblIncludingRegularPayment.Text = "Incl. Regular Payment";
			this.lblIncludingRegularPayment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// chkIncludingRegularPayment
			//
			this.chkIncludingRegularPayment.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dsPaymentAgreements1, "PaymentAgreements.IncludingRegularPayment"));
			this.chkIncludingRegularPayment.Location = new System.Drawing.Point(134, 59);
			this.chkIncludingRegularPayment.Name = "chkIncludingRegularPayment";
			this.chkIncludingRegularPayment.Size = new System.Drawing.Size(16, 20);
			this.chkIncludingRegularPayment.TabIndex = 5;
			//
			// lblAgreementBreached
			//
			this.lblAgreementBreached.Location = new System.Drawing.Point(12, 85);
			this.lblAgreementBreached.Name = "lblAgreementBreached";
			this.lblAgreementBreached.Size = new System.Drawing.Size(100, 16);
			this.lblAgreementBreached.TabIndex = 6;
			this.lblAgreementBreached.Text = "Agreement Breached";
			this.lblAgreementBreached.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// chkAgreementBreached
			//
			this.chkAgreementBreached.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dsPaymentAgreements1, "PaymentAgreements.AgreementBreached"));
			this.chkAgreementBreached.Location = new System.Drawing.Point(134, 83);
			this.chkAgreementBreached.Name = "chkAgreementBreached";
			this.chkAgreementBreached.Size = new System.Drawing.Size(16, 20);
			this.chkAgreementBreached.TabIndex = 7;
			//
			// lblComments
			//
			this.lblComments.Location = new System.Drawing.Point(12, 109);
			this.lblComments.Name = "lblComments";
			this.lblComments.Size = new System.Drawing.Size(100, 16);
			this.lblComments.TabIndex = 8;
			this.lblComments.Text = "Comments";
			this.lblComments.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// txtComments
			//
			this.txtComments.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dsPaymentAgreements1, "PaymentAgreements.Comments"));
			this.txtComments.Multiline = true;
			this.txtComments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtComments.Location = new System.Drawing.Point(134, 107);
			this.txtComments.Name = "txtComments";
			this.txtComments.Size = new System.Drawing.Size(180, 60);
			this.txtComments.TabIndex = 9;
			this.txtComments.Text = "";
			//
			// tabPayments
			//
			this.tabPayments.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.grdPayments});
			this.tabPayments.Location = new System.Drawing.Point(0, 25);
			this.tabPayments.Name = "tabPayments";
			this.tabPayments.Selected = false;
			this.tabPayments.Size = new System.Drawing.Size(337, 187);
			this.tabPayments.TabIndex = 4;
			this.tabPayments.Title = "Payments";
			//
			// grdPayments
			//
			this.grdPayments.CaptionVisible = false;
			this.grdPayments.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdPayments.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.grdPayments.Name = "grdPayments";
			this.grdPayments.Size = new System.Drawing.Size(337, 187);
			this.grdPayments.TabIndex = 0;
			this.grdPayments.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
				this.grdPaymentsStyle});
			//
			// grdPaymentsStyle
			//
			this.grdPaymentsStyle.DataGrid = this.grdPayments;
			this.grdPaymentsStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
				this.colDate,
				this.colAmount,
				this.colPaymentMade});
			this.grdPaymentsStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.grdPaymentsStyle.MappingName = "PaymentAgreementPayments";
			//
			// colDate
			//
			this.colDate.Format = "d";
			this.colDate.HeaderText = "Date";
			this.colDate.MappingName = "Date";
			this.colDate.Width = 110;
			//
			// colAmount
			//
			this.colAmount.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
			this.colAmount.Format = "c";
			this.colAmount.HeaderText = "Amount";
			this.colAmount.MappingName = "Amount";
			this.colAmount.Width = 110;
			//
			// colPaymentMade
			//
			this.colPaymentMade.AllowNull = false;
			this.colPaymentMade.HeaderText = "Paid";
			this.colPaymentMade.MappingName = "PaymentMade";
			this.colPaymentMade.Width = 60;
			//
			// daPaymentAgreementPayments
			//
			this.daPaymentAgreementPayments.DeleteCommand = this.oleDbDeleteCommand2;
			this.daPaymentAgreementPayments.InsertCommand = this.oleDbInsertCommand2;
			this.daPaymentAgreementPayments.SelectCommand = this.oleDbSelectCommand2;
			this.daPaymentAgreementPayments.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
				new System.Data.Common.DataTableMapping("Table", "PaymentAgreementPayments", new System.Data.Common.DataColumnMapping[] {
					new System.Data.Common.DataColumnMapping("Date", "Date"),
					new System.Data.Common.DataColumnMapping("Amount", "Amount"),
					new System.Data.Common.DataColumnMapping("PaymentMade", "PaymentMade"),
					new System.Data.Common.DataColumnMapping("PaymentAgreementID", "PaymentAgreementID"),
					new System.Data.Common.DataColumnMapping("Created", "Created"),
					new System.Data.Common.DataColumnMapping("CreateUser", "CreateUser"),
					new System.Data.Common.DataColumnMapping("LastUpdated", "LastUpdated"),
					new System.Data.Common.DataColumnMapping("LastUser", "LastUser"),
					new System.Data.Common.DataColumnMapping("ID", "ID")})});
			this.daPaymentAgreementPayments.UpdateCommand = this.oleDbUpdateCommand2;
			//
			// oleDbDeleteCommand2
			//
			this.oleDbDeleteCommand2.CommandText = "DELETE FROM PaymentAgreementPayments WHERE (ID = ?) AND (LastUpdated = ? OR LastUpdated IS NULL AND ? IS NULL)";
			this.oleDbDeleteCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Param3", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			//
			// oleDbInsertCommand2
			//
			this.oleDbInsertCommand2.CommandText = "INSERT INTO PaymentAgreementPayments([Date], Amount, PaymentMade, PaymentAgreementID, Created, CreateUser, LastUpdated, LastUser) VALUES (?, ?, ?, ?, ?, ?, ?, ?)";
			this.oleDbInsertCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Date", System.Data.OleDb.OleDbType.DBDate, 0, "Date"));
			this.oleDbInsertCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Amount", System.Data.OleDb.OleDbType.Currency, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(19)), ((System.Byte)(0)), "Amount", System.Data.DataRowVersion.Current, null));
			this.oleDbInsertCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("PaymentMade", System.Data.OleDb.OleDbType.Boolean, 2, "PaymentMade"));
			this.oleDbInsertCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("PaymentAgreementID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "PaymentAgreementID", System.Data.DataRowVersion.Current, null));
			this.oleDbInsertCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.DBDate, 0, "Created"));
			this.oleDbInsertCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
			this.oleDbInsertCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
			this.oleDbInsertCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
			//
			// oleDbSelectCommand2
			//
			this.oleDbSelectCommand2.CommandText = "SELECT [Date], Amount, PaymentMade, PaymentAgreementID, Created, CreateUser, LastUpdated, LastUser, ID FROM PaymentAgreementPayments WHERE (PaymentAgreementID = ?) ORDER BY [Date]";
			this.oleDbSelectCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("PaymentAgreementID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "PaymentAgreementID", System.Data.DataRowVersion.Current, null));
			//
			// oleDbUpdateCommand2
			//
			this.oleDbUpdateCommand2.CommandText = "UPDATE PaymentAgreementPayments SET [Date] = ?, Amount = ?, PaymentMade = ?, PaymentAgreementID = ?, Created = ?, CreateUser = ?, LastUpdated = ?, LastUser = ? WHERE (ID = ?) AND (LastUpdated = ? OR LastUpdated IS NULL AND ? IS NULL)";
			this.oleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Date", System.Data.OleDb.OleDbType.DBDate, 0, "Date"));
			this.oleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Amount", System.Data.OleDb.OleDbType.Currency, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(19)), ((System.Byte)(0)), "Amount", System.Data.DataRowVersion.Current, null));
			this.oleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("PaymentMade", System.Data.OleDb.OleDbType.Boolean, 2, "PaymentMade"));
			this.oleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("PaymentAgreementID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "PaymentAgreementID", System.Data.DataRowVersion.Current, null));
			this.oleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.DBDate, 0, "Created"));
			this.oleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
			this.oleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
			this.oleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
			this.oleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Param57", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			//
			// daPaymentAgreements
			//
			this.daPaymentAgreements.DeleteCommand = this.oleDbDeleteCommand1;
			this.daPaymentAgreements.InsertCommand = this.oleDbInsertCommand1;
			this.daPaymentAgreements.SelectCommand = this.oleDbSelectCommand1;
			this.daPaymentAgreements.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
				new System.Data.Common.DataTableMapping("Table", "PaymentAgreements", new System.Data.Common.DataColumnMapping[] {
					new System.Data.Common.DataColumnMapping("EffectiveDate", "EffectiveDate"),
					new System.Data.Common.DataColumnMapping("AmountToPay", "AmountToPay"),
					new System.Data.Common.DataColumnMapping("IncludingRegularPayment", "IncludingRegularPayment"),
					new System.Data.Common.DataColumnMapping("AgreementBreached", "AgreementBreached"),
					new System.Data.Common.DataColumnMapping("Comments", "Comments"),
					new System.Data.Common.DataColumnMapping("CaseID", "CaseID"),
					new System.Data.Common.DataColumnMapping("Created", "Created"),
					new System.Data.Common.DataColumnMapping("CreateUser", "CreateUser"),
					new System.Data.Common.DataColumnMapping("LastUpdated", "LastUpdated"),
					new System.Data.Common.DataColumnMapping("LastUser", "LastUser"),
					new System.Data.Common.DataColumnMapping("ID", "ID")})});
			this.daPaymentAgreements.UpdateCommand = this.oleDbUpdateCommand1;
			this.daPaymentAgreements.RowUpdated += new System.Data.OleDb.OleDbRowUpdatedEventHandler(this.daPaymentAgreements_RowUpdated);
			//
			// oleDbDeleteCommand1
			//
			this.oleDbDeleteCommand1.CommandText = "DELETE FROM PaymentAgreements WHERE (ID = ?) AND (LastUpdated = ? OR LastUpdated IS NULL AND ? IS NULL)";
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Param3", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			//
			// oleDbInsertCommand1
			//
			this.oleDbInsertCommand1.CommandText = "INSERT INTO PaymentAgreements(EffectiveDate, AmountToPay, IncludingRegularPayment, AgreementBreached, Comments, CaseID, Created, CreateUser, LastUpdated, LastUser) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("EffectiveDate", System.Data.OleDb.OleDbType.DBDate, 0, "EffectiveDate"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("AmountToPay", System.Data.OleDb.OleDbType.Currency, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(19)), ((System.Byte)(0)), "AmountToPay", System.Data.DataRowVersion.Current, null));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("IncludingRegularPayment", System.Data.OleDb.OleDbType.Boolean, 2, "IncludingRegularPayment"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("AgreementBreached", System.Data.OleDb.OleDbType.Boolean, 2, "AgreementBreached"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Comments", System.Data.OleDb.OleDbType.VarWChar, 0, "Comments"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CaseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "CaseID", System.Data.DataRowVersion.Current, null));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.DBDate, 0, "Created"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
			//
			// oleDbSelectCommand1
			//
			this.oleDbSelectCommand1.CommandText = "SELECT EffectiveDate, AmountToPay, IncludingRegularPayment, AgreementBreached, Comments, CaseID, Created, CreateUser, LastUpdated, LastUser, ID FROM PaymentAgreements WHERE (ID = ?)";
			this.oleDbSelectCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Current, null));
			//
			// oleDbUpdateCommand1
			//
			this.oleDbUpdateCommand1.CommandText = "UPDATE PaymentAgreements SET EffectiveDate = ?, AmountToPay = ?, IncludingRegularPayment = ?, AgreementBreached = ?, Comments = ?, CaseID = ?, Created = ?, CreateUser = ?, LastUpdated = ?, LastUser = ? WHERE (ID = ?) AND (LastUpdated = ? OR LastUpdated IS NULL AND ? IS NULL)";
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("EffectiveDate", System.Data.OleDb.OleDbType.DBDate, 0, "EffectiveDate"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("AmountToPay", System.Data.OleDb.OleDbType.Currency, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(19)), ((System.Byte)(0)), "AmountToPay", System.Data.DataRowVersion.Current, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("IncludingRegularPayment", System.Data.OleDb.OleDbType.Boolean, 2, "IncludingRegularPayment"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("AgreementBreached", System.Data.OleDb.OleDbType.Boolean, 2, "AgreementBreached"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Comments", System.Data.OleDb.OleDbType.VarWChar, 0, "Comments"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CaseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "CaseID", System.Data.DataRowVersion.Current, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.DBDate, 0, "Created"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Param71", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			//
			// dsPaymentAgreements1
			//
			this.dsPaymentAgreements1.DataSetName = "dsPaymentAgreements";
			this.dsPaymentAgreements1.Locale = new System.Globalization.CultureInfo("en-GB");
			this.dsPaymentAgreements1.Namespace = "http://www.tempuri.org/dsPaymentAgreements.xsd";
			//
			// frmPaymentAgreements
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(337, 254);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.tabControl1,
				this.lblStatus,
				this.cmdOK,
				this.cmdCancel});
			this.Name = "frmPaymentAgreements";
			this.Text = "Payment Agreement Details";
			this.Load += new System.EventHandler(this.frmPaymentAgreements_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			this.tabPayments.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdPayments)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsPaymentAgreements1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public override void AddNew(int CaseID)
		{
			// The base call creates the row; the date picker needs a date to show, so today is
			// the default, and a check box needs true or false.
			base.AddNew (CaseID);
			// Rows[0] assumes the base call leaves the new agreement as the first row of the
			// table.
			dsPaymentAgreements1.Tables["PaymentAgreements"].Rows[0]["EffectiveDate"] = System.DateTime.Today;
			dsPaymentAgreements1.Tables["PaymentAgreements"].Rows[0]["IncludingRegularPayment"] = false;
		}

		/// <summary>
		/// The grid shows the payments of the agreement row, so it is bound once that row is there.
		/// </summary>
		private void frmPaymentAgreements_Load(object sender, System.EventArgs e)
		{
			// Binding to the table.relation path makes the grid list only the child rows of the
			// agreement at the current position.
			grdPayments.SetDataBinding(dsPaymentAgreements1, "PaymentAgreements.PaymentAgreementsPaymentAgreementPayments");
		}

		/// <summary>
		/// Loads the agreement's payments along with it.
		/// </summary>
		public override void Edit(int ID)
		{
			base.Edit(ID);
			// Set after base.Edit, so the agreement row is already in the DataSet when its
			// payments are filled in beneath it.
			daPaymentAgreementPayments.SelectCommand.Parameters["PaymentAgreementID"].Value = ID;
			daPaymentAgreementPayments.Fill(dsPaymentAgreements1, "PaymentAgreementPayments");
		}

		/// <summary>
		/// Saves the agreement first, so that a new one has its ID for its payments, then the
		/// payments added, changed or deleted in the grid.
		/// </summary>
		protected override void cmdOK_Click(object sender, System.EventArgs e)
		{
			base.cmdOK_Click(sender, e);
			// Commits a grid row that is still being edited. A new row left in edit mode is not
			// yet Added, so the loop below would skip it and Update would not save it.
			this.BindingContext[dsPaymentAgreements1, "PaymentAgreements.PaymentAgreementsPaymentAgreementPayments"].EndCurrentEdit();
			foreach (DataRow row in dsPaymentAgreements1.PaymentAgreementPayments.Rows)
			{
				// Added rows get Created and CreateUser once. Added and Modified rows both get
				// LastUpdated and LastUser, so a new payment carries both sets of stamps. Deleted
				// and Unchanged rows are not touched.
				if (row.RowState == DataRowState.Added)
				{
					row["Created"] = DateTime.Now;
					row["CreateUser"] = CSession.User.Username;
				}
				if (row.RowState == DataRowState.Added || row.RowState == DataRowState.Modified)
				{
					row["LastUpdated"] = DateTime.Now;
					row["LastUser"] = CSession.User.Username;
				}
			}
			// Sends the inserts, updates and deletes for the payment rows over the shared
			// connection.
			daPaymentAgreementPayments.Update(dsPaymentAgreements1, "PaymentAgreementPayments");
		}

		/// <summary>
		/// A new agreement takes the ID the database gave it; the DataSet's relation passes it on
		/// to the agreement's new payments.
		/// </summary>
		private void daPaymentAgreements_RowUpdated(object sender, System.Data.OleDb.OleDbRowUpdatedEventArgs e)
		{
			// Only inserts need the generated key; updates and deletes already carry the row's ID.
			if (e.StatementType == StatementType.Insert)
			{
				// @@IDENTITY is per connection, so it runs on the insert's own connection.
				OleDbCommand cmdReturn = new OleDbCommand("SELECT @@IDENTITY", e.Command.Connection);
				// RowUpdated fires before the adapter accepts the row's changes, so the ID set
				// here becomes part of the row's accepted values.
				e.Row["ID"] = cmdReturn.ExecuteScalar();
				cmdReturn.Dispose();
			}
		}
	}
}

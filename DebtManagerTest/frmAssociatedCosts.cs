/*
 * A Windows Forms dialog that edits a single AssociatedCosts row by binding a date picker, an
 * amount box and a comments box to a one-table DataSet. The constructor hands the adapter, DataSet
 * and table name to DebtBaseForm. AddNew then gives the fresh row its date.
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
	/// This dialog edits one AssociatedCosts row for a case: the date and amount of the cost,
	/// with comments.
	/// </summary>
	public class frmAssociatedCosts : DebtBaseForm
	{
		#region Instance Variables
		private System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.DateTimePicker dtpDate;
		private System.Windows.Forms.Label lblAmount;
		private System.Windows.Forms.TextBox txtAmount;
		private System.Windows.Forms.Label lblComments;
		private System.Windows.Forms.TextBox txtComments;
		/// <summary>
		/// Selects one cost by ID. Its update and delete commands also match the row's original
		/// LastUpdated, so a row whose LastUpdated has changed since it was loaded matches nothing.
		/// </summary>
		private System.Data.OleDb.OleDbDataAdapter daAssociatedCosts;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand1;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand1;
		/// <summary>
		/// Holds the AssociatedCosts table that all three edit controls bind to, so their binding
		/// paths start with "AssociatedCosts.".
		/// </summary>
		private System.Data.DataSet dsAssociatedCosts1;
		private System.Data.DataTable dtAssociatedCosts;
		private System.Data.DataColumn colLastUser;
		private System.Data.DataColumn colLastUpdated;
		private System.Data.DataColumn colID;
		private System.Data.DataColumn colDate;
		private System.Data.DataColumn colCreateUser;
		private System.Data.DataColumn colCreated;
		private System.Data.DataColumn colComments;
		private System.Data.DataColumn colCaseID;
		private System.Data.DataColumn colAmount;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		public frmAssociatedCosts()
		{
			InitializeComponent();

			// The base form loads and saves through these three. mTableName must match the
			// adapter's mapping of "Table" to "AssociatedCosts".
			daMain = daAssociatedCosts;
			mDs = dsAssociatedCosts1;
			mTableName = "AssociatedCosts";

			//Map 3rd Party Controls
			txtAmount.DataBindings.Add(new CurrencyBinding("Text",dsAssociatedCosts1,"AssociatedCosts.Amount"));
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
			this.dsAssociatedCosts1 = new System.Data.DataSet();
			this.dtAssociatedCosts = new System.Data.DataTable();
			this.colLastUser = new System.Data.DataColumn();
			this.colLastUpdated = new System.Data.DataColumn();
			this.colID = new System.Data.DataColumn();
			this.colDate = new System.Data.DataColumn();
			this.colCreateUser = new System.Data.DataColumn();
			this.colCreated = new System.Data.DataColumn();
			this.colComments = new System.Data.DataColumn();
			this.colCaseID = new System.Data.DataColumn();
			this.colAmount = new System.Data.DataColumn();
			this.lblDate = new System.Windows.Forms.Label();
			this.dtpDate = new System.Windows.Forms.DateTimePicker();
			this.lblAmount = new System.Windows.Forms.Label();
			this.txtAmount = new System.Windows.Forms.TextBox();
			this.lblComments = new System.Windows.Forms.Label();
			this.txtComments = new System.Windows.Forms.TextBox();
			this.daAssociatedCosts = new System.Data.OleDb.OleDbDataAdapter();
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
			this.tabControl1.Size = new System.Drawing.Size(337, 176);
			this.tabControl1.Visible = true;
			//
			// tabGeneral
			//
			this.tabGeneral.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.txtComments,
																							this.lblComments,
																							this.txtAmount,
																							this.lblAmount,
																							this.dtpDate,
																							this.lblDate});
			this.tabGeneral.Size = new System.Drawing.Size(337, 151);
			this.tabGeneral.Visible = true;
			//
			// lblStatus
			//
			this.lblStatus.Location = new System.Drawing.Point(6, 182);
			this.lblStatus.Visible = true;
			//
			// cmdOK
			//
			this.cmdOK.Location = new System.Drawing.Point(175, 185);
			this.cmdOK.Visible = true;
			//
			// cmdCancel
			//
			this.cmdCancel.Location = new System.Drawing.Point(250, 185);
			this.cmdCancel.Visible = true;
			//
			// dsAssociatedCosts1
			//
			this.dsAssociatedCosts1.DataSetName = "dsAssociatedCosts";
			this.dsAssociatedCosts1.Locale = new System.Globalization.CultureInfo("en-GB");
			this.dsAssociatedCosts1.Tables.AddRange(new System.Data.DataTable[] {
																							this.dtAssociatedCosts});
			//
			// dtAssociatedCosts
			//
			this.dtAssociatedCosts.Columns.AddRange(new System.Data.DataColumn[] {
																							this.colLastUser,
																							this.colLastUpdated,
																							this.colID,
																							this.colDate,
																							this.colCreateUser,
																							this.colCreated,
																							this.colComments,
																							this.colCaseID,
																							this.colAmount});
			this.dtAssociatedCosts.TableName = "AssociatedCosts";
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
			// colDate
			//
			this.colDate.ColumnName = "Date";
			this.colDate.DataType = typeof(System.DateTime);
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
			// colComments
			//
			this.colComments.ColumnName = "Comments";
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
			// lblDate
			//
			this.lblDate.Location = new System.Drawing.Point(12, 13);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(100, 16);
			this.lblDate.TabIndex = 0;
			this.lblDate.Text = "Date";
			this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// dtpDate
			//
			this.dtpDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dsAssociatedCosts1, "AssociatedCosts.Date"));
			this.dtpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDate.Location = new System.Drawing.Point(134, 12);
			this.dtpDate.Name = "dtpDate";
			this.dtpDate.Size = new System.Drawing.Size(131, 20);
			this.dtpDate.TabIndex = 1;
			//
			// lblAmount
			//
			this.lblAmount.Location = new System.Drawing.Point(12, 37);
			this.lblAmount.Name = "lblAmount";
			this.lblAmount.Size = new System.Drawing.Size(100, 16);
			this.lblAmount.TabIndex = 2;
			this.lblAmount.Text = "Amount";
			this.lblAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// txtAmount
			//
			this.txtAmount.Location = new System.Drawing.Point(134, 36);
			this.txtAmount.Name = "txtAmount";
			this.txtAmount.Size = new System.Drawing.Size(113, 20);
			this.txtAmount.TabIndex = 3;
			this.txtAmount.Text = "";
			this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			// lblComments
			//
			this.lblComments.Location = new System.Drawing.Point(12, 61);
			this.lblComments.Name = "lblComments";
			this.lblComments.Size = new System.Drawing.Size(100, 16);
			this.lblComments.TabIndex = 4;
			this.lblComments.Text = "Comments";
			this.lblComments.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// txtComments
			//
			this.txtComments.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dsAssociatedCosts1, "AssociatedCosts.Comments"));
			this.txtComments.Location = new System.Drawing.Point(134, 60);
			this.txtComments.Multiline = true;
			this.txtComments.Name = "txtComments";
			this.txtComments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtComments.Size = new System.Drawing.Size(190, 80);
			this.txtComments.TabIndex = 5;
			this.txtComments.Text = "";
			//
			// daAssociatedCosts
			//
			this.daAssociatedCosts.DeleteCommand = this.oleDbDeleteCommand1;
			this.daAssociatedCosts.InsertCommand = this.oleDbInsertCommand1;
			this.daAssociatedCosts.SelectCommand = this.oleDbSelectCommand1;
			this.daAssociatedCosts.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																							new System.Data.Common.DataTableMapping("Table", "AssociatedCosts", new System.Data.Common.DataColumnMapping[] {
																																											new System.Data.Common.DataColumnMapping("LastUser", "LastUser"),
																																											new System.Data.Common.DataColumnMapping("LastUpdated", "LastUpdated"),
																																											new System.Data.Common.DataColumnMapping("ID", "ID"),
																																											new System.Data.Common.DataColumnMapping("Date", "Date"),
																																											new System.Data.Common.DataColumnMapping("CreateUser", "CreateUser"),
																																											new System.Data.Common.DataColumnMapping("Created", "Created"),
																																											new System.Data.Common.DataColumnMapping("Comments", "Comments"),
																																											new System.Data.Common.DataColumnMapping("CaseID", "CaseID"),
																																											new System.Data.Common.DataColumnMapping("Amount", "Amount")})});
			this.daAssociatedCosts.UpdateCommand = this.oleDbUpdateCommand1;
			//
			// oleDbDeleteCommand1
			//
			this.oleDbDeleteCommand1.CommandText = "DELETE FROM AssociatedCosts WHERE (ID = ?) AND (LastUpdated = ? OR LastUpdated I" +
				"S NULL AND ? IS NULL)";
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Param3", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			//
			// oleDbInsertCommand1
			//
			this.oleDbInsertCommand1.CommandText = "INSERT INTO AssociatedCosts(LastUser, LastUpdated, [Date], CreateUser, Created, " +
				"Comments, CaseID, Amount) VALUES (?, ?, ?, ?, ?, ?, ?, ?)";
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Date", System.Data.OleDb.OleDbType.DBDate, 0, "Date"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.DBDate, 0, "Created"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Comments", System.Data.OleDb.OleDbType.VarWChar, 0, "Comments"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CaseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "CaseID", System.Data.DataRowVersion.Current, null));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Amount", System.Data.OleDb.OleDbType.Currency, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(19)), ((System.Byte)(0)), "Amount", System.Data.DataRowVersion.Current, null));
			//
			// oleDbSelectCommand1
			//
			this.oleDbSelectCommand1.CommandText = "SELECT LastUser, LastUpdated, ID, [Date], CreateUser, Created, Comments, CaseID," +
				" Amount FROM AssociatedCosts WHERE (ID = ?)";
			this.oleDbSelectCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Current, null));
			//
			// oleDbUpdateCommand1
			//
			this.oleDbUpdateCommand1.CommandText = "UPDATE AssociatedCosts SET LastUser = ?, LastUpdated = ?, [Date] = ?, CreateUser" +
				" = ?, Created = ?, Comments = ?, CaseID = ?, Amount = ? WHERE (ID = ?) AND (Last" +
				"Updated = ? OR LastUpdated IS NULL AND ? IS NULL)";
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Date", System.Data.OleDb.OleDbType.DBDate, 0, "Date"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.DBDate, 0, "Created"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Comments", System.Data.OleDb.OleDbType.VarWChar, 0, "Comments"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CaseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "CaseID", System.Data.DataRowVersion.Current, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Amount", System.Data.OleDb.OleDbType.Currency, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(19)), ((System.Byte)(0)), "Amount", System.Data.DataRowVersion.Current, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Param55", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			//
			// frmAssociatedCosts
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(337, 218);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																							  this.tabControl1,
																							  this.lblStatus,
																							  this.cmdOK,
																							  this.cmdCancel});
			this.Name = "frmAssociatedCosts";
			this.Text = "Associated Cost Details";
			this.tabControl1.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public override void AddNew(int CaseID)
		{
			// The base call must run first so that Rows[0] exists. The line below assumes the new
			// row is the table's first row.
			base.AddNew (CaseID);
			// A new cost is dated today, since the date picker cannot show an empty date.
			dsAssociatedCosts1.Tables["AssociatedCosts"].Rows[0]["Date"] = System.DateTime.Today;
		}
	}
}

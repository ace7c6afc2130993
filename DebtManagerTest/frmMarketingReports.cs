/*
 * Hands its adapter, typed dataset and table name to DebtBaseForm, which loads and saves the row;
 * the date picker and comments box are bound to the MarketingReports table of that dataset. The
 * adapter selects a single report by ID, and its update and delete match only while LastUpdated
 * still holds the value first read.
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
	/// This dialog edits one MarketingReports row for a case: the date of the report and its
	/// comments.
	/// </summary>
	public class frmMarketingReports : DebtBaseForm
	{
		#region Instance Variables
		private System.Windows.Forms.Label lblReportDate;
		private System.Windows.Forms.DateTimePicker dtpReportDate;
		private System.Windows.Forms.Label lblComments;
		private System.Windows.Forms.TextBox txtComments;
		private System.Data.OleDb.OleDbDataAdapter daMarketingReports;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand1;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand1;
		private dsMarketingReports dsMarketingReports1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		public frmMarketingReports()
		{
			InitializeComponent();

			// These fields are set after InitializeComponent because that call creates the adapter
			// and dataset they point to.
			daMain = daMarketingReports;
			mDs = dsMarketingReports1;
			mTableName = "MarketingReports";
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
			this.lblReportDate = new System.Windows.Forms.Label();
			this.dtpReportDate = new System.Windows.Forms.DateTimePicker();
			this.lblComments = new System.Windows.Forms.Label();
			this.txtComments = new System.Windows.Forms.TextBox();
			this.dsMarketingReports1 = new dsMarketingReports();
			this.daMarketingReports = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
			this.tabControl1.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dsMarketingReports1)).BeginInit();
			this.SuspendLayout();
			//
			// tabControl1
			//
			this.tabControl1.Size = new System.Drawing.Size(337, 140);
			this.tabControl1.Visible = true;
			//
			// tabGeneral
			//
			this.tabGeneral.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.txtComments,
				this.lblComments,
				this.dtpReportDate,
				this.lblReportDate});
			this.tabGeneral.Size = new System.Drawing.Size(337, 115);
			this.tabGeneral.Visible = true;
			//
			// lblStatus
			//
			this.lblStatus.Location = new System.Drawing.Point(6, 146);
			this.lblStatus.Visible = true;
			//
			// cmdOK
			//
			this.cmdOK.Location = new System.Drawing.Point(175, 149);
			this.cmdOK.Visible = true;
			//
			// cmdCancel
			//
			this.cmdCancel.Location = new System.Drawing.Point(250, 149);
			this.cmdCancel.Visible = true;
			//
			// lblReportDate
			//
			this.lblReportDate.Location = new System.Drawing.Point(12, 13);
			this.lblReportDate.Name = "lblReportDate";
			this.lblReportDate.Size = new System.Drawing.Size(100, 16);
			this.lblReportDate.TabIndex = 0;
			this.lblReportDate.Text = "Report Date";
			this.lblReportDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// dtpReportDate
			//
			this.dtpReportDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dsMarketingReports1, "MarketingReports.ReportDate"));
			this.dtpReportDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpReportDate.Location = new System.Drawing.Point(134, 11);
			this.dtpReportDate.Name = "dtpReportDate";
			this.dtpReportDate.Size = new System.Drawing.Size(131, 20);
			this.dtpReportDate.TabIndex = 1;
			//
			// lblComments
			//
			this.lblComments.Location = new System.Drawing.Point(12, 37);
			this.lblComments.Name = "lblComments";
			this.lblComments.Size = new System.Drawing.Size(100, 16);
			this.lblComments.TabIndex = 2;
			this.lblComments.Text = "Comments";
			this.lblComments.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// txtComments
			//
			this.txtComments.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dsMarketingReports1, "MarketingReports.Comments"));
			this.txtComments.Multiline = true;
			this.txtComments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtComments.Location = new System.Drawing.Point(134, 35);
			this.txtComments.Name = "txtComments";
			this.txtComments.Size = new System.Drawing.Size(180, 60);
			this.txtComments.TabIndex = 3;
			this.txtComments.Text = "";
			//
			// daMarketingReports
			//
			this.daMarketingReports.DeleteCommand = this.oleDbDeleteCommand1;
			this.daMarketingReports.InsertCommand = this.oleDbInsertCommand1;
			this.daMarketingReports.SelectCommand = this.oleDbSelectCommand1;
			this.daMarketingReports.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
				new System.Data.Common.DataTableMapping("Table", "MarketingReports", new System.Data.Common.DataColumnMapping[] {
					new System.Data.Common.DataColumnMapping("ReportDate", "ReportDate"),
					new System.Data.Common.DataColumnMapping("Comments", "Comments"),
					new System.Data.Common.DataColumnMapping("CaseID", "CaseID"),
					new System.Data.Common.DataColumnMapping("Created", "Created"),
					new System.Data.Common.DataColumnMapping("CreateUser", "CreateUser"),
					new System.Data.Common.DataColumnMapping("LastUpdated", "LastUpdated"),
					new System.Data.Common.DataColumnMapping("LastUser", "LastUser"),
					new System.Data.Common.DataColumnMapping("ID", "ID")})});
			this.daMarketingReports.UpdateCommand = this.oleDbUpdateCommand1;
			//
			// oleDbDeleteCommand1
			//
			this.oleDbDeleteCommand1.CommandText = "DELETE FROM MarketingReports WHERE (ID = ?) AND (LastUpdated = ? OR LastUpdated IS NULL AND ? IS NULL)";
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Param3", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			//
			// oleDbInsertCommand1
			//
			this.oleDbInsertCommand1.CommandText = "INSERT INTO MarketingReports(ReportDate, Comments, CaseID, Created, CreateUser, LastUpdated, LastUser) VALUES (?, ?, ?, ?, ?, ?, ?)";
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ReportDate", System.Data.OleDb.OleDbType.DBDate, 0, "ReportDate"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Comments", System.Data.OleDb.OleDbType.VarWChar, 0, "Comments"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CaseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "CaseID", System.Data.DataRowVersion.Current, null));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.DBDate, 0, "Created"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
			//
			// oleDbSelectCommand1
			//
			this.oleDbSelectCommand1.CommandText = "SELECT ReportDate, Comments, CaseID, Created, CreateUser, LastUpdated, LastUser, ID FROM MarketingReports WHERE (ID = ?)";
			this.oleDbSelectCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Current, null));
			//
			// oleDbUpdateCommand1
			//
			this.oleDbUpdateCommand1.CommandText = "UPDATE MarketingReports SET ReportDate = ?, Comments = ?, CaseID = ?, Created = ?, CreateUser = ?, LastUpdated = ?, LastUser = ? WHERE (ID = ?) AND (LastUpdated = ? OR LastUpdated IS NULL AND ? IS NULL)";
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ReportDate", System.Data.OleDb.OleDbType.DBDate, 0, "ReportDate"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Comments", System.Data.OleDb.OleDbType.VarWChar, 0, "Comments"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CaseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "CaseID", System.Data.DataRowVersion.Current, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.DBDate, 0, "Created"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Param50", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			//
			// dsMarketingReports1
			//
			this.dsMarketingReports1.DataSetName = "dsMarketingReports";
			this.dsMarketingReports1.Locale = new System.Globalization.CultureInfo("en-GB");
			this.dsMarketingReports1.Namespace = "http://www.tempuri.org/dsMarketingReports.xsd";
			//
			// frmMarketingReports
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(337, 182);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.tabControl1,
				this.lblStatus,
				this.cmdOK,
				this.cmdCancel});
			this.Name = "frmMarketingReports";
			this.Text = "Marketing Report Details";
			this.tabControl1.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dsMarketingReports1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public override void AddNew(int CaseID)
		{
			// The base call creates the row; the date picker needs a date to show, so today is
			// the default.
			base.AddNew (CaseID);
			// Rows[0] is the row given the date, which is the new row only when the table was
			// empty before the base call.
			dsMarketingReports1.Tables["MarketingReports"].Rows[0]["ReportDate"] = System.DateTime.Today;
		}
	}
}

/*
 * Sets up the shared history form for payment amounts. The constructor gives the base class the
 * typed dataset, table name, caption, edited column, a one-row query by ID and the adapter. The
 * adapter loads one case's rows by CaseID, ordered by AsAtDate. Update and delete match on ID and
 * the original LastUpdated, so they touch nothing if the row changed after it was read.
 */
using System;
using System.Data.OleDb;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.Common;

namespace DebtManagerTest
{
	/// <summary>
	/// Lists and edits one case's payment amount history, ordered by AsAtDate, through the
	/// HistoryBaseForm machinery.
	/// </summary>
	public class frmPaymentHistory : HistoryBaseForm
	{
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand1;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand1;
		private System.Data.OleDb.OleDbDataAdapter daPaymentAmountHistory;
		private dsPaymentAmountHistory dsPaymentAmountHistory1;
		private System.ComponentModel.IContainer components = null;

		public frmPaymentHistory()
		{
			InitializeComponent();

			// Must come after InitializeComponent, which creates the dataset and adapter; before
			// that call both fields are null.
			mDs = dsPaymentAmountHistory1;
			mTableName = "PaymentAmountHistory";
			mFieldCaption = "Payment Amount";
			mFieldName = "Amount";
			// Returns the same columns as the adapter's select, but picks one row by ID rather
			// than a case's rows by CaseID.
			mSingleRowSQL = "SELECT AsAtDate, Amount, CaseID, Created, CreateUser, ID, LastUpdated, LastUser FROM PaymentAmountHistory WHERE (ID = ?)";
			DA = daPaymentAmountHistory;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
			this.daPaymentAmountHistory = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
			this.dsPaymentAmountHistory1 = new DebtManagerTest.dsPaymentAmountHistory();
			((System.ComponentModel.ISupportInitialize)(this.dsPaymentAmountHistory1)).BeginInit();
			this.SuspendLayout();
			// 
			// daPaymentAmountHistory
			// 
			this.daPaymentAmountHistory.DeleteCommand = this.oleDbDeleteCommand1;
			this.daPaymentAmountHistory.InsertCommand = this.oleDbInsertCommand1;
			this.daPaymentAmountHistory.SelectCommand = this.oleDbSelectCommand1;
			this.daPaymentAmountHistory.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
				new System.Data.Common.DataTableMapping("Table", "PaymentAmountHistory", new System.Data.Common.DataColumnMapping[] {
					new System.Data.Common.DataColumnMapping("AsAtDate", "AsAtDate"),
					new System.Data.Common.DataColumnMapping("Amount", "Amount"),
					new System.Data.Common.DataColumnMapping("CaseID", "CaseID"),
					new System.Data.Common.DataColumnMapping("Created", "Created"),
					new System.Data.Common.DataColumnMapping("CreateUser", "CreateUser"),
					new System.Data.Common.DataColumnMapping("ID", "ID"),
					new System.Data.Common.DataColumnMapping("LastUpdated", "LastUpdated"),
					new System.Data.Common.DataColumnMapping("LastUser", "LastUser")})});
			this.daPaymentAmountHistory.UpdateCommand = this.oleDbUpdateCommand1;
			// 
			// oleDbSelectCommand1
			// 
			this.oleDbSelectCommand1.CommandText = "SELECT AsAtDate, Amount, CaseID, Created, CreateUser, ID, LastUpdated, LastUser FROM PaymentAmountHistory WHERE (CaseID = ?) ORDER BY AsAtDate";
			this.oleDbSelectCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CaseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "CaseID", System.Data.DataRowVersion.Current, null));
			// 
			// oleDbInsertCommand1
			// 
			this.oleDbInsertCommand1.CommandText = "INSERT INTO PaymentAmountHistory(AsAtDate, Amount, CaseID, Created, CreateUser, LastUpdated, LastUser) VALUES (?, ?, ?, ?, ?, ?, ?)";
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("AsAtDate", System.Data.OleDb.OleDbType.DBTimeStamp, 0, "AsAtDate"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Amount", System.Data.OleDb.OleDbType.Currency, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(19)), ((System.Byte)(0)), "Amount", System.Data.DataRowVersion.Current, null));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CaseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "CaseID", System.Data.DataRowVersion.Current, null));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.DBTimeStamp, 0, "Created"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
			// 
			// oleDbUpdateCommand1
			// 
			this.oleDbUpdateCommand1.CommandText = "UPDATE PaymentAmountHistory SET AsAtDate = ?, Amount = ?, CaseID = ?, Created = ?, CreateUser = ?, LastUpdated = ?, LastUser = ? WHERE (ID = ?) AND (LastUpdated = ? OR LastUpdated IS NULL AND ? IS NULL)";
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("AsAtDate", System.Data.OleDb.OleDbType.DBTimeStamp, 0, "AsAtDate"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Amount", System.Data.OleDb.OleDbType.Currency, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(19)), ((System.Byte)(0)), "Amount", System.Data.DataRowVersion.Current, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CaseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "CaseID", System.Data.DataRowVersion.Current, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.DBTimeStamp, 0, "Created"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Param50", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			// 
			// oleDbDeleteCommand1
			// 
			this.oleDbDeleteCommand1.CommandText = "DELETE FROM PaymentAmountHistory WHERE (ID = ?) AND (LastUpdated = ? OR LastUpdated IS NULL AND ? IS NULL)";
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Param3", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			// 
			// dsPaymentAmountHistory1
			// 
			this.dsPaymentAmountHistory1.DataSetName = "dsPaymentAmountHistory";
			this.dsPaymentAmountHistory1.Locale = new System.Globalization.CultureInfo("en-GB");
			this.dsPaymentAmountHistory1.Namespace = "http://www.tempuri.org/dsPaymentAmountHistory.xsd";
			// 
			// frmPaymentHistory
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(291, 273);
			this.Name = "frmPaymentHistory";
			this.Text = "Payment Amount History";
			((System.ComponentModel.ISupportInitialize)(this.dsPaymentAmountHistory1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}

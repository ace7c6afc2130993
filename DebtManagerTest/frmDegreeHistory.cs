/*
 * Points the shared history form at the ArrearsHistory table: the constructor hands the base class
 * the typed dataset, table name, integer Degree field and adapter. The adapter's select takes one
 * CaseID parameter, and insert and update write every column except ID.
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
	/// Lists and edits one case's degree-of-arrears history, ordered by AsAtDate, through the
	/// HistoryBaseForm machinery.
	/// </summary>
	public class frmDegreeHistory : HistoryBaseForm
	{
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand1;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand1;
		/// <summary>
		/// Wired in InitializeComponent to the four commands above, with a table mapping that keeps
		/// every column name unchanged.
		/// </summary>
		private System.Data.OleDb.OleDbDataAdapter daArrearsHistory;
		private dsArrearsHistory dsArrearsHistory1;
		private System.ComponentModel.IContainer components = null;

		public frmDegreeHistory()
		{
			InitializeComponent();

			// The dataset is created in InitializeComponent, so this assignment must come after
			// that call or mDs would be null.
			mDs = dsArrearsHistory1;
			mTableName = "ArrearsHistory";
			mFieldCaption = "Degree";
			mFieldName ="Degree";
			// Reloads a single row by ID, with the same columns as the list query.
			mSingleRowSQL = "SELECT LastUser, LastUpdated, ID, Degree, CreateUser, Created, CaseID, AsAtDate FROM ArrearsHistory WHERE (ID = ?)";  
			// Degree is an Integer column, not a money amount.
			currencyField = false;
			// The adapter's update and delete match on ID and the original LastUpdated, so a row
			// changed elsewhere since loading is not overwritten.
			DA = daArrearsHistory;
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
			this.daArrearsHistory = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
			this.dsArrearsHistory1 = new DebtManagerTest.dsArrearsHistory();
			((System.ComponentModel.ISupportInitialize)(this.dsArrearsHistory1)).BeginInit();
			this.SuspendLayout();
			// 
			// daArrearsHistory
			// 
			this.daArrearsHistory.DeleteCommand = this.oleDbDeleteCommand1;
			this.daArrearsHistory.InsertCommand = this.oleDbInsertCommand1;
			this.daArrearsHistory.SelectCommand = this.oleDbSelectCommand1;
			this.daArrearsHistory.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																										new System.Data.Common.DataTableMapping("Table", "ArrearsHistory", new System.Data.Common.DataColumnMapping[] {
																																																							new System.Data.Common.DataColumnMapping("LastUser", "LastUser"),
																																																							new System.Data.Common.DataColumnMapping("LastUpdated", "LastUpdated"),
																																																							new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																							new System.Data.Common.DataColumnMapping("Degree", "Degree"),
																																																							new System.Data.Common.DataColumnMapping("CreateUser", "CreateUser"),
																																																							new System.Data.Common.DataColumnMapping("Created", "Created"),
																																																							new System.Data.Common.DataColumnMapping("CaseID", "CaseID"),
																																																							new System.Data.Common.DataColumnMapping("AsAtDate", "AsAtDate")})});
			this.daArrearsHistory.UpdateCommand = this.oleDbUpdateCommand1;
			// 
			// oleDbSelectCommand1
			// 
			this.oleDbSelectCommand1.CommandText = @"SELECT LastUser, LastUpdated, ID, Degree, CreateUser, Created, CaseID, AsAtDate FROM ArrearsHistory WHERE (CaseID = ?) ORDER BY AsAtDate";
			this.oleDbSelectCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CaseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "CaseID", System.Data.DataRowVersion.Current, null));
			// 
			// oleDbInsertCommand1
			// 
			this.oleDbInsertCommand1.CommandText = "INSERT INTO ArrearsHistory(LastUser, LastUpdated, Degree, CreateUser, Create" +
				"d, CaseID, AsAtDate) VALUES (?, ?, ?, ?, ?, ?, ?)";
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Degree", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "Degree", System.Data.DataRowVersion.Current, null));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.DBDate, 0, "Created"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CaseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "CaseID", System.Data.DataRowVersion.Current, null));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("AsAtDate", System.Data.OleDb.OleDbType.DBDate, 0, "AsAtDate"));
			// 
			// oleDbUpdateCommand1
			// 
			this.oleDbUpdateCommand1.CommandText = @"UPDATE ArrearsHistory SET LastUser = ?, LastUpdated = ?, Degree = ?, CreateUser = ?, Created = ?, CaseID = ?, AsAtDate = ? WHERE (ID = ?) AND (LastUpdated = ? OR LastUpdated IS NULL AND ? IS NULL)";
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Degree", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "Degree", System.Data.DataRowVersion.Current, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.DBDate, 0, "Created"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CaseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "CaseID", System.Data.DataRowVersion.Current, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("AsAtDate", System.Data.OleDb.OleDbType.DBDate, 0, "AsAtDate"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Param50", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			// 
			// oleDbDeleteCommand1
			// 
			this.oleDbDeleteCommand1.CommandText = "DELETE FROM ArrearsHistory WHERE (ID = ?) AND (LastUpdated = ? OR LastUpdated I" +
				"S NULL AND ? IS NULL)";
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Param3", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			// 
			// dsArrearsHistory1
			// 
			this.dsArrearsHistory1.DataSetName = "dsArrearsHistory";
			this.dsArrearsHistory1.Locale = new System.Globalization.CultureInfo("en-GB");
			this.dsArrearsHistory1.Namespace = "http://www.tempuri.org/dsArrearsHistory.xsd";
			// 
			// frmDegreeHistory
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(291, 273);
			this.Name = "frmDegreeHistory";
			this.Text = "Degree of Arrears History";
			((System.ComponentModel.ISupportInitialize)(this.dsArrearsHistory1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}

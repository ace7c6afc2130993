/*
 * Edits one SecondCharges row through DebtBaseForm. The designer code builds an untyped dataset
 * with a SecondCharges table and binds the company lookup, limited to second-charge companies, to
 * its CompanyName column. The adapter selects a row by ID. Update and delete also match the
 * original LastUpdated, and insert leaves ID out. The constructor then hands the adapter, dataset
 * and table name to the base form.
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
	/// This dialog edits one SecondCharges row for a case: the company holding the charge.
	/// </summary>
	public class frmSecondCharges : DebtBaseForm
	{
		#region Instance Variables
		private System.Windows.Forms.Label lblCompanyName;
		private DebtManagerTest.InterfaceComponents.CompanyLookup cboCompanyName;
		private System.Data.OleDb.OleDbDataAdapter daSecondCharges;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand1;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand1;
		/// <summary>
		/// Built in code rather than from a typed dataset, so its table and column names must match
		/// the adapter's mappings and SQL names exactly.
		/// </summary>
		private System.Data.DataSet dsSecondCharges1;
		private System.Data.DataTable dtSecondCharges;
		private System.Data.DataColumn colLastUser;
		private System.Data.DataColumn colLastUpdated;
		/// <summary>
		/// The insert command has no ID parameter, so new rows are written without it.
		/// </summary>
		private System.Data.DataColumn colID;
		private System.Data.DataColumn colCreateUser;
		/// <summary>
		/// Sent as DBDate on insert and update, whereas LastUpdated is sent as Date.
		/// </summary>
		private System.Data.DataColumn colCreated;
		/// <summary>
		/// Bound to cboCompanyName.SelectedValue; the insert and update parameters give it a size
		/// of 10.
		/// </summary>
		private System.Data.DataColumn colCompanyName;
		private System.Data.DataColumn colCaseID;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		public frmSecondCharges()
		{
			// Must run first: the assignments below read fields that InitializeComponent creates.
			InitializeComponent();

			// The base form loads and saves through these three. mTableName must match the
			// adapter's mapping of "Table" to "SecondCharges".
			daMain = daSecondCharges;
			mDs = dsSecondCharges1;
			mTableName = "SecondCharges";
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
			this.dsSecondCharges1 = new System.Data.DataSet();
			this.dtSecondCharges = new System.Data.DataTable();
			this.colLastUser = new System.Data.DataColumn();
			this.colLastUpdated = new System.Data.DataColumn();
			this.colID = new System.Data.DataColumn();
			this.colCreateUser = new System.Data.DataColumn();
			this.colCreated = new System.Data.DataColumn();
			this.colCompanyName = new System.Data.DataColumn();
			this.colCaseID = new System.Data.DataColumn();
			this.lblCompanyName = new System.Windows.Forms.Label();
			this.cboCompanyName = new DebtManagerTest.InterfaceComponents.CompanyLookup();
			this.daSecondCharges = new System.Data.OleDb.OleDbDataAdapter();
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
			this.tabControl1.Size = new System.Drawing.Size(337, 61);
			this.tabControl1.Visible = true;
			//
			// tabGeneral
			//
			this.tabGeneral.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.cboCompanyName,
																							this.lblCompanyName});
			this.tabGeneral.Size = new System.Drawing.Size(337, 36);
			this.tabGeneral.Visible = true;
			//
			// lblStatus
			//
			this.lblStatus.Location = new System.Drawing.Point(6, 67);
			this.lblStatus.Visible = true;
			//
			// cmdOK
			//
			this.cmdOK.Location = new System.Drawing.Point(175, 70);
			this.cmdOK.Visible = true;
			//
			// cmdCancel
			//
			this.cmdCancel.Location = new System.Drawing.Point(250, 70);
			this.cmdCancel.Visible = true;
			//
			// dsSecondCharges1
			//
			this.dsSecondCharges1.DataSetName = "dsSecondCharges";
			this.dsSecondCharges1.Locale = new System.Globalization.CultureInfo("en-GB");
			this.dsSecondCharges1.Tables.AddRange(new System.Data.DataTable[] {
																							this.dtSecondCharges});
			//
			// dtSecondCharges
			//
			this.dtSecondCharges.Columns.AddRange(new System.Data.DataColumn[] {
																							this.colLastUser,
																							this.colLastUpdated,
																							this.colID,
																							this.colCreateUser,
																							this.colCreated,
																							this.colCompanyName,
																							this.colCaseID});
			this.dtSecondCharges.TableName = "SecondCharges";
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
			// colCompanyName
			//
			this.colCompanyName.ColumnName = "CompanyName";
			//
			// colCaseID
			//
			this.colCaseID.ColumnName = "CaseID";
			this.colCaseID.DataType = typeof(int);
			//
			// lblCompanyName
			//
			this.lblCompanyName.Location = new System.Drawing.Point(12, 13);
			this.lblCompanyName.Name = "lblCompanyName";
			this.lblCompanyName.Size = new System.Drawing.Size(100, 16);
			this.lblCompanyName.TabIndex = 0;
			this.lblCompanyName.Text = "Company";
			this.lblCompanyName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// cboCompanyName
			//
			this.cboCompanyName.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dsSecondCharges1, "SecondCharges.CompanyName"));
			this.cboCompanyName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCompanyName.Location = new System.Drawing.Point(134, 10);
			this.cboCompanyName.Name = "cboCompanyName";
			this.cboCompanyName.Size = new System.Drawing.Size(190, 21);
			this.cboCompanyName.TabIndex = 1;
			this.cboCompanyName.ValidForCreditor = false;
			this.cboCompanyName.ValidForEmployer = false;
			this.cboCompanyName.ValidForEndowmentCompany = false;
			this.cboCompanyName.ValidForEstateAgent = false;
			this.cboCompanyName.ValidForHousingAssociation = false;
			this.cboCompanyName.ValidForIndemnityCompany = false;
			this.cboCompanyName.ValidForInvoiceSource = false;
			this.cboCompanyName.ValidForSecondCharge = true;
			this.cboCompanyName.ValidForValuer = false;
			this.cboCompanyName.zDataBound = true;
			//
			// daSecondCharges
			//
			this.daSecondCharges.DeleteCommand = this.oleDbDeleteCommand1;
			this.daSecondCharges.InsertCommand = this.oleDbInsertCommand1;
			this.daSecondCharges.SelectCommand = this.oleDbSelectCommand1;
			this.daSecondCharges.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																							new System.Data.Common.DataTableMapping("Table", "SecondCharges", new System.Data.Common.DataColumnMapping[] {
																																											new System.Data.Common.DataColumnMapping("LastUser", "LastUser"),
																																											new System.Data.Common.DataColumnMapping("LastUpdated", "LastUpdated"),
																																											new System.Data.Common.DataColumnMapping("ID", "ID"),
																																											new System.Data.Common.DataColumnMapping("CreateUser", "CreateUser"),
																																											new System.Data.Common.DataColumnMapping("Created", "Created"),
																																											new System.Data.Common.DataColumnMapping("CompanyName", "CompanyName"),
																																											new System.Data.Common.DataColumnMapping("CaseID", "CaseID")})});
			this.daSecondCharges.UpdateCommand = this.oleDbUpdateCommand1;
			//
			// oleDbDeleteCommand1
			//
			this.oleDbDeleteCommand1.CommandText = "DELETE FROM SecondCharges WHERE (ID = ?) AND (LastUpdated = ? OR LastUpdated IS " +
				"NULL AND ? IS NULL)";
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Param3", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			//
			// oleDbInsertCommand1
			//
			this.oleDbInsertCommand1.CommandText = "INSERT INTO SecondCharges(LastUser, LastUpdated, CreateUser, Created, CompanyNam" +
				"e, CaseID) VALUES (?, ?, ?, ?, ?, ?)";
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.DBDate, 0, "Created"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CompanyName", System.Data.OleDb.OleDbType.VarWChar, 10, "CompanyName"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CaseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "CaseID", System.Data.DataRowVersion.Current, null));
			//
			// oleDbSelectCommand1
			//
			this.oleDbSelectCommand1.CommandText = "SELECT LastUser, LastUpdated, ID, CreateUser, Created, CompanyName, CaseID FROM " +
				"SecondCharges WHERE (ID = ?)";
			this.oleDbSelectCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Current, null));
			//
			// oleDbUpdateCommand1
			//
			this.oleDbUpdateCommand1.CommandText = "UPDATE SecondCharges SET LastUser = ?, LastUpdated = ?, CreateUser = ?, Created " +
				"= ?, CompanyName = ?, CaseID = ? WHERE (ID = ?) AND (LastUpdated = ? OR LastUpda" +
				"ted IS NULL AND ? IS NULL)";
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.DBDate, 0, "Created"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CompanyName", System.Data.OleDb.OleDbType.VarWChar, 10, "CompanyName"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CaseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "CaseID", System.Data.DataRowVersion.Current, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Param49", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			//
			// frmSecondCharges
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(337, 103);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																							  this.tabControl1,
																							  this.lblStatus,
																							  this.cmdOK,
																							  this.cmdCancel});
			this.Name = "frmSecondCharges";
			this.Text = "Second Charge Details";
			this.tabControl1.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}

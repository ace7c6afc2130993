/*
 * Edits a single hold-code row through a one-table DataSet that the base form fills and saves with
 * the adapter built here. The constructor hands the adapter, DataSet and table name to the base
 * form. It then adds a DTPBinding for the date picker, which needs the DataSet that
 * InitializeComponent creates. AddNew relies on base.AddNew having put the new row at index 0,
 * then stamps today's date and the session user onto it.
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
	/// This dialog edits one HoldCodes row for a case: the hold code, the date it was set and
	/// who set it.
	/// </summary>
	public class frmHoldCodes : DebtBaseForm
	{
		#region Instance Variables
		private System.Windows.Forms.Label lblHoldCode;
		private DebtManagerTest.LookupComboObjects.LookupCombo cboHoldCode;
		private System.Windows.Forms.Label lblDateSet;
		private System.Windows.Forms.DateTimePicker dtpDateSet;
		private System.Windows.Forms.Label lblUser;
		private System.Windows.Forms.TextBox txtUser;
		/// <summary>
		/// Selects one row by ID. Update and delete also match on the original ID and LastUpdated,
		/// so a row changed elsewhere since it was loaded affects zero rows, and ADO.NET then
		/// raises a DBConcurrencyException.
		/// </summary>
		private System.Data.OleDb.OleDbDataAdapter daHoldCodes;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand1;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand1;
		private System.Data.DataSet dsHoldCodes1;
		private System.Data.DataTable dtHoldCodes;
		private System.Data.DataColumn colUser;
		private System.Data.DataColumn colLastUser;
		private System.Data.DataColumn colLastUpdated;
		private System.Data.DataColumn colID;
		private System.Data.DataColumn colHoldCode;
		private System.Data.DataColumn colDateSet;
		private System.Data.DataColumn colCreateUser;
		private System.Data.DataColumn colCreated;
		private System.Data.DataColumn colCaseID;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		public frmHoldCodes()
		{
			// Creates the DataSet and controls that the assignments and binding below refer to.
			InitializeComponent();

			// The base form loads and saves through these three. mTableName must match the
			// adapter's mapping of "Table" to "HoldCodes".
			daMain = daHoldCodes;
			mDs = dsHoldCodes1;
			mTableName = "HoldCodes";

			//Map 3rd Party Controls
			dtpDateSet.DataBindings.Add(new DTPBinding("Checked",dsHoldCodes1,"HoldCodes.DateSet"));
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
			this.dsHoldCodes1 = new System.Data.DataSet();
			this.dtHoldCodes = new System.Data.DataTable();
			this.colUser = new System.Data.DataColumn();
			this.colLastUser = new System.Data.DataColumn();
			this.colLastUpdated = new System.Data.DataColumn();
			this.colID = new System.Data.DataColumn();
			this.colHoldCode = new System.Data.DataColumn();
			this.colDateSet = new System.Data.DataColumn();
			this.colCreateUser = new System.Data.DataColumn();
			this.colCreated = new System.Data.DataColumn();
			this.colCaseID = new System.Data.DataColumn();
			this.lblHoldCode = new System.Windows.Forms.Label();
			this.cboHoldCode = new DebtManagerTest.LookupComboObjects.LookupCombo();
			this.lblDateSet = new System.Windows.Forms.Label();
			this.dtpDateSet = new System.Windows.Forms.DateTimePicker();
			this.lblUser = new System.Windows.Forms.Label();
			this.txtUser = new System.Windows.Forms.TextBox();
			this.daHoldCodes = new System.Data.OleDb.OleDbDataAdapter();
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
																							this.txtUser,
																							this.lblUser,
																							this.dtpDateSet,
																							this.lblDateSet,
																							this.cboHoldCode,
																							this.lblHoldCode});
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
			// dsHoldCodes1
			//
			this.dsHoldCodes1.DataSetName = "dsHoldCodes";
			this.dsHoldCodes1.Locale = new System.Globalization.CultureInfo("en-GB");
			this.dsHoldCodes1.Tables.AddRange(new System.Data.DataTable[] {
																							this.dtHoldCodes});
			//
			// dtHoldCodes
			//
			this.dtHoldCodes.Columns.AddRange(new System.Data.DataColumn[] {
																							this.colUser,
																							this.colLastUser,
																							this.colLastUpdated,
																							this.colID,
																							this.colHoldCode,
																							this.colDateSet,
																							this.colCreateUser,
																							this.colCreated,
																							this.colCaseID});
			this.dtHoldCodes.TableName = "HoldCodes";
			//
			// colUser
			//
			this.colUser.ColumnName = "User";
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
			// colHoldCode
			//
			this.colHoldCode.ColumnName = "HoldCode";
			//
			// colDateSet
			//
			this.colDateSet.ColumnName = "DateSet";
			this.colDateSet.DataType = typeof(System.DateTime);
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
			// lblHoldCode
			//
			this.lblHoldCode.Location = new System.Drawing.Point(12, 13);
			this.lblHoldCode.Name = "lblHoldCode";
			this.lblHoldCode.Size = new System.Drawing.Size(100, 16);
			this.lblHoldCode.TabIndex = 0;
			this.lblHoldCode.Text = "Hold Code";
			this.lblHoldCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// cboHoldCode
			//
			this.cboHoldCode.AllowUpdates = true;
			this.cboHoldCode.ComboValue = null;
			this.cboHoldCode.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dsHoldCodes1, "HoldCodes.HoldCode"));
			this.cboHoldCode.DataBound = true;
			this.cboHoldCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboHoldCode.ExtraRefreshes = true;
			this.cboHoldCode.Location = new System.Drawing.Point(134, 10);
			this.cboHoldCode.LookupID = "HoldCode";
			this.cboHoldCode.Name = "cboHoldCode";
			this.cboHoldCode.Nullable = false;
			this.cboHoldCode.Size = new System.Drawing.Size(131, 21);
			this.cboHoldCode.TabIndex = 1;
			//
			// lblDateSet
			//
			this.lblDateSet.Location = new System.Drawing.Point(12, 37);
			this.lblDateSet.Name = "lblDateSet";
			this.lblDateSet.Size = new System.Drawing.Size(100, 16);
			this.lblDateSet.TabIndex = 2;
			this.lblDateSet.Text = "Date Set";
			this.lblDateSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// dtpDateSet
			//
			this.dtpDateSet.Checked = false;
			this.dtpDateSet.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDateSet.Location = new System.Drawing.Point(134, 36);
			this.dtpDateSet.Name = "dtpDateSet";
			this.dtpDateSet.ShowCheckBox = true;
			this.dtpDateSet.Size = new System.Drawing.Size(131, 20);
			this.dtpDateSet.TabIndex = 3;
			//
			// lblUser
			//
			this.lblUser.Location = new System.Drawing.Point(12, 61);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(100, 16);
			this.lblUser.TabIndex = 4;
			this.lblUser.Text = "Set By";
			this.lblUser.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// txtUser
			//
			this.txtUser.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dsHoldCodes1, "HoldCodes.User"));
			this.txtUser.Location = new System.Drawing.Point(134, 60);
			this.txtUser.MaxLength = 12;
			this.txtUser.Name = "txtUser";
			this.txtUser.Size = new System.Drawing.Size(190, 20);
			this.txtUser.TabIndex = 5;
			this.txtUser.Text = "";
			//
			// daHoldCodes
			//
			this.daHoldCodes.DeleteCommand = this.oleDbDeleteCommand1;
			this.daHoldCodes.InsertCommand = this.oleDbInsertCommand1;
			this.daHoldCodes.SelectCommand = this.oleDbSelectCommand1;
			this.daHoldCodes.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																							new System.Data.Common.DataTableMapping("Table", "HoldCodes", new System.Data.Common.DataColumnMapping[] {
																																											new System.Data.Common.DataColumnMapping("User", "User"),
																																											new System.Data.Common.DataColumnMapping("LastUser", "LastUser"),
																																											new System.Data.Common.DataColumnMapping("LastUpdated", "LastUpdated"),
																																											new System.Data.Common.DataColumnMapping("ID", "ID"),
																																											new System.Data.Common.DataColumnMapping("HoldCode", "HoldCode"),
																																											new System.Data.Common.DataColumnMapping("DateSet", "DateSet"),
																																											new System.Data.Common.DataColumnMapping("CreateUser", "CreateUser"),
																																											new System.Data.Common.DataColumnMapping("Created", "Created"),
																																											new System.Data.Common.DataColumnMapping("CaseID", "CaseID")})});
			this.daHoldCodes.UpdateCommand = this.oleDbUpdateCommand1;
			//
			// oleDbDeleteCommand1
			//
			this.oleDbDeleteCommand1.CommandText = "DELETE FROM HoldCodes WHERE (ID = ?) AND (LastUpdated = ? OR LastUpdated IS NULL" +
				" AND ? IS NULL)";
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Param3", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			//
			// oleDbInsertCommand1
			//
			this.oleDbInsertCommand1.CommandText = "INSERT INTO HoldCodes(User, LastUser, LastUpdated, HoldCode, DateSet, CreateUser" +
				", Created, CaseID) VALUES (?, ?, ?, ?, ?, ?, ?, ?)";
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("User", System.Data.OleDb.OleDbType.VarWChar, 12, "User"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("HoldCode", System.Data.OleDb.OleDbType.VarWChar, 10, "HoldCode"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("DateSet", System.Data.OleDb.OleDbType.DBDate, 0, "DateSet"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.DBDate, 0, "Created"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CaseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "CaseID", System.Data.DataRowVersion.Current, null));
			//
			// oleDbSelectCommand1
			//
			this.oleDbSelectCommand1.CommandText = "SELECT User, LastUser, LastUpdated, ID, HoldCode, DateSet, CreateUser, Created, " +
				"CaseID FROM HoldCodes WHERE (ID = ?)";
			this.oleDbSelectCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Current, null));
			//
			// oleDbUpdateCommand1
			//
			this.oleDbUpdateCommand1.CommandText = "UPDATE HoldCodes SET User = ?, LastUser = ?, LastUpdated = ?, HoldCode = ?, Date" +
				"Set = ?, CreateUser = ?, Created = ?, CaseID = ? WHERE (ID = ?) AND (LastUpdated" +
				" = ? OR LastUpdated IS NULL AND ? IS NULL)";
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("User", System.Data.OleDb.OleDbType.VarWChar, 12, "User"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("HoldCode", System.Data.OleDb.OleDbType.VarWChar, 10, "HoldCode"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("DateSet", System.Data.OleDb.OleDbType.DBDate, 0, "DateSet"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.DBDate, 0, "Created"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CaseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "CaseID", System.Data.DataRowVersion.Current, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Param55", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			//
			// frmHoldCodes
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(337, 147);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																							  this.tabControl1,
																							  this.lblStatus,
																							  this.cmdOK,
																							  this.cmdCancel});
			this.Name = "frmHoldCodes";
			this.Text = "Hold Code Details";
			this.tabControl1.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public override void AddNew(int CaseID)
		{
			// Must run before the assignments below, which write to row 0 and fail if the base
			// call left the table empty.
			base.AddNew (CaseID);
			// A new hold code is set today by the user adding it.
			dsHoldCodes1.Tables["HoldCodes"].Rows[0]["DateSet"] = System.DateTime.Today;
			dsHoldCodes1.Tables["HoldCodes"].Rows[0]["User"] = CSession.User.Username;
		}
	}
}

/*
 * Binds three inputs to a one-table DataSet and hands its OleDb adapter, data set and table name
 * to DebtBaseForm. The adapter selects one visit by ID and inserts every column but ID. It also
 * guards updates and deletes with the row's original LastUpdated value. The only behaviour this
 * class adds over the base form is dating a new row today.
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
	/// This dialog edits one Visits row for a case: when the visit was made, by whom, and
	/// comments on it.
	/// </summary>
	public class frmVisits : DebtBaseForm
	{
		#region Instance Variables
		private System.Windows.Forms.Label lblVisitDate;
		private System.Windows.Forms.DateTimePicker dtpVisitDate;
		private System.Windows.Forms.Label lblVisitMadeBy;
		private System.Windows.Forms.TextBox txtVisitMadeBy;
		private System.Windows.Forms.Label lblComments;
		private System.Windows.Forms.TextBox txtComments;
		/// <summary>
		/// Update and delete match a row only if its ID and LastUpdated are unchanged since it was
		/// loaded. LastUpdated is passed twice because "= ?" never matches a null, so the "IS NULL
		/// AND ? IS NULL" branch covers rows that were never stamped. When no row matches, the
		/// adapter raises a DBConcurrencyException.
		/// </summary>
		private System.Data.OleDb.OleDbDataAdapter daVisits;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand1;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand1;
		private System.Data.DataSet dsVisits1;
		/// <summary>
		/// Its TableName "Visits" must agree with mTableName, the adapter's table mapping and every
		/// binding path, such as "Visits.VisitDate".
		/// </summary>
		private System.Data.DataTable dtVisits;
		private System.Data.DataColumn colVisitMadeBy;
		private System.Data.DataColumn colVisitDate;
		private System.Data.DataColumn colLastUser;
		private System.Data.DataColumn colLastUpdated;
		private System.Data.DataColumn colID;
		private System.Data.DataColumn colCreateUser;
		private System.Data.DataColumn colCreated;
		private System.Data.DataColumn colComments;
		private System.Data.DataColumn colCaseID;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		public frmVisits()
		{
			InitializeComponent();

			// The base form loads and saves through these three. mTableName must match the
			// adapter's mapping of "Table" to "Visits".
			daMain = daVisits;
			mDs = dsVisits1;
			mTableName = "Visits";

			//Map 3rd Party Controls
			dtpVisitDate.DataBindings.Add(new DTPBinding("Checked",dsVisits1,"Visits.VisitDate"));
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
			this.dsVisits1 = new System.Data.DataSet();
			this.dtVisits = new System.Data.DataTable();
			this.colVisitMadeBy = new System.Data.DataColumn();
			this.colVisitDate = new System.Data.DataColumn();
			this.colLastUser = new System.Data.DataColumn();
			this.colLastUpdated = new System.Data.DataColumn();
			this.colID = new System.Data.DataColumn();
			this.colCreateUser = new System.Data.DataColumn();
			this.colCreated = new System.Data.DataColumn();
			this.colComments = new System.Data.DataColumn();
			this.colCaseID = new System.Data.DataColumn();
			this.lblVisitDate = new System.Windows.Forms.Label();
			this.dtpVisitDate = new System.Windows.Forms.DateTimePicker();
			this.lblVisitMadeBy = new System.Windows.Forms.Label();
			this.txtVisitMadeBy = new System.Windows.Forms.TextBox();
			this.lblComments = new System.Windows.Forms.Label();
			this.txtComments = new System.Windows.Forms.TextBox();
			this.daVisits = new System.Data.OleDb.OleDbDataAdapter();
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
																							this.txtVisitMadeBy,
																							this.lblVisitMadeBy,
																							this.dtpVisitDate,
																							this.lblVisitDate});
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
			// dsVisits1
			//
			this.dsVisits1.DataSetName = "dsVisits";
			this.dsVisits1.Locale = new System.Globalization.CultureInfo("en-GB");
			this.dsVisits1.Tables.AddRange(new System.Data.DataTable[] {
																							this.dtVisits});
			//
			// dtVisits
			//
			this.dtVisits.Columns.AddRange(new System.Data.DataColumn[] {
																							this.colVisitMadeBy,
																							this.colVisitDate,
																							this.colLastUser,
																							this.colLastUpdated,
																							this.colID,
																							this.colCreateUser,
																							this.colCreated,
																							this.colComments,
																							this.colCaseID});
			this.dtVisits.TableName = "Visits";
			//
			// colVisitMadeBy
			//
			this.colVisitMadeBy.ColumnName = "VisitMadeBy";
			//
			// colVisitDate
			//
			this.colVisitDate.ColumnName = "VisitDate";
			this.colVisitDate.DataType = typeof(System.DateTime);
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
			// colComments
			//
			this.colComments.ColumnName = "Comments";
			//
			// colCaseID
			//
			this.colCaseID.ColumnName = "CaseID";
			this.colCaseID.DataType = typeof(int);
			//
			// lblVisitDate
			//
			this.lblVisitDate.Location = new System.Drawing.Point(12, 13);
			this.lblVisitDate.Name = "lblVisitDate";
			this.lblVisitDate.Size = new System.Drawing.Size(100, 16);
			this.lblVisitDate.TabIndex = 0;
			this.lblVisitDate.Text = "Visit Date";
			this.lblVisitDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// dtpVisitDate
			//
			this.dtpVisitDate.Checked = false;
			this.dtpVisitDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpVisitDate.Location = new System.Drawing.Point(134, 12);
			this.dtpVisitDate.Name = "dtpVisitDate";
			this.dtpVisitDate.ShowCheckBox = true;
			this.dtpVisitDate.Size = new System.Drawing.Size(131, 20);
			this.dtpVisitDate.TabIndex = 1;
			//
			// lblVisitMadeBy
			//
			this.lblVisitMadeBy.Location = new System.Drawing.Point(12, 37);
			this.lblVisitMadeBy.Name = "lblVisitMadeBy";
			this.lblVisitMadeBy.Size = new System.Drawing.Size(100, 16);
			this.lblVisitMadeBy.TabIndex = 2;
			this.lblVisitMadeBy.Text = "Visit Made By";
			this.lblVisitMadeBy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// txtVisitMadeBy
			//
			this.txtVisitMadeBy.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dsVisits1, "Visits.VisitMadeBy"));
			this.txtVisitMadeBy.Location = new System.Drawing.Point(134, 36);
			this.txtVisitMadeBy.MaxLength = 50;
			this.txtVisitMadeBy.Name = "txtVisitMadeBy";
			this.txtVisitMadeBy.Size = new System.Drawing.Size(190, 20);
			this.txtVisitMadeBy.TabIndex = 3;
			this.txtVisitMadeBy.Text = "";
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
			this.txtComments.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dsVisits1, "Visits.Comments"));
			this.txtComments.Location = new System.Drawing.Point(134, 60);
			this.txtComments.Multiline = true;
			this.txtComments.Name = "txtComments";
			this.txtComments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtComments.Size = new System.Drawing.Size(190, 80);
			this.txtComments.TabIndex = 5;
			this.txtComments.Text = "";
			//
			// daVisits
			//
			this.daVisits.DeleteCommand = this.oleDbDeleteCommand1;
			this.daVisits.InsertCommand = this.oleDbInsertCommand1;
			this.daVisits.SelectCommand = this.oleDbSelectCommand1;
			this.daVisits.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																							new System.Data.Common.DataTableMapping("Table", "Visits", new System.Data.Common.DataColumnMapping[] {
																																											new System.Data.Common.DataColumnMapping("VisitMadeBy", "VisitMadeBy"),
																																											new System.Data.Common.DataColumnMapping("VisitDate", "VisitDate"),
																																											new System.Data.Common.DataColumnMapping("LastUser", "LastUser"),
																																											new System.Data.Common.DataColumnMapping("LastUpdated", "LastUpdated"),
																																											new System.Data.Common.DataColumnMapping("ID", "ID"),
																																											new System.Data.Common.DataColumnMapping("CreateUser", "CreateUser"),
																																											new System.Data.Common.DataColumnMapping("Created", "Created"),
																																											new System.Data.Common.DataColumnMapping("Comments", "Comments"),
																																											new System.Data.Common.DataColumnMapping("CaseID", "CaseID")})});
			this.daVisits.UpdateCommand = this.oleDbUpdateCommand1;
			//
			// oleDbDeleteCommand1
			//
			this.oleDbDeleteCommand1.CommandText = "DELETE FROM Visits WHERE (ID = ?) AND (LastUpdated = ? OR LastUpdated IS NULL AN" +
				"D ? IS NULL)";
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Param3", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			//
			// oleDbInsertCommand1
			//
			this.oleDbInsertCommand1.CommandText = "INSERT INTO Visits(VisitMadeBy, VisitDate, LastUser, LastUpdated, CreateUser, Cr" +
				"eated, Comments, CaseID) VALUES (?, ?, ?, ?, ?, ?, ?, ?)";
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("VisitMadeBy", System.Data.OleDb.OleDbType.VarWChar, 50, "VisitMadeBy"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("VisitDate", System.Data.OleDb.OleDbType.DBDate, 0, "VisitDate"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.DBDate, 0, "Created"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Comments", System.Data.OleDb.OleDbType.VarWChar, 0, "Comments"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CaseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "CaseID", System.Data.DataRowVersion.Current, null));
			//
			// oleDbSelectCommand1
			//
			this.oleDbSelectCommand1.CommandText = "SELECT VisitMadeBy, VisitDate, LastUser, LastUpdated, ID, CreateUser, Created, C" +
				"omments, CaseID FROM Visits WHERE (ID = ?)";
			this.oleDbSelectCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Current, null));
			//
			// oleDbUpdateCommand1
			//
			this.oleDbUpdateCommand1.CommandText = "UPDATE Visits SET VisitMadeBy = ?, VisitDate = ?, LastUser = ?, LastUpdated = ?," +
				" CreateUser = ?, Created = ?, Comments = ?, CaseID = ? WHERE (ID = ?) AND (LastU" +
				"pdated = ? OR LastUpdated IS NULL AND ? IS NULL)";
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("VisitMadeBy", System.Data.OleDb.OleDbType.VarWChar, 50, "VisitMadeBy"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("VisitDate", System.Data.OleDb.OleDbType.DBDate, 0, "VisitDate"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.DBDate, 0, "Created"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Comments", System.Data.OleDb.OleDbType.VarWChar, 0, "Comments"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CaseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "CaseID", System.Data.DataRowVersion.Current, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Param55", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			//
			// frmVisits
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(337, 218);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																							  this.tabControl1,
																							  this.lblStatus,
																							  this.cmdOK,
																							  this.cmdCancel});
			this.Name = "frmVisits";
			this.Text = "Visit Details";
			this.tabControl1.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The base call must come first, since it creates the row this method edits. Rows[0]
		/// assumes the table then holds only that new row.
		/// </summary>
		public override void AddNew(int CaseID)
		{
			base.AddNew (CaseID);
			// A new visit is dated today; unticking the date leaves it unspecified.
			dsVisits1.Tables["Visits"].Rows[0]["VisitDate"] = System.DateTime.Today;
		}
	}
}

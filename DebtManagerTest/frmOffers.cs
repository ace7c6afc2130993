/*
 * Dialog form that edits a single Offers row. The constructor hands its adapter, typed DataSet and
 * table name to DebtBaseForm fields and binds the amount box through CurrencyBinding. AddNew fills
 * in OfferDate after the base class has created the row.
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
	/// This dialog edits one Offers row for a case: the date of the offer and its amount.
	/// </summary>
	public class frmOffers : DebtBaseForm
	{
		#region Instance Variables
		private System.Windows.Forms.Label lblOfferDate;
		private System.Windows.Forms.DateTimePicker dtpOfferDate;
		private System.Windows.Forms.Label lblAmount;
		private System.Windows.Forms.TextBox txtAmount;
		/// <summary>
		/// The update and delete commands only match a record whose ID and LastUpdated still equal
		/// the values first loaded, or whose LastUpdated is null on both sides. A record changed
		/// elsewhere in the meantime therefore matches nothing, and the adapter raises a
		/// concurrency error instead of overwriting it.
		/// </summary>
		private System.Data.OleDb.OleDbDataAdapter daOffers;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand1;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand1;
		private dsOffers dsOffers1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		public frmOffers()
		{
			InitializeComponent();

			// These fields belong to DebtBaseForm. They are assigned only after
			// InitializeComponent, because the adapter and DataSet do not exist before it runs.
			daMain = daOffers;
			mDs = dsOffers1;
			mTableName = "Offers";

			//Map 3rd Party Controls
			txtAmount.DataBindings.Add(new CurrencyBinding("Text",dsOffers1,"Offers.Amount"));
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
			this.lblOfferDate = new System.Windows.Forms.Label();
			this.dtpOfferDate = new System.Windows.Forms.DateTimePicker();
			this.lblAmount = new System.Windows.Forms.Label();
			this.txtAmount = new System.Windows.Forms.TextBox();
			this.dsOffers1 = new dsOffers();
			this.daOffers = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
			this.tabControl1.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dsOffers1)).BeginInit();
			this.SuspendLayout();
			//
			// tabControl1
			//
			this.tabControl1.Size = new System.Drawing.Size(337, 96);
			this.tabControl1.Visible = true;
			//
			// tabGeneral
			//
			this.tabGeneral.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.txtAmount,
				this.lblAmount,
				this.dtpOfferDate,
				this.lblOfferDate});
			this.tabGeneral.Size = new System.Drawing.Size(337, 71);
			this.tabGeneral.Visible = true;
			//
			// lblStatus
			//
			this.lblStatus.Location = new System.Drawing.Point(6, 102);
			this.lblStatus.Visible = true;
			//
			// cmdOK
			//
			this.cmdOK.Location = new System.Drawing.Point(175, 105);
			this.cmdOK.Visible = true;
			//
			// cmdCancel
			//
			this.cmdCancel.Location = new System.Drawing.Point(250, 105);
			this.cmdCancel.Visible = true;
			//
			// lblOfferDate
			//
			this.lblOfferDate.Location = new System.Drawing.Point(12, 13);
			this.lblOfferDate.Name = "lblOfferDate";
			this.lblOfferDate.Size = new System.Drawing.Size(100, 16);
			this.lblOfferDate.TabIndex = 0;
			this.lblOfferDate.Text = "Offer Date";
			this.lblOfferDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// dtpOfferDate
			//
			this.dtpOfferDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.dsOffers1, "Offers.OfferDate"));
			this.dtpOfferDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpOfferDate.Location = new System.Drawing.Point(134, 11);
			this.dtpOfferDate.Name = "dtpOfferDate";
			this.dtpOfferDate.Size = new System.Drawing.Size(131, 20);
			this.dtpOfferDate.TabIndex = 1;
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
			this.txtAmount.Location = new System.Drawing.Point(134, 35);
			this.txtAmount.Name = "txtAmount";
			this.txtAmount.Size = new System.Drawing.Size(113, 20);
			this.txtAmount.TabIndex = 3;
			this.txtAmount.Text = "";
			this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			// daOffers
			//
			this.daOffers.DeleteCommand = this.oleDbDeleteCommand1;
			this.daOffers.InsertCommand = this.oleDbInsertCommand1;
			this.daOffers.SelectCommand = this.oleDbSelectCommand1;
			this.daOffers.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
				new System.Data.Common.DataTableMapping("Table", "Offers", new System.Data.Common.DataColumnMapping[] {
					new System.Data.Common.DataColumnMapping("OfferDate", "OfferDate"),
					new System.Data.Common.DataColumnMapping("Amount", "Amount"),
					new System.Data.Common.DataColumnMapping("CaseID", "CaseID"),
					new System.Data.Common.DataColumnMapping("Created", "Created"),
					new System.Data.Common.DataColumnMapping("CreateUser", "CreateUser"),
					new System.Data.Common.DataColumnMapping("LastUpdated", "LastUpdated"),
					new System.Data.Common.DataColumnMapping("LastUser", "LastUser"),
					new System.Data.Common.DataColumnMapping("ID", "ID")})});
			this.daOffers.UpdateCommand = this.oleDbUpdateCommand1;
			//
			// oleDbDeleteCommand1
			//
			this.oleDbDeleteCommand1.CommandText = "DELETE FROM Offers WHERE (ID = ?) AND (LastUpdated = ? OR LastUpdated IS NULL AND ? IS NULL)";
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Param3", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			//
			// oleDbInsertCommand1
			//
			this.oleDbInsertCommand1.CommandText = "INSERT INTO Offers(OfferDate, Amount, CaseID, Created, CreateUser, LastUpdated, LastUser) VALUES (?, ?, ?, ?, ?, ?, ?)";
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("OfferDate", System.Data.OleDb.OleDbType.DBDate, 0, "OfferDate"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Amount", System.Data.OleDb.OleDbType.Currency, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(19)), ((System.Byte)(0)), "Amount", System.Data.DataRowVersion.Current, null));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CaseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "CaseID", System.Data.DataRowVersion.Current, null));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.DBDate, 0, "Created"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
			//
			// oleDbSelectCommand1
			//
			this.oleDbSelectCommand1.CommandText = "SELECT OfferDate, Amount, CaseID, Created, CreateUser, LastUpdated, LastUser, ID FROM Offers WHERE (ID = ?)";
			this.oleDbSelectCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Current, null));
			//
			// oleDbUpdateCommand1
			//
			this.oleDbUpdateCommand1.CommandText = "UPDATE Offers SET OfferDate = ?, Amount = ?, CaseID = ?, Created = ?, CreateUser = ?, LastUpdated = ?, LastUser = ? WHERE (ID = ?) AND (LastUpdated = ? OR LastUpdated IS NULL AND ? IS NULL)";
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("OfferDate", System.Data.OleDb.OleDbType.DBDate, 0, "OfferDate"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Amount", System.Data.OleDb.OleDbType.Currency, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(19)), ((System.Byte)(0)), "Amount", System.Data.DataRowVersion.Current, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CaseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "CaseID", System.Data.DataRowVersion.Current, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.DBDate, 0, "Created"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Param50", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			//
			// dsOffers1
			//
			this.dsOffers1.DataSetName = "dsOffers";
			this.dsOffers1.Locale = new System.Globalization.CultureInfo("en-GB");
			this.dsOffers1.Namespace = "http://www.tempuri.org/dsOffers.xsd";
			//
			// frmOffers
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(337, 138);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.tabControl1,
				this.lblStatus,
				this.cmdOK,
				this.cmdCancel});
			this.Name = "frmOffers";
			this.Text = "Offer Details";
			this.tabControl1.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dsOffers1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public override void AddNew(int CaseID)
		{
			// The base call creates the row; the date picker needs a date to show, so today is
			// the default.
			base.AddNew (CaseID);
			// Rows[0] assumes the base call leaves the new offer as the first row of the Offers
			// table.
			dsOffers1.Tables["Offers"].Rows[0]["OfferDate"] = System.DateTime.Today;
		}
	}
}

/*
 * Holds one Companies row in dsCompanies1, bound field by field to the text boxes and the nine
 * role check boxes. The caller must call NewCompany or EditCompany before showing the dialog,
 * because every handler reads Rows[0]. NewCompany adds a blank row with its roles preset.
 * EditCompany merges in the stored row and passes its role flags to cboReplacement. OK stamps the
 * audit columns and saves through CCompanies.DataAdapter. Delete finds each LookupFields column
 * still holding the short name, moves those uses to the replacement in one transaction, and only
 * then calls CCompanies.DeleteCompany.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

namespace DebtManagerTest
{
	/// <summary>
	/// The company dialog: adds a company (NewCompany) or edits one (EditCompany), saving through
	/// CCompanies.DataAdapter, and deletes one through CCompanies.DeleteCompany after giving its
	/// uses to the company chosen in "Replace with".
	/// </summary>
	public class frmCompanies : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdDelete;
		private System.Windows.Forms.Label lblReplacement;
		/// <summary>
		/// Shown only in edit mode; its SelectedValue is read as the short name of the company that
		/// takes over the deleted company's uses.
		/// </summary>
		private DebtManagerTest.InterfaceComponents.CompanyLookup cboReplacement;
		private System.Windows.Forms.GroupBox grpValidFor;
		private System.Windows.Forms.Label lblShortName;
		private System.Windows.Forms.TextBox txtShortName;
		private System.Windows.Forms.Label lblFullName;
		private System.Windows.Forms.TextBox txtFullName;
		private System.Windows.Forms.Label lblAddress;
		private System.Windows.Forms.TextBox txtAddress;
		private System.Windows.Forms.Label lblPostCode;
		private System.Windows.Forms.TextBox txtPostCode;
		private System.Windows.Forms.Label lblTelephoneNo;
		private System.Windows.Forms.TextBox txtTelephoneNo;
		private System.Windows.Forms.Label lblEmail;
		private System.Windows.Forms.TextBox txtEmail;
		private System.Windows.Forms.Label lblNotes;
		private System.Windows.Forms.TextBox txtNotes;
		private System.Windows.Forms.CheckBox chkHousingAssociation;
		private System.Windows.Forms.CheckBox chkEndowmentCompany;
		private System.Windows.Forms.CheckBox chkIndemnityCompany;
		private System.Windows.Forms.CheckBox chkValuer;
		private System.Windows.Forms.CheckBox chkSecondCharge;
		private System.Windows.Forms.CheckBox chkCreditor;
		private System.Windows.Forms.CheckBox chkEstateAgent;
		private System.Windows.Forms.CheckBox chkInvoiceSource;
		private System.Windows.Forms.CheckBox chkEmployer;
		/// <summary>
		/// Holds the single row this dialog works on; all bindings point at its Companies table.
		/// </summary>
		private dsCompanies dsCompanies1;
		private System.ComponentModel.Container components = null;

		public frmCompanies()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Starts a new company with the given roles ticked (the order CCompanies.AddCompany passes
		/// them in).
		/// </summary>
		public void NewCompany(bool Housing, bool Endowment, bool Indemnity, bool Valuer, bool SecondCharge, bool Creditor, bool EstateAgent, bool InvoiceSource, bool Employer)
		{
			// The role flags are set before Rows.Add, and adding the row makes its RowState Added,
			// which cmdOK_Click uses to decide whether to fill Created and CreateUser.
			DataRow dr = dsCompanies1.Companies.NewRow();
			dr["ValidForHousingAssociation"] = Housing;
			dr["ValidForEndowmentCompany"] = Endowment;
			dr["ValidForIndemnityCompany"] = Indemnity;
			dr["ValidForValuer"] = Valuer;
			dr["ValidForSecondCharge"] = SecondCharge;
			dr["ValidForCreditor"] = Creditor;
			dr["ValidForEstateAgent"] = EstateAgent;
			dr["ValidForInvoiceSource"] = InvoiceSource;
			dr["ValidForEmployer"] = Employer;
			dsCompanies1.Companies.Rows.Add(dr);
			this.Text = "New Company";
			// A row that is not yet stored has no uses to reassign and no Original version for
			// cmdDelete_Click to read, so the delete controls are hidden.
			cmdDelete.Visible = false;
			lblReplacement.Visible = false;
			cboReplacement.Visible = false;
		}

		/// <summary>
		/// Loads the company to edit. Its short name is its key, so it is not edited here; the
		/// replacement list offers the companies sharing one of its roles.
		/// </summary>
		public void EditCompany(string ShortName)
		{
			dsCompanies ds = CCompanies.GetRowFromShortName(ShortName);
			// Merging into the designer dataset keeps the existing data bindings attached to
			// dsCompanies1; the fetched dataset is then no longer needed.
			dsCompanies1.Merge(ds);
			ds.Dispose();
			// With no row found, OK and Delete are disabled so neither handler reads a missing
			// Rows[0]; only Cancel can close the dialog.
			if(dsCompanies1.Companies.Rows.Count == 0)
			{
				MessageBox.Show("The company could not be found. It may have been deleted by another user.", "Company Not Found");
				cmdOK.Enabled = false;
				cmdDelete.Enabled = false;
				return;
			}
			txtShortName.ReadOnly = true;
			DataRow dr = dsCompanies1.Companies.Rows[0];
			// These casts require non-null role columns; a DBNull value would throw
			// InvalidCastException here.
			cboReplacement.ValidForHousingAssociation = (bool)dr["ValidForHousingAssociation"];
			cboReplacement.ValidForEndowmentCompany = (bool)dr["ValidForEndowmentCompany"];
			cboReplacement.ValidForIndemnityCompany = (bool)dr["ValidForIndemnityCompany"];
			cboReplacement.ValidForValuer = (bool)dr["ValidForValuer"];
			cboReplacement.ValidForSecondCharge = (bool)dr["ValidForSecondCharge"];
			cboReplacement.ValidForCreditor = (bool)dr["ValidForCreditor"];
			cboReplacement.ValidForEstateAgent = (bool)dr["ValidForEstateAgent"];
			cboReplacement.ValidForInvoiceSource = (bool)dr["ValidForInvoiceSource"];
			cboReplacement.ValidForEmployer = (bool)dr["ValidForEmployer"];
			cboReplacement.zDataBound = true;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdDelete = new System.Windows.Forms.Button();
			this.lblReplacement = new System.Windows.Forms.Label();
			this.cboReplacement = new DebtManagerTest.InterfaceComponents.CompanyLookup();
			this.grpValidFor = new System.Windows.Forms.GroupBox();
			this.lblShortName = new System.Windows.Forms.Label();
			this.txtShortName = new System.Windows.Forms.TextBox();
			this.lblFullName = new System.Windows.Forms.Label();
			this.txtFullName = new System.Windows.Forms.TextBox();
			this.lblAddress = new System.Windows.Forms.Label();
			this.txtAddress = new System.Windows.Forms.TextBox();
			this.lblPostCode = new System.Windows.Forms.Label();
			this.txtPostCode = new System.Windows.Forms.TextBox();
			this.lblTelephoneNo = new System.Windows.Forms.Label();
			this.txtTelephoneNo = new System.Windows.Forms.TextBox();
			this.lblEmail = new System.Windows.Forms.Label();
			this.txtEmail = new System.Windows.Forms.TextBox();
			this.lblNotes = new System.Windows.Forms.Label();
			this.txtNotes = new System.Windows.Forms.TextBox();
			this.chkHousingAssociation = new System.Windows.Forms.CheckBox();
			this.chkEndowmentCompany = new System.Windows.Forms.CheckBox();
			this.chkIndemnityCompany = new System.Windows.Forms.CheckBox();
			this.chkValuer = new System.Windows.Forms.CheckBox();
			this.chkSecondCharge = new System.Windows.Forms.CheckBox();
			this.chkCreditor = new System.Windows.Forms.CheckBox();
			this.chkEstateAgent = new System.Windows.Forms.CheckBox();
			this.chkInvoiceSource = new System.Windows.Forms.CheckBox();
			this.chkEmployer = new System.Windows.Forms.CheckBox();
			this.dsCompanies1 = new dsCompanies();
			((System.ComponentModel.ISupportInitialize)(this.dsCompanies1)).BeginInit();
			this.grpValidFor.SuspendLayout();
			this.SuspendLayout();
			// 
			// dsCompanies1
			// 
			this.dsCompanies1.DataSetName = "dsCompanies";
			this.dsCompanies1.Locale = new System.Globalization.CultureInfo("en-GB");
			this.dsCompanies1.Namespace = "http://www.tempuri.org/dsCompanies.xsd";
			// 
			// lblShortName
			// 
			this.lblShortName.Location = new System.Drawing.Point(8, 13);
			this.lblShortName.Name = "lblShortName";
			this.lblShortName.Size = new System.Drawing.Size(70, 16);
			this.lblShortName.TabIndex = 30;
			this.lblShortName.Text = "Short Name";
			// 
			// txtShortName
			// 
			this.txtShortName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dsCompanies1, "Companies.ShortName"));
			this.txtShortName.Location = new System.Drawing.Point(80, 10);
			this.txtShortName.MaxLength = 10;
			this.txtShortName.Name = "txtShortName";
			this.txtShortName.Size = new System.Drawing.Size(180, 20);
			this.txtShortName.TabIndex = 0;
			this.txtShortName.Text = "";
			// 
			// lblFullName
			// 
			this.lblFullName.Location = new System.Drawing.Point(8, 39);
			this.lblFullName.Name = "lblFullName";
			this.lblFullName.Size = new System.Drawing.Size(70, 16);
			this.lblFullName.TabIndex = 31;
			this.lblFullName.Text = "Full Name";
			// 
			// txtFullName
			// 
			this.txtFullName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dsCompanies1, "Companies.FullName"));
			this.txtFullName.Location = new System.Drawing.Point(80, 36);
			this.txtFullName.MaxLength = 50;
			this.txtFullName.Name = "txtFullName";
			this.txtFullName.Size = new System.Drawing.Size(180, 20);
			this.txtFullName.TabIndex = 1;
			this.txtFullName.Text = "";
			// 
			// lblAddress
			// 
			this.lblAddress.Location = new System.Drawing.Point(8, 65);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new System.Drawing.Size(70, 16);
			this.lblAddress.TabIndex = 32;
			this.lblAddress.Text = "Address";
			// 
			// txtAddress
			// 
			this.txtAddress.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dsCompanies1, "Companies.Address"));
			this.txtAddress.Location = new System.Drawing.Point(80, 62);
			this.txtAddress.MaxLength = 255;
			this.txtAddress.Multiline = true;
			this.txtAddress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.Size = new System.Drawing.Size(180, 46);
			this.txtAddress.TabIndex = 2;
			this.txtAddress.Text = "";
			// 
			// lblPostCode
			// 
			this.lblPostCode.Location = new System.Drawing.Point(8, 117);
			this.lblPostCode.Name = "lblPostCode";
			this.lblPostCode.Size = new System.Drawing.Size(70, 16);
			this.lblPostCode.TabIndex = 33;
			this.lblPostCode.Text = "Post Code";
			// 
			// txtPostCode
			// 
			this.txtPostCode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dsCompanies1, "Companies.PostCode"));
			this.txtPostCode.Location = new System.Drawing.Point(80, 114);
			this.txtPostCode.MaxLength = 12;
			this.txtPostCode.Name = "txtPostCode";
			this.txtPostCode.Size = new System.Drawing.Size(180, 20);
			this.txtPostCode.TabIndex = 3;
			this.txtPostCode.Text = "";
			// 
			// lblTelephoneNo
			// 
			this.lblTelephoneNo.Location = new System.Drawing.Point(8, 143);
			this.lblTelephoneNo.Name = "lblTelephoneNo";
			this.lblTelephoneNo.Size = new System.Drawing.Size(70, 16);
			this.lblTelephoneNo.TabIndex = 34;
			this.lblTelephoneNo.Text = "Telephone";
			// 
			// txtTelephoneNo
			// 
			this.txtTelephoneNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dsCompanies1, "Companies.TelephoneNo"));
			this.txtTelephoneNo.Location = new System.Drawing.Point(80, 140);
			this.txtTelephoneNo.MaxLength = 15;
			this.txtTelephoneNo.Name = "txtTelephoneNo";
			this.txtTelephoneNo.Size = new System.Drawing.Size(180, 20);
			this.txtTelephoneNo.TabIndex = 4;
			this.txtTelephoneNo.Text = "";
			// 
			// lblEmail
			// 
			this.lblEmail.Location = new System.Drawing.Point(8, 169);
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Size = new System.Drawing.Size(70, 16);
			this.lblEmail.TabIndex = 35;
			this.lblEmail.Text = "Email";
			// 
			// txtEmail
			// 
			this.txtEmail.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dsCompanies1, "Companies.Email"));
			this.txtEmail.Location = new System.Drawing.Point(80, 166);
			this.txtEmail.MaxLength = 255;
			this.txtEmail.Name = "txtEmail";
			this.txtEmail.Size = new System.Drawing.Size(180, 20);
			this.txtEmail.TabIndex = 5;
			this.txtEmail.Text = "";
			// 
			// lblNotes
			// 
			this.lblNotes.Location = new System.Drawing.Point(8, 195);
			this.lblNotes.Name = "lblNotes";
			this.lblNotes.Size = new System.Drawing.Size(70, 16);
			this.lblNotes.TabIndex = 36;
			this.lblNotes.Text = "Notes";
			// 
			// txtNotes
			// 
			this.txtNotes.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dsCompanies1, "Companies.Notes"));
			this.txtNotes.Location = new System.Drawing.Point(80, 192);
			this.txtNotes.Multiline = true;
			this.txtNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.Size = new System.Drawing.Size(180, 46);
			this.txtNotes.TabIndex = 6;
			this.txtNotes.Text = "";
			// 
			// chkHousingAssociation
			// 
			this.chkHousingAssociation.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dsCompanies1, "Companies.ValidForHousingAssociation"));
			this.chkHousingAssociation.Location = new System.Drawing.Point(10, 18);
			this.chkHousingAssociation.Name = "chkHousingAssociation";
			this.chkHousingAssociation.Size = new System.Drawing.Size(140, 20);
			this.chkHousingAssociation.TabIndex = 0;
			this.chkHousingAssociation.Text = "Housing Association";
			// 
			// chkEndowmentCompany
			// 
			this.chkEndowmentCompany.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dsCompanies1, "Companies.ValidForEndowmentCompany"));
			this.chkEndowmentCompany.Location = new System.Drawing.Point(10, 40);
			this.chkEndowmentCompany.Name = "chkEndowmentCompany";
			this.chkEndowmentCompany.Size = new System.Drawing.Size(140, 20);
			this.chkEndowmentCompany.TabIndex = 1;
			this.chkEndowmentCompany.Text = "Endowment Company";
			// 
			// chkIndemnityCompany
			// 
			this.chkIndemnityCompany.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dsCompanies1, "Companies.ValidForIndemnityCompany"));
			this.chkIndemnityCompany.Location = new System.Drawing.Point(10, 62);
			this.chkIndemnityCompany.Name = "chkIndemnityCompany";
			this.chkIndemnityCompany.Size = new System.Drawing.Size(140, 20);
			this.chkIndemnityCompany.TabIndex = 2;
			this.chkIndemnityCompany.Text = "Indemnity Company";
			// 
			// chkValuer
			// 
			this.chkValuer.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dsCompanies1, "Companies.ValidForValuer"));
			this.chkValuer.Location = new System.Drawing.Point(10, 84);
			this.chkValuer.Name = "chkValuer";
			this.chkValuer.Size = new System.Drawing.Size(140, 20);
			this.chkValuer.TabIndex = 3;
			this.chkValuer.Text = "Valuer";
			// 
			// chkSecondCharge
			// 
			this.chkSecondCharge.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dsCompanies1, "Companies.ValidForSecondCharge"));
			this.chkSecondCharge.Location = new System.Drawing.Point(10, 106);
			this.chkSecondCharge.Name = "chkSecondCharge";
			this.chkSecondCharge.Size = new System.Drawing.Size(140, 20);
			this.chkSecondCharge.TabIndex = 4;
			this.chkSecondCharge.Text = "Second Charge";
			// 
			// chkCreditor
			// 
			this.chkCreditor.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dsCompanies1, "Companies.ValidForCreditor"));
			this.chkCreditor.Location = new System.Drawing.Point(10, 128);
			this.chkCreditor.Name = "chkCreditor";
			this.chkCreditor.Size = new System.Drawing.Size(140, 20);
			this.chkCreditor.TabIndex = 5;
			this.chkCreditor.Text = "Creditor";
			// 
			// chkEstateAgent
			// 
			this.chkEstateAgent.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dsCompanies1, "Companies.ValidForEstateAgent"));
			this.chkEstateAgent.Location = new System.Drawing.Point(10, 150);
			this.chkEstateAgent.Name = "chkEstateAgent";
			this.chkEstateAgent.Size = new System.Drawing.Size(140, 20);
			this.chkEstateAgent.TabIndex = 6;
			this.chkEstateAgent.Text = "Estate Agent";
			// 
			// chkInvoiceSource
			// 
			this.chkInvoiceSource.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dsCompanies1, "Companies.ValidForInvoiceSource"));
			this.chkInvoiceSource.Location = new System.Drawing.Point(10, 172);
			this.chkInvoiceSource.Name = "chkInvoiceSource";
			this.chkInvoiceSource.Size = new System.Drawing.Size(140, 20);
			this.chkInvoiceSource.TabIndex = 7;
			this.chkInvoiceSource.Text = "Invoice Source";
			// 
			// chkEmployer
			// 
			this.chkEmployer.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dsCompanies1, "Companies.ValidForEmployer"));
			this.chkEmployer.Location = new System.Drawing.Point(10, 194);
			this.chkEmployer.Name = "chkEmployer";
			this.chkEmployer.Size = new System.Drawing.Size(140, 20);
			this.chkEmployer.TabIndex = 8;
			this.chkEmployer.Text = "Employer";
			// 
			// grpValidFor
			// 
			this.grpValidFor.Controls.AddRange(new System.Windows.Forms.Control[] {
																			  this.chkHousingAssociation,
																			  this.chkEndowmentCompany,
																			  this.chkIndemnityCompany,
																			  this.chkValuer,
																			  this.chkSecondCharge,
																			  this.chkCreditor,
																			  this.chkEstateAgent,
																			  this.chkInvoiceSource,
																			  this.chkEmployer});
			this.grpValidFor.Location = new System.Drawing.Point(272, 4);
			this.grpValidFor.Name = "grpValidFor";
			this.grpValidFor.Size = new System.Drawing.Size(160, 226);
			this.grpValidFor.TabIndex = 7;
			this.grpValidFor.TabStop = false;
			this.grpValidFor.Text = "Valid For";
			// 
			// cmdDelete
			// 
			this.cmdDelete.Location = new System.Drawing.Point(8, 252);
			this.cmdDelete.Name = "cmdDelete";
			this.cmdDelete.Size = new System.Drawing.Size(61, 23);
			this.cmdDelete.TabIndex = 8;
			this.cmdDelete.Text = "Delete";
			this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
			// 
			// lblReplacement
			// 
			this.lblReplacement.Location = new System.Drawing.Point(74, 256);
			this.lblReplacement.Name = "lblReplacement";
			this.lblReplacement.Size = new System.Drawing.Size(70, 16);
			this.lblReplacement.TabIndex = 40;
			this.lblReplacement.Text = "Replace with";
			// 
			// cboReplacement
			// 
			this.cboReplacement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboReplacement.Location = new System.Drawing.Point(146, 252);
			this.cboReplacement.Name = "cboReplacement";
			this.cboReplacement.Size = new System.Drawing.Size(140, 21);
			this.cboReplacement.TabIndex = 9;
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(304, 252);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(61, 23);
			this.cmdOK.TabIndex = 10;
			this.cmdOK.Text = "OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(371, 252);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(61, 23);
			this.cmdCancel.TabIndex = 11;
			this.cmdCancel.Text = "Cancel";
			// 
			// frmCompanies
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(440, 284);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.grpValidFor,
																		  this.txtShortName,
																		  this.lblShortName,
																		  this.txtFullName,
																		  this.lblFullName,
																		  this.txtAddress,
																		  this.lblAddress,
																		  this.txtPostCode,
																		  this.lblPostCode,
																		  this.txtTelephoneNo,
																		  this.lblTelephoneNo,
																		  this.txtEmail,
																		  this.lblEmail,
																		  this.txtNotes,
																		  this.lblNotes,
																		  this.cboReplacement,
																		  this.lblReplacement,
																		  this.cmdDelete,
																		  this.cmdCancel,
																		  this.cmdOK});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmCompanies";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Edit Company";
			((System.ComponentModel.ISupportInitialize)(this.dsCompanies1)).EndInit();
			this.grpValidFor.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Stamps and saves the company through the shared adapter, whose RowUpdated handler deals
		/// with a record changed by another user. The dialog stays open if the save fails.
		/// </summary>
		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			this.ValidateChildren();
			// Ends the binding edit so that text typed in the focused box reaches the row;
			// otherwise the RowState check below could still see Unchanged.
			this.BindingContext[dsCompanies1, "Companies"].EndCurrentEdit();
			// Whitespace-only entries count as empty because the text is trimmed first.
			if(txtShortName.Text.Trim() == "" || txtFullName.Text.Trim() == "")
			{
				MessageBox.Show("Please provide a short name and a full name for the company.", "Invalid Data");
				return;
			}
			DataRow dr = dsCompanies1.Companies.Rows[0];
			// Nothing was edited, so the dialog closes with OK without writing or re-stamping the
			// row.
			if(dr.RowState == DataRowState.Unchanged)
			{
				this.DialogResult = DialogResult.OK;
				return;
			}
			// Only a new row gets Created and CreateUser; both new and edited rows get LastUpdated
			// and LastUser.
			if(dr.RowState == DataRowState.Added)
			{
				dr["Created"] = DateTime.Now;
				dr["CreateUser"] = CSession.User.Username;
			}
			dr["LastUpdated"] = DateTime.Now;
			dr["LastUser"] = CSession.User.Username;
			try
			{
				CCompanies.DataAdapter.Update(dsCompanies1, "Companies");
				this.DialogResult = DialogResult.OK;
			}
			catch(Exception _e)
			{
				MessageBox.Show("The company could not be saved. [" + _e.Message + "]", "Save Error");
			}
		}

		/// <summary>
		/// A company in use (in any column LookupFields lists for 'Companies') is first replaced
		/// there by the company chosen in "Replace with"; CCompanies.DeleteCompany then confirms
		/// and deletes it.
		/// </summary>
		private void cmdDelete_Click(object sender, System.EventArgs e)
		{
			DataRow drCompany = dsCompanies1.Companies.Rows[0];
			// The Original version gives the stored key even if the bound text was changed before
			// Delete was pressed.
			string ShortName = (string)drCompany["ShortName", DataRowVersion.Original];
			ArrayList inUse = new ArrayList();
			// Each LookupFields row names one table and column that stores company short names.
			DataTable dt = cMyDB.GetDataTable("Select TableName, FieldName from LookupFields Where LookupID = 'Companies'");
			foreach(DataRow dr in dt.Rows)
			{
				// Table and column names come from LookupFields and are joined into the SQL; only
				// the short name is a parameter. For example, with three listed columns of which
				// one holds the name, inUse gets that single row, and Reassign updates only that
				// column.
				OleDbCommand cmd = new OleDbCommand("SELECT " + dr["FieldName"] + " FROM " + dr["TableName"] + " WHERE " + dr["FieldName"] + " = ?");
				cmd.Parameters.Add(CUtil.NewParam("ShortName", OleDbType.VarWChar, ShortName));
				if(!cMyDB.IsEmpty(cmd)) inUse.Add(dr);
				cmd.Dispose();
			}
			if(inUse.Count > 0)
			{
				if(cboReplacement.SelectedIndex == -1)
				{
					MessageBox.Show("The company you want to delete is in use in the database. Select the company to take its place in \"Replace with\", then delete it again.", "Select Replacement");
					cboReplacement.Select();
					return;
				}
				// The comparison ignores case, so "ABC" and "abc" count as the same company.
				if(string.Compare(ShortName, (string)cboReplacement.SelectedValue, true) == 0)
				{
					MessageBox.Show("The replacement you have selected is being deleted. Please select a different company.", "Invalid Selection");
					return;
				}
				if(MessageBox.Show("The company you want to delete is in use in the database. Its uses will be given to " + cboReplacement.Text + " before it is deleted. Do you want to continue?",
					"Replace Company", MessageBoxButtons.YesNo) == DialogResult.No)
					return;
				// If reassignment fails it is rolled back and the company is not deleted.
				if(!Reassign(inUse, ShortName, (string)cboReplacement.SelectedValue))
					return;
			}
			// The original LastUpdated is passed rather than any value edited in the dialog.
			if(CCompanies.DeleteCompany(ShortName, drCompany["LastUpdated", DataRowVersion.Original]))
				this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Gives every use of the company to its replacement in one transaction, stamping the rows
		/// changed.
		/// </summary>
		private bool Reassign(ArrayList fields, string oldName, string newName)
		{
			string user = CSession.User.Username;
			OleDbConnection cnn = new OleDbConnection(cMyDB.ConnectionString());
			cnn.Open();
			// One connection and transaction cover every table, so the uses move all together or
			// not at all.
			OleDbTransaction trn = cnn.BeginTransaction();
			try
			{
				foreach(DataRow dr in fields)
				{
					// OleDb parameters are positional, so the Add calls below must follow the ?
					// order: new name, time, user, old name.
					OleDbCommand cmd = new OleDbCommand("UPDATE " + dr["TableName"] + " SET " + dr["FieldName"] + " = ?, LastUpdated = ?, LastUser = ? WHERE " + dr["FieldName"] + " = ?", cnn);
					// A command on a connection with an open transaction must be enlisted in it,
					// or ExecuteNonQuery fails.
					cmd.Transaction = trn;
					cmd.Parameters.Add(CUtil.NewParam("NewName", OleDbType.VarWChar, newName));
					// DateTime.Now is read per command, so the stamps in different tables can
					// differ slightly.
					cmd.Parameters.Add(CUtil.NewParam("LastUpdated", OleDbType.Date, DateTime.Now));
					cmd.Parameters.Add(CUtil.NewParam("LastUser", OleDbType.VarWChar, user));
					cmd.Parameters.Add(CUtil.NewParam("OldName", OleDbType.VarWChar, oldName));
					cmd.ExecuteNonQuery();
					cmd.Dispose();
				}
				// Commit runs only after every update succeeds; any exception leads to the
				// rollback below.
				trn.Commit();
				return true;
			}
			catch(Exception _e)
			{
				trn.Rollback();
				MessageBox.Show("The uses of the company could not be given to its replacement. [" + _e.Message + "]", "Error");
				return false;
			}
			finally
			{
				// Runs on both success and failure, so the connection is always closed.
				cnn.Close();
				cnn.Dispose();
			}
		}
	}
}

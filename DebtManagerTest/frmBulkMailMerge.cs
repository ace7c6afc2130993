using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

using DebtManagerTest.LookupComboObjects;

namespace DebtManagerTest
{
	/// <summary>
	/// Admin, Bulk Mail Merge: one letter type merged for the default borrowers of every active
	/// case and printed, through the mail-merge data file and Word path that frmLetters uses for
	/// one case.
	/// </summary>
	public class frmBulkMailMerge : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblLetterType;
		private LookupCombo cboLetterType;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmBulkMailMerge()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblLetterType = new System.Windows.Forms.Label();
			this.cboLetterType = new DebtManagerTest.LookupComboObjects.LookupCombo();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblLetterType
			// 
			this.lblLetterType.Location = new System.Drawing.Point(12, 15);
			this.lblLetterType.Name = "lblLetterType";
			this.lblLetterType.Size = new System.Drawing.Size(80, 16);
			this.lblLetterType.TabIndex = 0;
			this.lblLetterType.Text = "Letter Type";
			this.lblLetterType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cboLetterType
			// 
			this.cboLetterType.AllowUpdates = false;
			this.cboLetterType.DataBound = false;
			this.cboLetterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboLetterType.Location = new System.Drawing.Point(96, 12);
			this.cboLetterType.LookupID = "LetterType";
			this.cboLetterType.Name = "cboLetterType";
			this.cboLetterType.Size = new System.Drawing.Size(190, 21);
			this.cboLetterType.TabIndex = 1;
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(130, 48);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(75, 23);
			this.cmdOK.TabIndex = 2;
			this.cmdOK.Text = "Merge";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(211, 48);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.TabIndex = 3;
			this.cmdCancel.Text = "Cancel";
			// 
			// frmBulkMailMerge
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(298, 82);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.cmdCancel,
																		  this.cmdOK,
																		  this.cboLetterType,
																		  this.lblLetterType});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmBulkMailMerge";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Bulk Mail Merge";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Every failure shows its message and leaves the dialog open.
		/// </summary>
		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			if(cboLetterType.SelectedIndex < 0)
			{
				MessageBox.Show("Choose the letter to merge.", "Bulk Mail Merge");
				return;
			}

			OleDbCommand cmd = new OleDbCommand("Select Filename from LetterTypeLookup Where ID = ?");
			cmd.Parameters.Add(CUtil.NewParam("ID", OleDbType.Integer, Convert.ToInt32(cboLetterType.SelectedValue)));
			object sourceFile = cMyDB.GetResult(cmd);
			cmd.Dispose();
			if(sourceFile == null || sourceFile.Equals(DBNull.Value) || !new FileInfo((string)sourceFile).Exists)
			{
				MessageBox.Show("The template file associated with this letter does not exist.", "Letter Error");
				return;
			}

			// One merge record per active case, addressed as frmLetters addresses its Default
			// Borrowers: no person, so the property address and the account's title and
			// salutation.
			DataSet dsMergeData = cMyDB.GetDataSet("Select *, Null As PersonID, Null As AddressAsProperty From Cases Where Archived = false Order By AccountNumber");
			if(dsMergeData.Tables[0].Rows.Count == 0)
			{
				dsMergeData.Dispose();
				MessageBox.Show("There are no active cases to write to.", "Bulk Mail Merge");
				return;
			}

			if(!frmLetters.OutputMailMergeData(dsMergeData, "MailMergeData.rtf", System.Environment.CurrentDirectory))
			{
				MessageBox.Show("An error occurred while preparing the data for your letter.", "Mail Merge Error");
				return;
			}

			if(frmLetters.PrintLetter(sourceFile, null, true, false))
				this.DialogResult = DialogResult.OK;
		}
	}
}

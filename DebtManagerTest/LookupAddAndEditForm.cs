/*
 * Dialog for adding or editing a lookup entry. Callers set the public labels and text boxes, show
 * the form, and read the fields back once it closes with OK (Enter) or Cancel (Esc). The
 * additional text box, browse button and lookup combo start hidden for callers to reveal. Browse
 * picks a file, starting from the path in the additional text box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using DebtManagerTest.LookupComboObjects;

namespace DebtManagerTest
{
	/// <summary>
	/// Summary description for LookupAddAndEditForm.
	/// </summary>
	public class LookupAddAndEditForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;
		public System.Windows.Forms.TextBox txtDescription;
		public System.Windows.Forms.TextBox txtID;
		public System.Windows.Forms.TextBox txtAdditional;
		public System.Windows.Forms.Label lblID;
		public System.Windows.Forms.Label lblDescription;
		public System.Windows.Forms.Label lblAdditional;
		private System.Windows.Forms.OpenFileDialog OpenFileDlg;
		public System.Windows.Forms.Button cmdBrowse;
		public LookupCombo cboAdditional;

		private System.ComponentModel.Container components = null;

		public LookupAddAndEditForm()
		{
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
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.txtID = new System.Windows.Forms.TextBox();
			this.txtAdditional = new System.Windows.Forms.TextBox();
			this.lblID = new System.Windows.Forms.Label();
			this.lblDescription = new System.Windows.Forms.Label();
			this.lblAdditional = new System.Windows.Forms.Label();
			this.OpenFileDlg = new System.Windows.Forms.OpenFileDialog();
			this.cmdBrowse = new System.Windows.Forms.Button();
			this.cboAdditional = new DebtManagerTest.LookupComboObjects.LookupCombo();
			this.SuspendLayout();
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point(193, 134);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(59, 23);
			this.cmdOK.TabIndex = 5;
			this.cmdOK.Text = "OK";
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(259, 134);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(59, 23);
			this.cmdCancel.TabIndex = 6;
			this.cmdCancel.Text = "Cancel";
			// 
			// txtDescription
			// 
			this.txtDescription.Location = new System.Drawing.Point(146, 54);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(143, 20);
			this.txtDescription.TabIndex = 1;
			this.txtDescription.Text = "";
			// 
			// txtID
			// 
			this.txtID.Location = new System.Drawing.Point(146, 29);
			this.txtID.Name = "txtID";
			this.txtID.Size = new System.Drawing.Size(75, 20);
			this.txtID.TabIndex = 0;
			this.txtID.Text = "";
			// 
			// txtAdditional
			// 
			this.txtAdditional.Location = new System.Drawing.Point(146, 79);
			this.txtAdditional.Name = "txtAdditional";
			this.txtAdditional.Size = new System.Drawing.Size(143, 20);
			this.txtAdditional.TabIndex = 2;
			this.txtAdditional.Text = "";
			this.txtAdditional.Visible = false;
			// 
			// lblID
			// 
			this.lblID.Location = new System.Drawing.Point(17, 32);
			this.lblID.Name = "lblID";
			this.lblID.Size = new System.Drawing.Size(118, 18);
			this.lblID.TabIndex = 5;
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(17, 58);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(118, 18);
			this.lblDescription.TabIndex = 6;
			// 
			// lblAdditional
			// 
			this.lblAdditional.Location = new System.Drawing.Point(17, 83);
			this.lblAdditional.Name = "lblAdditional";
			this.lblAdditional.Size = new System.Drawing.Size(118, 18);
			this.lblAdditional.TabIndex = 7;
			// 
			// OpenFileDlg
			// 
			this.OpenFileDlg.RestoreDirectory = true;
			// 
			// cmdBrowse
			// 
			this.cmdBrowse.AccessibleRole = System.Windows.Forms.AccessibleRole.Default;
			this.cmdBrowse.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdBrowse.Location = new System.Drawing.Point(290, 79);
			this.cmdBrowse.Name = "cmdBrowse";
			this.cmdBrowse.Size = new System.Drawing.Size(18, 20);
			this.cmdBrowse.TabIndex = 3;
			this.cmdBrowse.Text = "...";
			this.cmdBrowse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cmdBrowse.Visible = false;
			this.cmdBrowse.Click += new System.EventHandler(this.cmdBrowse_Click);
			// 
			// cboAdditional
			// 
			this.cboAdditional.AllowDrop = true;
			this.cboAdditional.AllowUpdates = true;
			this.cboAdditional.ComboValue = null;
			this.cboAdditional.DataBound = true;
			this.cboAdditional.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboAdditional.ExtraRefreshes = true;
			this.cboAdditional.Location = new System.Drawing.Point(21, 121);
			this.cboAdditional.LookupID = "";
			this.cboAdditional.Name = "cboAdditional";
			this.cboAdditional.Nullable = true;
			this.cboAdditional.Size = new System.Drawing.Size(109, 21);
			this.cboAdditional.TabIndex = 4;
			this.cboAdditional.Visible = false;
			// 
			// LookupAddAndEditForm
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(324, 162);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.cboAdditional,
																		  this.cmdBrowse,
																		  this.lblAdditional,
																		  this.lblDescription,
																		  this.lblID,
																		  this.txtAdditional,
																		  this.txtID,
																		  this.txtDescription,
																		  this.cmdCancel,
																		  this.cmdOK});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "LookupAddAndEditForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion

		private void cmdBrowse_Click(object sender, System.EventArgs e)
		{
			if( txtAdditional.Text != "" )
			{
				// A directory path opens the dialog there, an existing file is preselected, and
				// anything else starts in CSession.LetterPath.
				DirectoryInfo diLetter = new DirectoryInfo( txtAdditional.Text );
				if( diLetter.Exists )
				{
					OpenFileDlg.InitialDirectory = diLetter.FullName ;
					OpenFileDlg.FileName = "";
				}
				else
				{
					FileInfo fiLetter = new FileInfo( txtAdditional.Text );
					if( fiLetter.Exists )
						OpenFileDlg.FileName = txtAdditional.Text;
					else
					{
						OpenFileDlg.InitialDirectory = CSession.LetterPath;
						OpenFileDlg.FileName = "";
					}
				}	// directory doesn't exist
			}	// if additional info present
			else
				OpenFileDlg.FileName = "";
			OpenFileDlg.ShowDialog();
			// On Cancel, FileName keeps its preset value: empty, or the file already in the box,
			// so the text stays the same.
			if( OpenFileDlg.FileName != "" )
				txtAdditional.Text = OpenFileDlg.FileName;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad (e);
			// Focus goes to the ID box when the caller left it visible, otherwise to the
			// description.
			if( txtID.Visible )
				txtID.Select();
			else
				txtDescription.Select();
		}

	}
}

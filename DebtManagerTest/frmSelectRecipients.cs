/*
 * The constructor does all the work: it queries the people for the given case ID, fills the list
 * once, and frees the command and data set before the dialog is shown. There are no event
 * handlers. Add and Cancel close the dialog through their DialogResult, and lvwAvailable is
 * public, which exposes its selected items and their Tags after the dialog closes.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DebtManagerTest
{
	/// <summary>
	/// Lists the people of a case so the user can pick letter recipients. Each item's Tag is the
	/// person's ID, boxed as the PersonID column of LetterRecipients holds it.
	/// </summary>
	public class frmSelectRecipients : System.Windows.Forms.Form
	{
		/// <summary>
		/// MultiSelect is set, so several people can be chosen at once.
		/// </summary>
		public System.Windows.Forms.ListView lvwAvailable;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;
		private System.ComponentModel.Container components = null;

		public frmSelectRecipients(int CaseID)
		{
			InitializeComponent();

			OleDbCommand cmd = new OleDbCommand("Select ID, Title, Initials, Surname, Address, AddressAsProperty From People Where CaseID = ? Order By Surname");
			cmd.Parameters.Add(CUtil.NewParam("CaseID", OleDbType.Integer, CaseID));
			DataSet ds = cMyDB.GetDataSet(cmd);
			cmd.Dispose();

			// BeginUpdate and EndUpdate hold back redrawing until every row has been added.
			lvwAvailable.BeginUpdate();
			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				// Shown as frmLetters shows a recipient: the name, then the address on one line
				// or "Property Address" for a person flagged as living there.
				ListViewItem lvi = lvwAvailable.Items.Add(dr["Title"] + " " + dr["Initials"] + " " + dr["Surname"]);
				// Equals(true) is false for both a false flag and a null one, so those rows show
				// the address. Carriage-return pairs are replaced before lone line feeds, so "1
				// High St\r\nTown" becomes "1 High St, Town" with no stray \r.
				if (dr["AddressAsProperty"].Equals(true))
					lvi.SubItems.Add("Property Address");
				else
					lvi.SubItems.Add(dr["Address"].ToString().Replace("\r\n", ", ").Replace("\n", ", "));
				lvi.Tag = dr["ID"];
			}
			lvwAvailable.EndUpdate();
			ds.Dispose();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if(components != null)
					components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lvwAvailable = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lvwAvailable
			// 
			this.lvwAvailable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						   this.columnHeader1,
																						   this.columnHeader2});
			this.lvwAvailable.FullRowSelect = true;
			this.lvwAvailable.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvwAvailable.HideSelection = false;
			this.lvwAvailable.Location = new System.Drawing.Point(8, 8);
			this.lvwAvailable.MultiSelect = true;
			this.lvwAvailable.Name = "lvwAvailable";
			this.lvwAvailable.Size = new System.Drawing.Size(369, 150);
			this.lvwAvailable.TabIndex = 0;
			this.lvwAvailable.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Name";
			this.columnHeader1.Width = 120;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Address";
			this.columnHeader2.Width = 240;
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point(226, 166);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(70, 23);
			this.cmdOK.TabIndex = 1;
			this.cmdOK.Text = "Add";
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(307, 166);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(70, 23);
			this.cmdCancel.TabIndex = 2;
			this.cmdCancel.Text = "Cancel";
			// 
			// frmSelectRecipients
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(385, 196);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOK);
			this.Controls.Add(this.lvwAvailable);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSelectRecipients";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select Recipients";
			this.ResumeLayout(false);

		}
		#endregion
	}
}

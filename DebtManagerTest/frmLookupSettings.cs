/*
 * Loads every LookupDefinitions row into a DataTable once, shows the IDs in a list, and lets the
 * user edit the Updateable flag and SecurityLevel of the selected row. Edits are copied back into
 * the table row whenever the selection moves away and again before saving, so the table holds
 * every pending change. On OK, only rows whose state is Modified are written to the database
 * through one reused parameterised command, and the matching cached LookupConfig, if any, gets the
 * same values.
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
	/// Edits, for each lookup list in LookupDefinitions, whether users may change the list and the
	/// lowest user level that may do so (the Updateable and SecurityLevel that LookupCombo reads).
	/// </summary>
	public class frmLookupSettings : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.ListBox lstLookups;
		private System.Windows.Forms.CheckBox chkUpdateable;
		private System.Windows.Forms.Label lblSecurityLevel;
		private DebtManagerTest.LookupComboObjects.LookupCombo cboSecurityLevel;
		private System.ComponentModel.Container components = null;
		private DataTable dtLookups;
		/// <summary>
		/// Index into dtLookups of the row whose values the controls show; -1 means none, so
		/// StoreCurrent writes nothing.
		/// </summary>
		private int mCurrent = -1;

		public frmLookupSettings()
		{
			InitializeComponent();

			dtLookups = cMyDB.GetDataTable("Select ID, Updateable, SecurityLevel From LookupDefinitions Order By ID");
			// Items are added in row order, so a list index is also the index of its row in
			// dtLookups, which the selection handlers rely on.
			foreach(DataRow dr in dtLookups.Rows)
				lstLookups.Items.Add(dr["ID"]);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				dtLookups.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.lstLookups = new System.Windows.Forms.ListBox();
			this.chkUpdateable = new System.Windows.Forms.CheckBox();
			this.lblSecurityLevel = new System.Windows.Forms.Label();
			this.cboSecurityLevel = new DebtManagerTest.LookupComboObjects.LookupCombo();
			this.SuspendLayout();
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(166, 202);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(61, 23);
			this.cmdOK.TabIndex = 3;
			this.cmdOK.Text = "OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(235, 202);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(61, 23);
			this.cmdCancel.TabIndex = 4;
			this.cmdCancel.Text = "Cancel";
			// 
			// lstLookups
			// 
			this.lstLookups.Location = new System.Drawing.Point(8, 8);
			this.lstLookups.Name = "lstLookups";
			this.lstLookups.Size = new System.Drawing.Size(140, 186);
			this.lstLookups.TabIndex = 0;
			this.lstLookups.SelectedIndexChanged += new System.EventHandler(this.lstLookups_SelectedIndexChanged);
			// 
			// chkUpdateable
			// 
			this.chkUpdateable.Location = new System.Drawing.Point(158, 8);
			this.chkUpdateable.Name = "chkUpdateable";
			this.chkUpdateable.Size = new System.Drawing.Size(140, 20);
			this.chkUpdateable.TabIndex = 1;
			this.chkUpdateable.Text = "Users can change list";
			// 
			// lblSecurityLevel
			// 
			this.lblSecurityLevel.Location = new System.Drawing.Point(158, 36);
			this.lblSecurityLevel.Name = "lblSecurityLevel";
			this.lblSecurityLevel.Size = new System.Drawing.Size(140, 16);
			this.lblSecurityLevel.TabIndex = 5;
			this.lblSecurityLevel.Text = "Lowest level to change it";
			// 
			// cboSecurityLevel
			// 
			this.cboSecurityLevel.AllowUpdates = false;
			this.cboSecurityLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSecurityLevel.Location = new System.Drawing.Point(158, 54);
			this.cboSecurityLevel.LookupID = "UserLevel";
			this.cboSecurityLevel.Name = "cboSecurityLevel";
			this.cboSecurityLevel.Size = new System.Drawing.Size(138, 21);
			this.cboSecurityLevel.TabIndex = 2;
			// 
			// frmLookupSettings
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(306, 233);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.cboSecurityLevel,
																		  this.lblSecurityLevel,
																		  this.chkUpdateable,
																		  this.lstLookups,
																		  this.cmdCancel,
																		  this.cmdOK});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLookupSettings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Lookup Security";
			this.Load += new System.EventHandler(this.frmLookupSettings_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmLookupSettings_Load(object sender, System.EventArgs e)
		{
			// Setting the index fires SelectedIndexChanged, which fills the controls; with no rows
			// nothing is selected and the controls stay empty.
			if(lstLookups.Items.Count > 0)
				lstLookups.SelectedIndex = 0;
		}

		/// <summary>
		/// Keeps the settings shown for the list being left, then shows those of the list chosen.
		/// </summary>
		private void lstLookups_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Must run before mCurrent is reassigned, otherwise the controls' values would be
			// stored into the newly chosen row instead of the one being left.
			StoreCurrent();
			mCurrent = lstLookups.SelectedIndex;
			if(mCurrent == -1) return;
			DataRow dr = dtLookups.Rows[mCurrent];
			chkUpdateable.Checked = (bool)dr["Updateable"];
			// A null level shows as no selection in the combo, and StoreCurrent turns no selection
			// back into DBNull.
			if(dr["SecurityLevel"] == DBNull.Value)
				cboSecurityLevel.SelectedIndex = -1;
			else
				cboSecurityLevel.SelectedValue = Convert.ToInt32(dr["SecurityLevel"]);
		}

		private void StoreCurrent()
		{
			if(mCurrent == -1) return;
			DataRow dr = dtLookups.Rows[mCurrent];
			dr["Updateable"] = chkUpdateable.Checked;
			if(cboSecurityLevel.SelectedIndex == -1)
				dr["SecurityLevel"] = DBNull.Value;
			else
				dr["SecurityLevel"] = cboSecurityLevel.SelectedValue;
		}

		/// <summary>
		/// Saves the changed lists and gives the loaded LookupConfig of each the new settings, so the
		/// lookup combos of this session follow them too.
		/// </summary>
		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			// Copies the controls into the row still shown, since no selection change has stored
			// it yet.
			StoreCurrent();
			OleDbCommand cmd = new OleDbCommand("Update LookupDefinitions Set Updateable = ?, SecurityLevel = ? Where ID = ?");
			cmd.Parameters.Add("Updateable", OleDbType.Boolean);
			cmd.Parameters.Add("SecurityLevel", OleDbType.Integer);
			cmd.Parameters.Add("ID", OleDbType.VarWChar);
			try
			{
				foreach(DataRow dr in dtLookups.Rows)
				{
					// Rows StoreCurrent never wrote to stay Unchanged and cost no database call.
					if(dr.RowState != DataRowState.Modified) continue;
					cmd.Parameters["Updateable"].Value = dr["Updateable"];
					cmd.Parameters["SecurityLevel"].Value = dr["SecurityLevel"];
					cmd.Parameters["ID"].Value = dr["ID"];
					cMyDB.Execute(cmd);
					LookupConfig lc = LookupDataManager.GetConfig((string)dr["ID"]);
					if(lc != null)
					{
						lc.Updateable = (bool)dr["Updateable"];
						lc.SecurityLevel = (int)LookupDataManager.nz(dr["SecurityLevel"], -1);
					}
				}
				this.DialogResult = DialogResult.OK;
			}
			catch(Exception _e)
			{
				// DialogResult stays unset on failure, so the dialog remains open; rows already
				// executed before the error are not undone.
				MessageBox.Show("The lookup settings could not be saved. [" + _e.Message + "]", "Save Error");
			}
			cmd.Dispose();
		}
	}
}

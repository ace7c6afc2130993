/*
 * A dialog whose text asks for a replacement when a value being deleted has dependent values: it
 * shows the existing value in a read-only box and offers a LookupCombo to choose the new value
 * from. OK stays disabled until an item is selected, and the Closing handler checks the choice
 * again before an OK close goes through.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DebtManagerTest.LookupComboObjects;

namespace DebtManagerTest
{
	public class LookupReAssignForDeletion : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		public DebtManagerTest.LookupComboObjects.LookupCombo cboNewValue;
		public System.Windows.Forms.TextBox txtExisting;
		private System.Windows.Forms.Label label3;
		private System.ComponentModel.Container components = null;

		public LookupReAssignForDeletion()
		{
			InitializeComponent();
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
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdOK = new System.Windows.Forms.Button();
			this.cboNewValue = new DebtManagerTest.LookupComboObjects.LookupCombo();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtExisting = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(238, 136);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(59, 23);
			this.cmdCancel.TabIndex = 8;
			this.cmdCancel.Text = "Cancel";
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Enabled = false;
			this.cmdOK.Location = new System.Drawing.Point(172, 136);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(59, 23);
			this.cmdOK.TabIndex = 7;
			this.cmdOK.Text = "OK";
			// 
			// cboNewValue
			// 
			this.cboNewValue.AllowUpdates = false;
			this.cboNewValue.ComboValue = null;
			this.cboNewValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboNewValue.ExtraRefreshes = true;
			this.cboNewValue.Location = new System.Drawing.Point(161, 88);
			this.cboNewValue.LookupID = "";
			this.cboNewValue.Name = "cboNewValue";
			this.cboNewValue.Size = new System.Drawing.Size(128, 21);
			this.cboNewValue.TabIndex = 10;
			this.cboNewValue.SelectedIndexChanged += new System.EventHandler(this.cboNewValue_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(19, 66);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 16);
			this.label1.TabIndex = 11;
			this.label1.Text = "Item Being Deleted";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(19, 90);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(138, 17);
			this.label2.TabIndex = 12;
			this.label2.Text = "Select Replacement Value";
			// 
			// txtExisting
			// 
			this.txtExisting.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.txtExisting.Location = new System.Drawing.Point(162, 64);
			this.txtExisting.Name = "txtExisting";
			this.txtExisting.ReadOnly = true;
			this.txtExisting.Size = new System.Drawing.Size(127, 20);
			this.txtExisting.TabIndex = 13;
			this.txtExisting.Text = "";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(18, 11);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(280, 39);
			this.label3.TabIndex = 14;
			this.label3.Text = "The value you want to delete has dependent values in the database. If you want to" +
				" proceed with deletion you must specify a new value for the dependent values.";
			// 
			// LookupReAssignForDeletion
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(305, 167);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {this.label3,
																		  this.txtExisting,
																		  this.label2,
																		  this.label1,
																		  this.cboNewValue,
																		  this.cmdCancel,
																		  this.cmdOK});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "LookupReAssignForDeletion";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Replace";
			this.TopMost = true;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.LookupReAssignForDeletion_Closing);
			this.ResumeLayout(false);

		}
		#endregion
	
		/// <summary>
		/// SelectedIndex is -1 when nothing is chosen, so OK is enabled only while an item is
		/// selected.
		/// </summary>
		private void cboNewValue_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cboNewValue.SelectedIndex >-1) 
			{
				cmdOK.Enabled = true;
			}
			else
			{
				cmdOK.Enabled = false;
			}
		}

		/// <summary>
		/// The OK button's DialogResult is set before the form closes. If VerifySelectedValue
		/// returns false, the close is cancelled, the user is told, and the combo's data is
		/// refreshed so the dialog stays open for another choice.
		/// </summary>
		private void LookupReAssignForDeletion_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if(DialogResult == DialogResult.OK)
			{
				if(cboNewValue.VerifySelectedValue() == false)
				{
					e.Cancel = true;
					MessageBox.Show("The item you have selected in from the drop down list may have recently been deleted by another user. Please check your selection.", "Invalid Selection");
					cboNewValue.RefreshDataSource();
				}
			}
		}

	}
}

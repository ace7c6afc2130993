/*
 * Shows a dialog listing, field by field, where the stored copy of a record differs from the copy
 * about to be saved, so the user can pick Save Anyway (DialogResult.OK) or Cancel. The two rows
 * live in CurrentRow and ProposedRow. Compare() reads them, rejects a missing row or a field-count
 * mismatch, then refills the list with one line per differing column. Either set both properties
 * and call Compare(), or pass the rows to the two-argument overload, which stores them first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data ;

namespace DebtManagerTest
{
	/// <summary>
	/// Summary description for RecordConflict.
	/// </summary>
	public class RecordConflict : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button cmdSave;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.ListView lstDifferences;
		private System.Windows.Forms.ColumnHeader FieldName;
		private System.Windows.Forms.ColumnHeader Current;
		private System.Windows.Forms.ColumnHeader Proposed;
		private System.Data.DataRow mCurrentRow ;
		private System.Data.DataRow mProposedRow ;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public RecordConflict()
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
			this.label1 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.cmdSave = new System.Windows.Forms.Button();
			this.lstDifferences = new System.Windows.Forms.ListView();
			this.FieldName = new System.Windows.Forms.ColumnHeader();
			this.Current = new System.Windows.Forms.ColumnHeader();
			this.Proposed = new System.Windows.Forms.ColumnHeader();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(440, 21);
			this.label1.TabIndex = 1;
			this.label1.Text = "This record has been changed by another user.";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.cmdCancel);
			this.panel1.Controls.Add(this.cmdSave);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 172);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(440, 36);
			this.panel1.TabIndex = 2;
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(3, 7);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 25);
			this.cmdCancel.TabIndex = 2;
			this.cmdCancel.Text = "Cancel";
			// 
			// cmdSave
			// 
			this.cmdSave.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdSave.Location = new System.Drawing.Point(354, 8);
			this.cmdSave.Name = "cmdSave";
			this.cmdSave.Size = new System.Drawing.Size(84, 25);
			this.cmdSave.TabIndex = 1;
			this.cmdSave.Text = "Save Anyway";
            // 
            // lstDifferences
            // 
            this.lstDifferences.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.FieldName,
            this.Current,
            this.Proposed});
			this.lstDifferences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstDifferences.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lstDifferences.Location = new System.Drawing.Point(0, 21);
			this.lstDifferences.MultiSelect = false;
			this.lstDifferences.Name = "lstDifferences";
			this.lstDifferences.Size = new System.Drawing.Size(440, 151);
			this.lstDifferences.TabIndex = 0;
			this.lstDifferences.View = System.Windows.Forms.View.Details;
			// 
			// FieldName
			// 
			this.FieldName.Text = "Field Name";
			this.FieldName.Width = 110;
			// 
			// Current
			// 
			this.Current.Text = "Database Data";
			this.Current.Width = 150;
			// 
			// Proposed
			// 
			this.Proposed.Text = "Your Values";
			this.Proposed.Width = 150;
			// 
			// RecordConflict
			// 
			this.AcceptButton = this.cmdSave;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(440, 208);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
			this.lstDifferences,
			this.panel1,
			this.label1});
			this.Name = "RecordConflict";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Caution recommended";
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		public System.Data.DataRow CurrentRow
		{
			get{ return mCurrentRow;}
			set{ mCurrentRow = value; }
		}
		public System.Data.DataRow ProposedRow
		{
			get{ return mProposedRow;}
			set{ mProposedRow = value; }
		}

		/// <summary>
		/// Stores the rows in the properties before comparing, so they can still be read after the
		/// dialog closes.
		/// </summary>
		public void Compare( System.Data.DataRow Current , System.Data.DataRow Proposed) 
		{
			ProposedRow = Proposed ;
			CurrentRow = Current ;
			Compare();
		}

		public void Compare()
		{
			if (ProposedRow  == null || CurrentRow == null) 
				throw new System.ApplicationException("The data supplied is either invalid or has not been supplied");

			// Only the field counts are checked. Fields are then matched by position, and their
			// names come from CurrentRow's table.
			if (ProposedRow.ItemArray.Length  != CurrentRow.ItemArray.Length )
				throw new System.ApplicationException("The two sets of data cannot be compared as they have a different number fields");
			
			this.lstDifferences.Items.Clear();
			for (int i = 0 ; i < CurrentRow.ItemArray.Length ; i++) 
			{
				try 
				{
					// Object.Equals compares the boxed values by type and value, and two DBNull
					// values count as equal.
					if (!CurrentRow[i].Equals(ProposedRow[i])) 
					{
						lstDifferences.Items.Add( new  ListViewItem ( new string [] { CurrentRow.Table.Columns[i].ColumnName , System.Convert.ToString( CurrentRow[i]) , System.Convert.ToString(ProposedRow[i])}));
					} // end if
				}
				catch( System.Exception ex)
				{
					// A failure on one field is reported in a message box, and the loop moves on
					// to the next field.
					System.Windows.Forms .MessageBox.Show("Error " + ex.Message);;
				}
			} // end for i

		}
	}
}

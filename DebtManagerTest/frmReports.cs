/*
 * Offers three report names; selecting one enables Run. Run, Enter (the Accept button) or a
 * double-click starts the report at the selected index, and Close or Escape cancels.
 */
using System;
using System.Windows.Forms;

namespace DebtManagerTest
{
	/// <summary>
	/// Lists the reports the program can produce and runs the chosen one: the two Crystal reports
	/// through CReportViewer, each fed by the data engine it is built on, and the arrears report
	/// as a print preview through V4ReportViewer.
	/// </summary>
	public class frmReports : System.Windows.Forms.Form
	{
		public System.Windows.Forms.ListBox lstReports;
		private System.Windows.Forms.Button cmdRun;
		private System.Windows.Forms.Button cmdClose;
		private System.ComponentModel.Container components = null;

		public frmReports()
		{
			InitializeComponent();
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
			this.lstReports = new System.Windows.Forms.ListBox();
			this.cmdRun = new System.Windows.Forms.Button();
			this.cmdClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lstReports
			// 
			this.lstReports.Items.AddRange(new object[] {
															"Active Cases",
															"Properties in Possession",
															"Arrears Report"});
			this.lstReports.Location = new System.Drawing.Point(8, 8);
			this.lstReports.Name = "lstReports";
			this.lstReports.Size = new System.Drawing.Size(264, 95);
			this.lstReports.TabIndex = 0;
			this.lstReports.SelectedIndexChanged += new System.EventHandler(this.lstReports_SelectedIndexChanged);
			this.lstReports.DoubleClick += new System.EventHandler(this.cmdRun_Click);
			// 
			// cmdRun
			// 
			this.cmdRun.Enabled = false;
			this.cmdRun.Location = new System.Drawing.Point(116, 112);
			this.cmdRun.Name = "cmdRun";
			this.cmdRun.Size = new System.Drawing.Size(75, 23);
			this.cmdRun.TabIndex = 1;
			this.cmdRun.Text = "Run Report";
			this.cmdRun.Click += new System.EventHandler(this.cmdRun_Click);
			// 
			// cmdClose
			// 
			this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdClose.Location = new System.Drawing.Point(197, 112);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Size = new System.Drawing.Size(75, 23);
			this.cmdClose.TabIndex = 2;
			this.cmdClose.Text = "Close";
			// 
			// frmReports
			// 
			this.AcceptButton = this.cmdRun;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdClose;
			this.ClientSize = new System.Drawing.Size(280, 142);
			this.Controls.Add(this.cmdClose);
			this.Controls.Add(this.cmdRun);
			this.Controls.Add(this.lstReports);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmReports";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Reports";
			this.ResumeLayout(false);

		}
		#endregion

		private void lstReports_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectedIndex is -1 when nothing is selected, which keeps Run disabled.
			cmdRun.Enabled = lstReports.SelectedIndex >= 0;
		}

		private void cmdRun_Click(object sender, System.EventArgs e)
		{
			// Case numbers follow the order of the list items added in InitializeComponent;
			// reordering the list means reordering these cases. An index of -1 from a double-click
			// with nothing selected matches no case, so nothing runs.
			switch (lstReports.SelectedIndex)
			{
				case 0:
					// The viewer is constructed but not stored.
					new CReportViewer(new CasesDataEngine(), new SampleReportA());
					break;
				case 1:
					new CReportViewer(new PinPDataEngine(), new SampleReportB());
					break;
				case 2:
					new V4ReportViewer(new CasesDataEngine());
					break;
			}
		}
	}
}

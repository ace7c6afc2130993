/*
 * A maximised, centred form whose only control, crvMain, fills it; crvMain is public so the caller
 * can give it a report.
 */
using System;
using System.Windows.Forms;

namespace DebtManagerTest
{
	/// <summary>
	/// The dialog CReportViewer shows a report in: crvMain is given the report and its data.
	/// </summary>
	public class frmReportViewer : System.Windows.Forms.Form
	{
		/// <summary>
		/// Docked Fill, so it resizes with the form.
		/// </summary>
		public CrystalDecisions.Windows.Forms.CrystalReportViewer crvMain;
		private System.ComponentModel.Container components = null;

		public frmReportViewer()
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
			this.crvMain = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.SuspendLayout();
			// 
			// crvMain
			// 
			this.crvMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.crvMain.Location = new System.Drawing.Point(0, 0);
			this.crvMain.Name = "crvMain";
			this.crvMain.Size = new System.Drawing.Size(792, 566);
			this.crvMain.TabIndex = 0;
			// 
			// frmReportViewer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(792, 566);
			this.Controls.Add(this.crvMain);
			this.Name = "frmReportViewer";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Report Viewer";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.ResumeLayout(false);

		}
		#endregion
	}
}

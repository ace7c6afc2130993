using System;
using System.Drawing;
using System.Windows.Forms;

namespace DebtManagerTest
{
	/// <summary>
	/// The small progress window shown during long work (finding Word, replacing a company or a
	/// lookup value): the caller sets the bar's range and value and the Caption text.
	/// </summary>
	public class Processing : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblCaption;
		public System.Windows.Forms.ProgressBar progress;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Processing()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public string Caption
		{
			get{return lblCaption.Text;}
			set{lblCaption.Text=value;}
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
			this.lblCaption = new System.Windows.Forms.Label();
			this.progress = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// lblCaption
			// 
			this.lblCaption.Location = new System.Drawing.Point(8, 8);
			this.lblCaption.Name = "lblCaption";
			this.lblCaption.Size = new System.Drawing.Size(284, 20);
			this.lblCaption.TabIndex = 0;
			this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// progress
			// 
			this.progress.Location = new System.Drawing.Point(8, 32);
			this.progress.Name = "progress";
			this.progress.Size = new System.Drawing.Size(284, 20);
			this.progress.TabIndex = 1;
			// 
			// Processing
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.Text = "Processing";
			this.ClientSize = new System.Drawing.Size(300, 62);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.progress,
																		  this.lblCaption});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Processing";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);

		}
		#endregion
	}
}

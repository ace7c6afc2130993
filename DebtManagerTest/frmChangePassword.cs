namespace DebtManagerTest
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Summary description for frmChangePassword.
    /// </summary>
    public class frmChangePassword : Form
    {
        private Button cmdOK;

        private Button cmdCancel;

        private Label label1;

        private Label label2;

        private Label label3;

        public TextBox txtOld;

        public TextBox txtNew;

        public TextBox txtConfirm;

        private System.ComponentModel.Container components = null;






        public frmChangePassword()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
        }






        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }






        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdOK = new Button();
            this.cmdCancel = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.txtOld = new TextBox();
            this.txtNew = new TextBox();
            this.txtConfirm = new TextBox();
            this.SuspendLayout();
            //@cmdOK
            this.cmdOK.DialogResult = DialogResult.OK;
            this.cmdOK.Location = new Point(136, 99);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new Size(61, 23);
            this.cmdOK.TabIndex = 0;
            this.cmdOK.Text = "OK";
            //@cmdCancel
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(209, 99);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(61, 23);
            this.cmdCancel.TabIndex = 1;
            this.cmdCancel.Text = "Cancel";
            //@label1
            this.label1.Location = new Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new Size(122, 14);
            this.label1.TabIndex = 2;
            this.label1.Text = "Current Password";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            //@label2
            this.label2.Location = new Point(8, 40);
            this.label2.Name = "label2";
            this.label2.Size = new Size(122, 14);
            this.label2.TabIndex = 3;
            this.label2.Text = "New Password";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            //@label3
            this.label3.Location = new Point(2, 67);
            this.label3.Name = "label3";
            this.label3.Size = new Size(133, 14);
            this.label3.TabIndex = 4;
            this.label3.Text = "Confirm New Password";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            //@txtOld
            this.txtOld.Location = new Point(143, 11);
            this.txtOld.MaxLength = 50;
            this.txtOld.Name = "txtOld";
            this.txtOld.PasswordChar = '*';
            this.txtOld.Size = new Size(114, 20);
            this.txtOld.TabIndex = 5;
            this.txtOld.Text = "";
            //@txtNew
            this.txtNew.Location = new Point(143, 38);
            this.txtNew.MaxLength = 50;
            this.txtNew.Name = "txtNew";
            this.txtNew.PasswordChar = '*';
            this.txtNew.Size = new Size(114, 20);
            this.txtNew.TabIndex = 6;
            this.txtNew.Text = "";
            //@txtConfirm
            this.txtConfirm.Location = new Point(143, 65);
            this.txtConfirm.MaxLength = 50;
            this.txtConfirm.Name = "txtConfirm";
            this.txtConfirm.PasswordChar = '*';
            this.txtConfirm.Size = new Size(114, 20);
            this.txtConfirm.TabIndex = 7;
            this.txtConfirm.Text = "";
            //@frmChangePassword
            this.AcceptButton = this.cmdOK;
            this.AutoScaleBaseSize = new Size(5, 13);
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(283, 130);
            this.Controls.AddRange(new Control[] {
                        this.txtConfirm,
                        this.txtNew,
                        this.txtOld,
                        this.label3,
                        this.label2,
                        this.label1,
                        this.cmdCancel,
                        this.cmdOK});
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChangePassword";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Change Password";
            this.TopMost = true;
            this.ResumeLayout(false);

        }

        #endregion
    }
}

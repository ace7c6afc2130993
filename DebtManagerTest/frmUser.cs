/*
 * Edits one user row in the form's own dsUsers copy. The constructor seeds the copy, each time the
 * form is shown the row is loaded into the controls, and OK writes the controls back into the row,
 * leaving the caller to read users afterwards.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DebtManagerTest
{
	/// <summary>
	/// Edits one user: name, level and password. Users[0] of the public users DataSet is the row
	/// being edited: a new row when the form is given null, otherwise a copy of the given row that
	/// keeps its original values, so that frmUsers can check it and save it with its adapter.
	/// </summary>
	public class frmUser : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button cmdOK;
		private System.Windows.Forms.Button cmdCancel;
		private System.Windows.Forms.Label lblUserName;
		private System.Windows.Forms.Label lblUserLevel;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.TextBox txtUserName;
		private DebtManagerTest.LookupComboObjects.LookupCombo cboUserLevel;
		private System.Windows.Forms.TextBox txtPassword;
		private System.ComponentModel.Container components = null;
		public dsUsers users;

		public frmUser(dsUsers.UsersRow user)
		{
			InitializeComponent();

			// The set is created here with exactly one row, so Users[0] in VisibleChanged and
			// cmdOK_Click always refers to it.
			users = new dsUsers();
			if(user == null)
			{
				// A row from NewRow is not in the table until it is added, and adding it makes it
				// Users[0].
				users.Users.Rows.Add(users.Users.NewRow());
				this.Text = "New User";
			}
			else
				users.Users.ImportRow(user);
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
			this.cmdOK = new System.Windows.Forms.Button();
			this.cmdCancel = new System.Windows.Forms.Button();
			this.lblUserName = new System.Windows.Forms.Label();
			this.lblUserLevel = new System.Windows.Forms.Label();
			this.lblPassword = new System.Windows.Forms.Label();
			this.txtUserName = new System.Windows.Forms.TextBox();
			this.cboUserLevel = new DebtManagerTest.LookupComboObjects.LookupCombo();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point(136, 94);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(61, 23);
			this.cmdOK.TabIndex = 3;
			this.cmdOK.Text = "OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(205, 94);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(61, 23);
			this.cmdCancel.TabIndex = 4;
			this.cmdCancel.Text = "Cancel";
			// 
			// lblUserName
			// 
			this.lblUserName.Location = new System.Drawing.Point(10, 13);
			this.lblUserName.Name = "lblUserName";
			this.lblUserName.Size = new System.Drawing.Size(100, 16);
			this.lblUserName.TabIndex = 5;
			this.lblUserName.Text = "User Name";
			// 
			// lblUserLevel
			// 
			this.lblUserLevel.Location = new System.Drawing.Point(10, 39);
			this.lblUserLevel.Name = "lblUserLevel";
			this.lblUserLevel.Size = new System.Drawing.Size(100, 16);
			this.lblUserLevel.TabIndex = 6;
			this.lblUserLevel.Text = "Security Level";
			// 
			// lblPassword
			// 
			this.lblPassword.Location = new System.Drawing.Point(10, 65);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(100, 16);
			this.lblPassword.TabIndex = 7;
			this.lblPassword.Text = "Password";
			// 
			// txtUserName
			// 
			this.txtUserName.Location = new System.Drawing.Point(116, 10);
			this.txtUserName.MaxLength = 12;
			this.txtUserName.Name = "txtUserName";
			this.txtUserName.Size = new System.Drawing.Size(150, 20);
			this.txtUserName.TabIndex = 0;
			this.txtUserName.Text = "";
			// 
			// cboUserLevel
			// 
			this.cboUserLevel.AllowUpdates = false;
			this.cboUserLevel.ComboValue = null;
			this.cboUserLevel.DataBound = true;
			this.cboUserLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboUserLevel.ExtraRefreshes = true;
			this.cboUserLevel.Location = new System.Drawing.Point(116, 36);
			this.cboUserLevel.LookupID = "UserLevel";
			this.cboUserLevel.Name = "cboUserLevel";
			this.cboUserLevel.Nullable = false;
			this.cboUserLevel.Size = new System.Drawing.Size(150, 21);
			this.cboUserLevel.TabIndex = 1;
			// 
			// txtPassword
			// 
			this.txtPassword.Location = new System.Drawing.Point(116, 62);
			this.txtPassword.MaxLength = 50;
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(150, 20);
			this.txtPassword.TabIndex = 2;
			this.txtPassword.Text = "";
			// 
			// frmUser
			// 
			this.AcceptButton = this.cmdOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(276, 125);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.txtPassword,
																		  this.cboUserLevel,
																		  this.txtUserName,
																		  this.lblPassword,
																		  this.lblUserLevel,
																		  this.lblUserName,
																		  this.cmdCancel,
																		  this.cmdOK});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmUser";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Edit User";
			this.VisibleChanged += new System.EventHandler(this.frmUser_VisibleChanged);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Shows the row each time the form is shown, since frmUsers shows it again after clearing
		/// a level it refused.
		/// </summary>
		private void frmUser_VisibleChanged(object sender, System.EventArgs e)
		{
			if(!this.Visible) return;
			dsUsers.UsersRow _User = users.Users[0];
			// A Null name is shown as empty text instead of reaching the typed accessor, which
			// throws on Null.
			txtUserName.Text = _User.IsUserNameNull() ? "" : _User.UserName;
			if(_User.IsUserLevelNull())
			{
				// Under Mono a bound list moved to -1 first goes to its first item, then stays at -1.
				cboUserLevel.SelectedIndex = -1;
				cboUserLevel.SelectedIndex = -1;
			}
			else
				cboUserLevel.SelectedValue = _User.UserLevel;
			// Concatenating with "" turns a Null password into empty text without going through a
			// typed accessor.
			txtPassword.Text = _User["Password"] + "";
			txtUserName.Select();
		}

		/// <summary>
		/// A blank name, no level or a blank password is stored as Null, which is what frmUsers
		/// checks and what the log-on takes as "no password".
		/// </summary>
		private void cmdOK_Click(object sender, System.EventArgs e)
		{
			dsUsers.UsersRow _User = users.Users[0];
			// The name is trimmed before it is stored, so " bob " becomes "bob", and spaces alone
			// become Null.
			if(txtUserName.Text.Trim() == "")
				_User["UserName"] = DBNull.Value;
			else
				_User["UserName"] = txtUserName.Text.Trim();
			if(cboUserLevel.SelectedIndex == -1)
				_User.SetUserLevelNull();
			else
				_User["UserLevel"] = cboUserLevel.SelectedValue;
			// The password is not trimmed, so a password of only spaces is kept as typed.
			if(txtPassword.Text == "")
				_User["Password"] = DBNull.Value;
			else
				_User["Password"] = txtPassword.Text;
		}
	}
}

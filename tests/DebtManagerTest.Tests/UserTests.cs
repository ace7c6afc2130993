/*
 * Drives user management through its forms as a user would. TestDb.Create gives each test a fresh
 * database with "admin" logged on, and AddUser inserts extra users straight into the table. The
 * tests then show frmUsers and right-click list items or press buttons. Ui handlers answer
 * frmUser, frmSecurityLevels, frmLookupSettings and message boxes, and each one is queued before
 * the action that opens its dialog, since that action blocks until the dialog closes. Results are
 * checked in the Users, SecurityLevels and LookupDefinitions tables.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DebtManagerTest.LookupComboObjects;
using Xunit;

namespace DebtManagerTest.Tests
{
	/// <summary>Issue 12: User Management (frmUsers, frmUser) and the security settings.</summary>
	public class UserTests
	{
		static int AddUser(string name, int level)
		{
			// Bypasses frmUser so a test can set up accounts of any level; the ID is read back by
			// name, so names must be unique within a test.
			cMyDB.Execute("Insert Into Users (UserName, UserLevel) Values ('" + name + "', " + level + ")");
			return (int)TestDb.Value("Select ID From Users Where UserName = '" + name + "'");
		}

		static ListView Users(frmUsers f)
		{
			// Showing the form creates its controls and fills the list; later calls return the
			// same list, reloaded after edits.
			f.Show();
			return (ListView)f.Controls.Find("lvwUsers", true)[0];
		}

		static void OnUser(frmUsers f, string user, string item)
		{
			ListView lv = Users(f);
			// Single throws unless exactly one item has this text; the click lands 5 pixels inside
			// the item's bounds so that the item is the one targeted.
			ListViewItem it = lv.Items.Cast<ListViewItem>().Single(i => i.Text == user);
			LookupTests.RightClick(lv, it.Bounds.X + 5, it.Bounds.Y + 5, item);
		}

		/// <summary>Fills frmUser (a null level leaves it blank) and clicks OK.</summary>
		static void Fill(frmUser f, string name, object level, string password)
		{
			f.Controls.Find("txtUserName", true)[0].Text = name;
			ComboBox cbo = (ComboBox)f.Controls.Find("cboUserLevel", true)[0];
			// SelectedIndex -1 leaves the level blank, which is the case frmUser must reject.
			if (level == null) cbo.SelectedIndex = -1; else cbo.SelectedValue = level;
			f.Controls.Find("txtPassword", true)[0].Text = password;
			f.AcceptButton.PerformClick();
		}

		static void Click(Form f, string button)
		{
			((Button)f.Controls.Find(button, true)[0]).PerformClick();
		}

		[Fact]
		public void ANewUserNeedsANameAndALevelNoHigherThanYours()
		{
			TestDb.Create();
			// Logging on at level 2 makes level 3 one step above the current user.
			TestDb.LogOn(AddUser("super", 2), "");
			var said = new List<string>();
			string levelShownAgain = null;
			// Three frmUser dialogs appear in turn: a blank name, then level 3, then a valid level
			// 1. Each handler queues the message box answer before pressing OK, and each message
			// box answer queues the next frmUser.
			Ui.OnDialog<frmUser>(f =>
			{
				Ui.OnMessageBox(DialogResult.OK, s =>
				{
					said.Add(s);
					Ui.OnDialog<frmUser>(again =>
					{
						Ui.OnMessageBox(DialogResult.OK, s2 =>
						{
							said.Add(s2);
							Ui.OnDialog<frmUser>(third =>
							{
								// Read before Fill, to see what the form shows when it is reopened
								// after a rejection.
								levelShownAgain = third.Controls.Find("cboUserLevel", true)[0].Text;
								Fill(third, "clerk", 1, "pw");
							});
						});
						Fill(again, "clerk", 3, "pw");
					});
				});
				Fill(f, "", 1, "");
			});
			frmUsers users = new frmUsers();
			LookupTests.RightClick(Users(users), 5, 200, "&New User");
			Assert.Equal(new[] { "One or more fields have been left blank. Please provide a user name and security level",
				"You cannot give a user account a higher access level than you have." }, said);
			Assert.Equal("", levelShownAgain);
			var row = TestDb.Rows("Select UserLevel, Password From Users Where UserName = 'clerk'").Rows[0];
			// UserLevel comes back as a byte; level 1 is listed as "User".
			Assert.Equal(new object[] { (byte)1, "pw" }, row.ItemArray);
			Assert.Contains(Users(users).Items.Cast<ListViewItem>(), i => i.Text == "clerk" && i.SubItems[1].Text == "User");
			users.Dispose();
		}

		[Fact]
		public void AUserIsEditedAndDeleted()
		{
			TestDb.Create();
			AddUser("clerk", 1);
			// A stored password lets the test see that a blank password in the edit clears it to
			// DBNull.
			cMyDB.Execute("Update Users Set [Password] = 'pw' Where UserName = 'clerk'");
			frmUsers users = new frmUsers();
			string shown = null;
			Ui.OnDialog<frmUser>(f =>
			{
				shown = f.Controls.Find("txtUserName", true)[0].Text + "/" + f.Controls.Find("cboUserLevel", true)[0].Text;
				Fill(f, "senior", 2, "");
			});
			OnUser(users, "clerk", "&Edit User");
			Assert.Equal("clerk/User", shown);
			// ID 2 is "clerk", the first user added after the seeded admin.
			var row = TestDb.Rows("Select UserName, UserLevel, Password From Users Where ID = 2").Rows[0];
			Assert.Equal(new object[] { "senior", (byte)2, System.DBNull.Value }, row.ItemArray);

			OnUser(users, "senior", "&Delete User");
			Assert.Equal(1, System.Convert.ToInt32(TestDb.Value("Select Count(*) From Users")));
			Assert.Equal(new[] { "admin" }, Users(users).Items.Cast<ListViewItem>().Select(i => i.Text));
			users.Dispose();
		}

		[Fact]
		public void YourOwnAccountAndAHigherOneCannotBeDeleted()
		{
			TestDb.Create();
			AddUser("boss", 3);
			TestDb.LogOn(AddUser("super", 2), "");
			frmUsers users = new frmUsers();
			var said = new List<string>();
			// Each message box handler is queued just before the delete that raises it, so the
			// messages arrive in order. The count of 3 shows that neither account was removed.
			Ui.OnMessageBox(DialogResult.OK, s => said.Add(s));
			OnUser(users, "super", "&Delete User");
			Ui.OnMessageBox(DialogResult.OK, s => said.Add(s));
			OnUser(users, "boss", "&Delete User");
			Assert.Equal(new[] { "You cannot delete your own user account.", "You cannot delete a user account with a higher level than yours." }, said);
			Assert.Equal(3, System.Convert.ToInt32(TestDb.Value("Select Count(*) From Users")));
			users.Dispose();
		}

		[Fact]
		public void ARightsLevelChangeTakesEffectAtTheNextLogOn()
		{
			TestDb.Create();
			int clerk = AddUser("clerk", 1);
			TestDb.LogOn(clerk, "");
			// At level 1 the clerk starts out with the Reports right.
			Assert.True(CSession.Reports);

			TestDb.LogOn(1, "");
			frmUsers users = new frmUsers();
			string before = null;
			Ui.OnDialog<frmSecurityLevels>(f =>
			{
				ComboBox reports = (ComboBox)f.Controls.Find("cboReports", true)[0];
				before = reports.Text;
				// Raising the Reports level to 2 takes that right away from level-1 users.
				reports.SelectedValue = 2;
				f.AcceptButton.PerformClick();
			});
			Users(users);
			// buttonEx1 opens frmSecurityLevels, which the handler above answers.
			Click(users, "buttonEx1");
			users.Dispose();
			Assert.Equal("User", before);
			Assert.Equal(2, TestDb.Value("Select Reports From SecurityLevels"));

			// LogOn runs LoginNewUser, which reads the rights again, so only now does the clerk
			// lose Reports while keeping AddCases.
			TestDb.LogOn(clerk, "");
			Assert.False(CSession.Reports);
			Assert.True(CSession.AddCases);
		}

		static string[] Items(string lookupId)
		{
			// The combo loads its items only once it is on a shown form; GetItemText turns each
			// item into the text the user sees.
			Form f = new Form();
			LookupCombo c = new LookupCombo();
			c.LookupID = lookupId;
			f.Controls.Add(c);
			f.Show();
			string[] items = c.Items.Cast<object>().Select(c.GetItemText).ToArray();
			f.Dispose();
			return items;
		}

		[Fact]
		public void AReadOnlyOrHigherLevelLookupOffersNoNewValueToALowerUser()
		{
			TestDb.Create();
			int super = AddUser("super", 2);
			frmUsers users = new frmUsers();
			bool titleUpdateable = false;
			Ui.OnDialog<frmLookupSettings>(f =>
			{
				ListBox lists = (ListBox)f.Controls.Find("lstLookups", true)[0];
				CheckBox updateable = (CheckBox)f.Controls.Find("chkUpdateable", true)[0];
				// Title starts out updateable; unchecking it, then moving to Branch and giving it
				// level 3, saves both changes through one OK.
				lists.SelectedItem = "Title";
				titleUpdateable = updateable.Checked;
				updateable.Checked = false;
				lists.SelectedItem = "Branch";
				((ComboBox)f.Controls.Find("cboSecurityLevel", true)[0]).SelectedValue = 3;
				f.AcceptButton.PerformClick();
			});
			Users(users);
			Click(users, "cmdLookupSecurity");
			users.Dispose();
			Assert.True(titleUpdateable);
			// Admin is level 3, so Branch still offers "<new value>"; Title offers nothing once it
			// can no longer be updated.
			Assert.Equal(new[] { "<new value>" }, Items("Branch"));
			Assert.Empty(Items("Title"));

			TestDb.LogOn(super, "");
			// At level 2 the user is below Branch's level 3, so no new value is offered.
			Assert.Empty(Items("Branch"));
			Assert.Equal(new object[] { false, 3 }, new[] { TestDb.Value("Select Updateable From LookupDefinitions Where ID = 'Title'"),
				TestDb.Value("Select SecurityLevel From LookupDefinitions Where ID = 'Branch'") });
		}
	}
}

/*
 * Tests for the LookupCombo lists fed from lookup tables and for CompanyLookup company lists,
 * including adding, editing, deleting and reassigning their values. Controls are placed on a shown
 * Form first, and user actions are imitated: Pick sets the index and then raises
 * SelectionChangeCommitted through reflection, and RightClick queues a menu choice before opening
 * the context menu. Dialogs opened by these actions are answered by Ui.OnDialog callbacks
 * registered beforehand. The database is then read back through TestDb. Refused is shared with
 * other test classes and checks that a dialog refusing its input stays open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DebtManagerTest.InterfaceComponents;
using DebtManagerTest.LookupComboObjects;
using Xunit;

namespace DebtManagerTest.Tests
{
	/// <summary>Issue 5: the lookup lists (LookupCombo) and the company lists (CompanyLookup).</summary>
	public class LookupTests
	{
		/// <summary>
		/// Hosts the control on a shown form, so it gets a handle and a parent as it would in the
		/// application before its items are read.
		/// </summary>
		static T Shown<T>(T c) where T : Control
		{
			Form f = new Form();
			f.Controls.Add(c);
			f.Show();
			return c;
		}

		/// <summary>
		/// LookupID selects the lookup; "Title" is checked against rows of TitleLookup.
		/// </summary>
		static LookupCombo Combo(string lookupId)
		{
			LookupCombo c = new LookupCombo();
			c.LookupID = lookupId;
			return Shown(c);
		}

		static string[] Items(ComboBox c)
		{
			// GetItemText applies the combo's DisplayMember, so bound items yield their shown
			// text.
			return c.Items.Cast<object>().Select(c.GetItemText).ToArray();
		}

		/// <summary>The user picks an entry of the list.</summary>
		static void Pick(ComboBox c, string text)
		{
			// FindStringExact returns -1 when the text is absent, which clears the selection.
			c.SelectedIndex = c.FindStringExact(text);
			// Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
			// protected raiser is called as a user's choice would call it.
			typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
		}

		/// <summary>The user right-clicks the control and chooses the menu item.</summary>
		internal static void RightClick(Control c, int x, int y, string item)
		{
			// The menu item is queued before the right-click opens the menu, so it is chosen as
			// soon as the menu appears.
			CaseIndexTests.Pick(item);
			CaseIndexTests.RightClick(c, new System.Drawing.Point(x, y));
		}

		static void Title(string description)
		{
			// The description is spliced into the SQL, so test values must contain no quote.
			cMyDB.Execute("Insert Into TitleLookup (Description, LastUpdated, LastUser) Values ('" + description + "', Now, 'x')");
		}

		static void Enter(string description)
		{
			// Only queues the answer: the next LookupAddAndEditForm shown gets this description
			// and is accepted.
			Ui.OnDialog<LookupAddAndEditForm>(f =>
			{
				f.txtDescription.Text = description;
				f.AcceptButton.PerformClick();
			});
		}

		static string[] Column(string sql)
		{
			// Appending "" turns DBNull into an empty string and numbers into text.
			return TestDb.Rows(sql).Rows.Cast<DataRow>().Select(r => r[0] + "").ToArray();
		}

		[Fact]
		public void ALookupListsItsValuesAndNewValueAddsOne()
		{
			TestDb.Create();
			Title("Mr");
			Title("Mrs");
			LookupCombo c = Combo("Title");
			// For the logged-on admin, "<new value>" is the last entry after the stored values.
			Assert.Equal(new[] { "Mr", "Mrs", "<new value>" }, Items(c));

			Enter("Dr");
			// Choosing "<new value>" opens the add dialog that Enter answered.
			Pick(c, "<new value>");
			Assert.Equal(new[] { "Dr", "Mr", "Mrs" }, Column("Select Description From TitleLookup Order By Description"));
			// The new value is added before "<new value>", not sorted in with the others, and
			// becomes the selection.
			Assert.Equal(new[] { "Mr", "Mrs", "Dr", "<new value>" }, Items(c));
			Assert.Equal("Dr", c.Text);
		}

		[Fact]
		public void NewValueIsOfferedOnlyToAUserOfTheListsLevel()
		{
			TestDb.Create();
			cMyDB.Execute("Insert Into Users (UserName, UserLevel) Values ('clerk', 1)");
			// Logs on as a level-1 user. The assertion below shows "<new value>" is no longer
			// offered.
			TestDb.LogOn((int)TestDb.Value("Select ID From Users Where UserName = 'clerk'"), "");
			Title("Mr");
			LookupCombo c = Combo("Title");
			Assert.Equal(new[] { "Mr" }, Items(c));
		}

		[Fact]
		public void ADuplicateValueIsRefused()
		{
			TestDb.Create();
			Title("Mr");
			LookupCombo c = Combo("Title");
			string said = null;
			// Differs from "Mr" only in case, and is expected to be refused as a duplicate.
			Enter("mr");
			Ui.OnMessageBox(DialogResult.OK, s =>
			{
				said = s;
				// After the refusal the add dialog is expected again. Cancelling it ends the
				// sequence with only "Mr" stored.
				Ui.OnDialog<LookupAddAndEditForm>(f => f.CancelButton.PerformClick());
			});
			Pick(c, "<new value>");
			Assert.Equal("The data you have entered cannot be accepted as it would conflict with an existing item in this list.", said);
			Assert.Equal(new[] { "Mr" }, Column("Select Description From TitleLookup"));
		}

		[Fact]
		public void EditChangesTheSelectedValue()
		{
			TestDb.Create();
			Title("Mr");
			Title("Dr");
			LookupCombo c = Combo("Title");
			c.SelectedIndex = c.FindStringExact("Dr");
			string shown = null;
			Ui.OnDialog<LookupAddAndEditForm>(f =>
			{
				shown = f.txtDescription.Text;
				f.txtDescription.Text = "Prof";
				f.AcceptButton.PerformClick();
			});
			// Menu item 3 is the edit entry. The dialog opens with the selected value, "Dr".
			c.ContextMenu.MenuItems[3].PerformClick();
			Assert.Equal("Dr", shown);
			Assert.Equal(new[] { "Mr", "Prof" }, Column("Select Description From TitleLookup Order By Description"));
			Assert.Equal("Prof", c.Text);
		}

		/// <summary>ActionType has a numeric ID, so this also checks the replacement of such a value.</summary>
		[Fact]
		public void DeletingAValueInUseAsksForItsReplacementAndMovesItsUses()
		{
			TestDb.Create();
			cMyDB.Execute("Insert Into ActionTypeLookup (Description, LastUpdated) Values ('Call', Now)");
			cMyDB.Execute("Insert Into ActionTypeLookup (Description, LastUpdated) Values ('Visit', Now)");
			// ActionType 2 is the ID of "Visit", the second row inserted.
			cMyDB.Execute("Insert Into Diary (CaseID, ActionType, Description, LastUser) Values (1, 2, 'Ring', 'x')");
			LookupCombo c = Combo("ActionType");
			c.SelectedIndex = c.FindStringExact("Visit");
			string existing = null;
			// Yes confirms the delete, after which the value still in use calls for a replacement.
			Ui.OnMessageBox(DialogResult.Yes);
			Ui.OnDialog<LookupReAssignForDeletion>(f =>
			{
				existing = f.txtExisting.Text;
				// The replacement dialog shows the value being deleted and lets "Call" be chosen.
				f.cboNewValue.SelectedIndex = f.cboNewValue.FindStringExact("Call");
				f.AcceptButton.PerformClick();
			});
			// Menu item 4 is the delete entry.
			c.ContextMenu.MenuItems[4].PerformClick();
			Assert.Equal("Visit", existing);
			Assert.Equal(new[] { "Call" }, Column("Select Description From ActionTypeLookup"));
			// The diary row now refers to "Call", ID 1.
			Assert.Equal(new[] { "1" }, Column("Select ActionType From Diary"));
			Assert.Equal(new[] { "Call", "<new value>" }, Items(c));
		}

		[Fact]
		public void CancellingTheReplacementKeepsTheValueAndItsUses()
		{
			TestDb.Create();
			Title("Mr");
			Title("Dr");
			// Title is stored as text, so this person uses "Dr" by its description.
			cMyDB.Execute("Insert Into People (CaseID, Title) Values (1, 'Dr')");
			LookupCombo c = Combo("Title");
			c.SelectedIndex = c.FindStringExact("Dr");
			Ui.OnMessageBox(DialogResult.Yes);
			// Cancelling the replacement is expected to leave both the value and the person's
			// title unchanged.
			Ui.OnDialog<LookupReAssignForDeletion>(f => f.CancelButton.PerformClick());
			c.ContextMenu.MenuItems[4].PerformClick();
			Assert.Equal(new[] { "Dr", "Mr" }, Column("Select Description From TitleLookup Order By Description"));
			Assert.Equal(new[] { "Dr" }, Column("Select Title From People"));
		}

		static void Company(string shortName, string fullName, string role)
		{
			// role is a column name spliced into the SQL and set to 1 for the company.
			cMyDB.Execute("Insert Into Companies (ShortName, FullName, " + role + ", LastUpdated) Values ('" + shortName + "', '" + fullName + "', 1, Now)");
		}

		/// <summary>
		/// Seeds two estate agents and one valuer. The ListUpdated handler records the combo text
		/// on each firing, so tests can count firings and see the text.
		/// </summary>
		static CompanyLookup EstateAgents(List<string> updates)
		{
			Company("EA1", "Estate One", "ValidForEstateAgent");
			Company("EA2", "Estate Two", "ValidForEstateAgent");
			Company("VAL", "Valuer Co", "ValidForValuer");
			CompanyLookup c = new CompanyLookup();
			c.ValidForEstateAgent = true;
			c.zDataBound = true;
			c.ListUpdated += delegate { updates.Add(c.Text); };
			return Shown(c);
		}

		static void Set(Form f, string control, string text)
		{
			// Searches nested containers, since the named control may not sit directly on the
			// form.
			f.Controls.Find(control, true)[0].Text = text;
		}

		[Fact]
		public void ACompanyLookupListsOnlyTheCompaniesValidForItsRole()
		{
			TestDb.Create();
			CompanyLookup c = EstateAgents(new List<string>());
			// Only companies flagged for the lookup's role are listed, by full name.
			Assert.Equal(new[] { "Estate One", "Estate Two" }, Items(c));
			CompanyLookup valuers = new CompanyLookup();
			valuers.ValidForValuer = true;
			valuers.zDataBound = true;
			Assert.Equal(new[] { "Valuer Co" }, Items(Shown(valuers)));
		}

		[Fact]
		public void ANewCompanyFromTheLookupTakesItsRoleAndIsListed()
		{
			TestDb.Create();
			var updates = new List<string>();
			CompanyLookup c = EstateAgents(updates);
			bool preset = false;
			Ui.OnDialog<frmCompanies>(f =>
			{
				// The new-company dialog opens with the estate-agent role already ticked.
				preset = ((CheckBox)f.Controls.Find("chkEstateAgent", true)[0]).Checked;
				Set(f, "txtShortName", "EA3");
				Set(f, "txtFullName", "Estate Three");
				f.AcceptButton.PerformClick();
			});
			RightClick(c, 2, 2, "&New Company");
			Assert.True(preset);
			DataRow r = TestDb.Rows("Select * From Companies Where ShortName = 'EA3'").Rows[0];
			// CreateUser is the logged-on user, "admin" after TestDb.Create.
			Assert.Equal(new object[] { "Estate Three", true, false, "admin" }, new[] { r["FullName"], r["ValidForEstateAgent"], r["ValidForValuer"], r["CreateUser"] });
			Assert.Equal(new[] { "Estate One", "Estate Two", "Estate Three" }, Items(c));
			// ListUpdated fired once for the added company.
			Assert.Single(updates);
		}

		[Fact]
		public void EditCompanySavesItAndTheListShowsTheChange()
		{
			TestDb.Create();
			var updates = new List<string>();
			CompanyLookup c = EstateAgents(updates);
			// SelectedValue is the company's short name.
			c.SelectedValue = "EA2";
			Ui.OnDialog<frmCompanies>(f =>
			{
				Set(f, "txtFullName", "Estate 2 Ltd");
				f.AcceptButton.PerformClick();
			});
			RightClick(c, 2, 2, "&Edit Company");
			Assert.Equal("Estate 2 Ltd", TestDb.Value("Select FullName From Companies Where ShortName = 'EA2'"));
			Assert.Equal("admin", TestDb.Value("Select LastUser From Companies Where ShortName = 'EA2'"));
			// The one recorded update carries the edited full name.
			Assert.Equal(new[] { "Estate 2 Ltd" }, updates);
		}

		[Fact]
		public void ACompanyChangedByAnotherUserShowsTheConflictAndSavesWhenTold()
		{
			TestDb.Create();
			CompanyLookup c = EstateAgents(new List<string>());
			c.SelectedValue = "EA2";
			bool conflict = false;
			Ui.OnDialog<frmCompanies>(f =>
			{
				// Changes the row after the dialog has read it, including LastUpdated, so saving
				// meets the other user's change.
				cMyDB.Execute("Update Companies Set FullName = 'Theirs', LastUpdated = '2001-01-01 00:00:00.000' Where ShortName = 'EA2'");
				Ui.OnDialog<RecordConflict>(rc =>
				{
					conflict = true;
					// Accepting in RecordConflict keeps this dialog's value, as the final
					// assertion shows.
					rc.AcceptButton.PerformClick();
				});
				Set(f, "txtFullName", "Mine");
				f.AcceptButton.PerformClick();
			});
			RightClick(c, 2, 2, "&Edit Company");
			Assert.True(conflict);
			Assert.Equal("Mine", TestDb.Value("Select FullName From Companies Where ShortName = 'EA2'"));
		}

		[Fact]
		public void DeletingACompanyInUseGivesItsUsesToTheReplacement()
		{
			TestDb.Create();
			var updates = new List<string>();
			CompanyLookup c = EstateAgents(updates);
			// A case uses EA1, so EA1 cannot be deleted without a replacement.
			cMyDB.Execute("Insert Into Cases (EstateAgent, LastUser) Values ('EA1', 'x')");
			c.SelectedValue = "EA1";
			var said = new List<string>();
			Ui.OnDialog<frmCompanies>(f =>
			{
				Button delete = (Button)f.Controls.Find("cmdDelete", true)[0];
				ComboBox replacement = (ComboBox)f.Controls.Find("cboReplacement", true)[0];
				Assert.Equal(new[] { "Estate One", "Estate Two" }, Items(replacement));
				// The first delete, with no replacement chosen, is expected to show the "in use"
				// message.
				Ui.OnMessageBox(DialogResult.OK, s => said.Add(s));
				delete.PerformClick();
				replacement.SelectedValue = "EA2";
				// The first Yes queues the second, so both confirmations of the second delete are
				// answered. Together with the first message, three texts are recorded.
				Ui.OnMessageBox(DialogResult.Yes, s => { said.Add(s); Ui.OnMessageBox(DialogResult.Yes, s2 => said.Add(s2)); });
				delete.PerformClick();
			});
			RightClick(c, 2, 2, "&Edit Company");
			Assert.Equal(3, said.Count);
			Assert.StartsWith("The company you want to delete is in use in the database. Select the company", said[0]);
			Assert.StartsWith("Are you sure you want to delete the selected company", said[2]);
			Assert.Equal(new[] { "EA2", "VAL" }, Column("Select ShortName From Companies"));
			// The case's estate agent has moved to the replacement, EA2.
			Assert.Equal(new[] { "EA2" }, Column("Select EstateAgent From Cases"));
			// After the delete the combo lists only the remaining estate agent.
			Assert.Equal(new[] { "Estate Two" }, Items(c));
			Assert.Single(updates);
		}

		/// <summary>
		/// Opens the dialog; the answer makes the input refused, presses OK, notes whether the dialog began
		/// to close, then cancels. Returns whether the dialog stayed open and what the refusal said, up to its "[".
		/// </summary>
		internal static string Refused<T>(Action open, Action<T> refuse) where T : Form
		{
			string said = null;
			bool closing = false, stayed = false;
			Ui.OnDialog<T>(f =>
			{
				// Set when the form starts closing. If OK accepted the input, this flag is raised
				// before stayed is read below.
				f.FormClosing += delegate { closing = true; };
				refuse(f);
				Ui.OnMessageBox(DialogResult.OK, s => said = s);
				f.AcceptButton.PerformClick();
				// Read before the Cancel click, which closes the form.
				stayed = !closing;
				f.CancelButton.PerformClick();
			});
			open();
			// Only the text before the first "[" is returned, trimmed.
			return (stayed ? "open: " : "closed: ") + said.Split('[')[0].Trim();
		}

		[Fact]
		public void ARefusedInputKeepsItsDialogOpen()
		{
			TestDb.Create();
			CompanyLookup c = EstateAgents(new List<string>());
			Assert.Equal(new[]
			{
				"open: Please provide a short name and a full name for the company.",
				"open: Choose the letter to merge.",
				"open: Please select a level for every right.",
				"open: The lookup settings could not be saved.",
			}, new[]
			{
				Refused<frmCompanies>(() => RightClick(c, 2, 2, "&New Company"), f => Set(f, "txtFullName", "No Short Name")),
				Refused<frmBulkMailMerge>(() => new frmBulkMailMerge().ShowDialog(), f => { }),
				Refused<frmSecurityLevels>(() => new frmSecurityLevels().ShowDialog(), f => ((ComboBox)f.Controls.Find("cboReports", true)[0]).SelectedIndex = -1),
				Refused<frmLookupSettings>(() => new frmLookupSettings().ShowDialog(), f =>
				{
					CheckBox updateable = (CheckBox)f.Controls.Find("chkUpdateable", true)[0];
					updateable.Checked = !updateable.Checked;
					// Dropping the table makes the settings save fail after a setting has changed.
					cMyDB.Execute("Drop Table LookupDefinitions");
				}),
			});
			// The refused company input added no row to the three seeded companies.
			Assert.Equal(3, Convert.ToInt32(TestDb.Value("Select Count(*) From Companies")));
		}
	}
}

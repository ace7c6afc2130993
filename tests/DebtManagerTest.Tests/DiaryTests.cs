/*
 * Tests of the diary, driven through its dialogs and list as a user would use them. Ui.OnDialog
 * and Ui.OnMessageBox register handlers before the call that opens the dialog, and each handler
 * runs while that dialog is shown. Pick and RightClick, imported from CaseIndexTests, choose a
 * context-menu entry and record the captions offered. ActionType and Entry seed rows with literal
 * SQL and return the newest ID. The tests check entry creation, refusal of incomplete entries, the
 * pending list and its menu, handling of rows changed or deleted by another user, and a case list
 * that follows the session's selected case.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DebtManagerTest.InterfaceComponents;
using static DebtManagerTest.Tests.CaseIndexTests;
using Xunit;

namespace DebtManagerTest.Tests
{
	public class DiaryTests
	{
		/// <summary>
		/// Values are spliced into the SQL between quotes, so they must not contain a quote.
		/// Max(ID) is the row just inserted because the table starts empty.
		/// </summary>
		static int ActionType(string description, string picture)
		{
			cMyDB.Execute("Insert Into ActionTypeLookup (Description, PictureType) Values ('" + description + "', '" + picture + "')");
			return (int)TestDb.Value("Select Max(ID) From ActionTypeLookup");
		}

		static int Entry(int action, string description, object caseId, object userId, DateTime due, bool completed = false)
		{
			// A null case or user becomes SQL Null, which the list treats as "all users" or "no
			// case". The due date is stored as midnight, and completed as 1 or 0.
			cMyDB.Execute("Insert Into Diary (ActionType, Description, CaseID, UserID, ActionDate, Completed) Values (" + action + ", '" + description + "', "
				+ (caseId ?? "Null") + ", " + (userId ?? "Null") + ", '" + due.ToString("yyyy-MM-dd") + " 00:00:00.000', " + (completed ? 1 : 0) + ")");
			return (int)TestDb.Value("Select Max(ID) From Diary");
		}

		/// <summary>As a user fills the dialog: the action chosen (null: left alone), the text typed, then (FillAndOk) OK.</summary>
		static void Fill(Form f, object action, string description)
		{
			ComboBox type = (ComboBox)Find(f, "cboActionType");
			if (action != null)
			{
				// Focus moves through the controls in the order a user would, and ends on OK, so
				// each edited control has been left before the click.
				type.Focus();
				type.SelectedValue = action;
			}
			Find(f, "txtDescription").Focus();
			Find(f, "txtDescription").Text = description;
			Find(f, "cmdOK").Focus();
		}

		static void FillAndOk(Form f, object action, string description)
		{
			Fill(f, action, description);
			((Button)Find(f, "cmdOK")).PerformClick();
		}

		static Point Middle(ListViewItem item)
		{
			// This point is 5 pixels in from the item's left edge at half its height, so it falls
			// inside the first column of that row.
			return new Point(item.Bounds.X + 5, item.Bounds.Y + item.Bounds.Height / 2);
		}

		static ListViewItem Item(DiaryListView lv, int id)
		{
			// Each item's Tag holds its Diary ID; First throws if the entry is not listed.
			return lv.Items.Cast<ListViewItem>().First(i => (int)i.Tag == id);
		}

		[Fact]
		public void DiariseSavesAnActionForACaseAndUserOrForNoCaseAndAllUsers()
		{
			TestDb.Create();
			int call = ActionType("Phone call", "2");
			int a = Case("A0001");
			Case("A0002");

			Ui.OnDialog<frmDiarise>(f =>
			{
				// When a case is passed the case combo preselects it; without one it shows -1.
				Assert.Equal(a, ((ComboBox)Find(f, "cboCases")).SelectedValue);
				((MonthCalendar)Find(f, "dtActionDate")).SetDate(DateTime.Today.AddDays(3));
				FillAndOk(f, call, "Ring the borrower");
			});
			CDiary.Diarise(a);

			Ui.OnDialog<frmDiarise>(f =>
			{
				Assert.Equal(-1, ((ComboBox)Find(f, "cboCases")).SelectedValue);
				((CheckBox)Find(f, "chkAllUsers")).Checked = true;
				FillAndOk(f, call, "Team meeting");
			});
			CDiary.Diarise();

			var rows = TestDb.Rows("Select * From Diary Order By ID").Rows;
			Assert.Equal(2, rows.Count);
			// The first entry goes to user 1 with CreateUser admin, is not completed, and uses the
			// date picked three days ahead.
			Assert.Equal(new object[] { a, 1, call, "Ring the borrower", DateTime.Today.AddDays(3), false, "admin" },
				new[] { rows[0]["CaseID"], rows[0]["UserID"], rows[0]["ActionType"], rows[0]["Description"], rows[0]["ActionDate"], rows[0]["Completed"], rows[0]["CreateUser"] });
			// With All Users ticked and no case, both IDs are stored as Null. The date is today
			// because the calendar was left alone.
			Assert.Equal(new object[] { DBNull.Value, DBNull.Value, "Team meeting", DateTime.Today },
				new[] { rows[1]["CaseID"], rows[1]["UserID"], rows[1]["Description"], rows[1]["ActionDate"] });
		}

		[Fact]
		public void AnEntryWithoutDescriptionOrActionTypeIsRefusedAndItsDialogStaysOpen()
		{
			TestDb.Create();
			int call = ActionType("Phone call", "2");
			// Refused returns text starting "open: " when the dialog stays open after OK, and the
			// text names the field that is missing.
			string[] said =
			{
				LookupTests.Refused<frmDiarise>(() => CDiary.Diarise(), f => Fill(f, call, "")),
				LookupTests.Refused<frmDiarise>(() => CDiary.Diarise(), f => Fill(f, null, "Ring the borrower")),
				LookupTests.Refused<frmCompleteDiary>(() => CDiary.NewJournal(), f => Fill(f, call, ""))
			};

			Assert.All(said, s => Assert.StartsWith("open: ", s));
			Assert.Contains("Description", said[0]);
			Assert.Contains("ActionType", said[1]);
			Assert.Contains("Description", said[2]);
			// None of the three refused dialogs saved a row.
			Assert.Equal(0, Convert.ToInt32(TestDb.Value("Select Count(*) From Diary")));
		}

		[Fact]
		public void AJournalEntryIsSavedDoneTodayWithOrWithoutACase()
		{
			TestDb.Create();
			int visit = ActionType("Visit", "4");
			int a = Case("A0001");

			bool buttonsShown = false;
			Ui.OnDialog<frmCompleteDiary>(f =>
			{
				Assert.Equal("Journal Entry", f.Text);
				Assert.Equal(a, ((ComboBox)Find(f, "cboCases")).SelectedValue);
				// The check runs inside the handler while the form exists; the flag is asserted
				// after the dialog has closed.
				buttonsShown = Find(f, "cmdOK").Bottom <= f.ClientSize.Height && Find(f, "cmdCancel").Bottom <= f.ClientSize.Height;
				FillAndOk(f, visit, "Visited the property");
			});
			CDiary.NewJournal(a);
			Assert.True(buttonsShown);
			Ui.OnDialog<frmCompleteDiary>(f => FillAndOk(f, visit, "Spoke to the lender"));
			CDiary.NewJournal();

			var rows = TestDb.Rows("Select * From Diary Order By ID").Rows;
			// A journal entry is saved already completed, with DateActioned set to today.
			Assert.Equal(new object[] { a, 1, true, DateTime.Today, "Visited the property" },
				new[] { rows[0]["CaseID"], rows[0]["UserID"], rows[0]["Completed"], rows[0]["DateActioned"], rows[0]["Description"] });
			Assert.Equal(new object[] { DBNull.Value, true, "Spoke to the lender" },
				new[] { rows[1]["CaseID"], rows[1]["Completed"], rows[1]["Description"] });
		}

		[Fact]
		public void TheMainListShowsTheDueEntriesOfTheUserAndOfAllAndItsMenuCompletesAndDeletesThem()
		{
			TestDb.Create();
			int call = ActionType("Phone call", "3");
			int a = Case("A0001");
			// Only the first three entries should be pending: due by today, for user 1 or for all
			// users, and not done. The other three are future, another user's, or completed.
			int mine = Entry(call, "Ring the borrower", a, 1, DateTime.Today);
			int everyone = Entry(call, "Team meeting", null, null, DateTime.Today.AddDays(-1));
			int loose = Entry(call, "Post", null, 1, DateTime.Today.AddDays(-2));
			Entry(call, "Not due", a, 1, DateTime.Today.AddDays(1));
			Entry(call, "For another user", a, 2, DateTime.Today);
			Entry(call, "Done", a, 1, DateTime.Today, true);

			using (Form form = new Form())
			{
				DiaryListView lv = new DiaryListView();
				lv.Dock = DockStyle.Fill;
				lv.PendingEntriesOnly = true;
				form.Controls.Add(lv);
				form.Show();
				lv.GetData();
				Assert.Equal(new[] { mine, everyone, loose }, lv.Items.Cast<ListViewItem>().Select(i => (int)i.Tag));
				// The first three columns show the due date, the case's account number and the
				// action type's description.
				Assert.Equal(new[] { DateTime.Today.ToShortDateString(), "A0001", "Phone call" }, Item(lv, mine).SubItems.Cast<ListViewItem.ListViewSubItem>().Take(3).Select(s => s.Text));
				Assert.Equal("", Item(lv, everyone).SubItems[1].Text);
				// The image index matches the PictureType "3" given to the action type.
				Assert.Equal(3, Item(lv, mine).ImageIndex);

				// Choosing Complete opens frmCompleteDiary filled with the entry's text, and OK
				// there completes it.
				Ui.OnDialog<frmCompleteDiary>(f =>
				{
					Assert.Equal("Ring the borrower", Find(f, "txtDescription").Text);
					Button ok = (Button)Find(f, "cmdOK");
					ok.Focus();
					ok.PerformClick();
				});
				List<string> shown = Pick("&Complete");
				RightClick(lv, Middle(Item(lv, mine)));
				// This is the full menu offered for a pending entry that has a case.
				Assert.Equal(new[] { "&Edit Entry", "&Complete", "&Completed Today", "&Delete", "&Go to Case", "&New Entry", "&New Journal Entry" }, shown);

				// Completed Today completes the entry with no dialog, and Delete removes the row;
				// each drops out of the pending list.
				Pick("&Completed Today");
				RightClick(lv, Middle(Item(lv, everyone)));
				Pick("&Delete");
				RightClick(lv, Middle(Item(lv, loose)));

				Assert.Empty(lv.Items);
			}
			var done = TestDb.Rows("Select Completed, DateActioned From Diary Where ID In (" + mine + ", " + everyone + ")").Rows;
			// Both completed entries hold today as DateActioned.
			Assert.All(done.Cast<System.Data.DataRow>(), r => Assert.Equal(new object[] { true, DateTime.Today }, new[] { r["Completed"], r["DateActioned"] }));
			Assert.Equal(0, Convert.ToInt32(TestDb.Value("Select Count(*) From Diary Where ID = " + loose)));
		}

		[Fact]
		public void AnEntryChangedOrDeletedByAnotherUserMeanwhileIsNotLostOrOverwrittenUnasked()
		{
			TestDb.Create();
			int call = ActionType("Phone call", "1");
			int gone = Entry(call, "Gone", null, 1, DateTime.Today);
			int mine = Entry(call, "Mine", null, 1, DateTime.Today);
			int theirs = Entry(call, "Theirs", null, 1, DateTime.Today);
			using (Form form = new Form())
			{
				DiaryListView lv = new DiaryListView();
				lv.PendingEntriesOnly = true;
				form.Controls.Add(lv);
				form.Show();
				lv.GetData();
				// The row is deleted after the list was loaded, so the list still shows it.
				cMyDB.Execute("Delete From Diary Where ID = " + gone);
				var said = new List<string>();
				Ui.OnMessageBox(DialogResult.OK, said.Add);
				Pick("&Edit Entry");
				RightClick(lv, Middle(Item(lv, gone)));
				// Editing the vanished entry reports the deletion and drops it from the list,
				// leaving the other two.
				Assert.Equal(new[] { "The item selected cannot be displayed, it has been deleted by another user." }, said);
				Assert.Equal(new[] { mine, theirs }, lv.Items.Cast<ListViewItem>().Select(i => (int)i.Tag).OrderBy(i => i));
			}

			// For mine the conflict is answered Save, for theirs Cancel. The handler changes the
			// row after the dialog has loaded, so OK meets a newer LastUpdated.
			foreach (string answer in new[] { "cmdSave", "cmdCancel" })
			{
				int id = answer == "cmdSave" ? mine : theirs;
				Ui.OnDialog<frmCompleteDiary>(f =>
				{
					cMyDB.Execute("Update Diary Set Notes = 'changed', LastUpdated = '2020-01-02 03:04:05.000' Where ID = " + id);
					Ui.OnDialog<RecordConflict>(c => ((Button)Find(c, answer)).PerformClick());
					FillAndOk(f, null, "Done");
				});
				CDiary.CompleteDiary(id);
			}
			var rows = TestDb.Rows("Select Completed, Description, Notes From Diary Where ID In (" + mine + ", " + theirs + ") Order By ID").Rows;
			// Save writes this user's values over the other change, so Notes is back to Null.
			// Cancel keeps the other user's Notes, and the entry stays open.
			Assert.Equal(new object[] { true, "Done", DBNull.Value }, rows[0].ItemArray);
			Assert.Equal(new object[] { false, "Theirs", "changed" }, rows[1].ItemArray);
		}

		[Fact]
		public void TheCaseListFollowsTheOpenCaseAndChangesMadeElsewhere()
		{
			TestDb.Create();
			int call = ActionType("Phone call", "1");
			int a = Case("A0001"), b = Case("A0002");
			int due = Entry(call, "Ring", a, 1, DateTime.Today.AddDays(5));
			int others = Entry(call, "Their call", a, 2, DateTime.Today, true);
			Entry(call, "Their task", a, 2, DateTime.Today);
			int bs = Entry(call, "Write", b, null, DateTime.Today);

			using (Form form = new Form())
			{
				CSession.SelectCase(a);
				DiaryListView lv = new DiaryListView();
				lv.Dock = DockStyle.Fill;
				form.Controls.Add(lv);
				form.Show();
				lv.GetData();
				// Without PendingEntriesOnly the list follows the selected case: the future entry
				// and another user's completed entry appear, but not that user's pending one.
				Assert.Equal(new[] { due, others }, lv.Items.Cast<ListViewItem>().Select(i => (int)i.Tag));
				Assert.Equal(SystemColors.ControlDark, Item(lv, others).ForeColor);

				// Selecting another case refills the list with no call to GetData.
				CSession.SelectCase(b);
				Assert.Equal(new[] { bs }, lv.Items.Cast<ListViewItem>().Select(i => (int)i.Tag));

				CDiary.CompleteDiaryNow(bs);
				// Completing through CDiary updates the shown row in place.
				Assert.Equal("True", Item(lv, bs).SubItems[3].Text);

				// A completed entry's menu offers Re-open but not Complete or Go to Case, and
				// Re-open sets the row back to False.
				List<string> shown = Pick("&Re-open");
				RightClick(lv, Middle(Item(lv, bs)));
				Assert.Contains("&Re-open", shown);
				Assert.DoesNotContain("&Complete", shown);
				Assert.DoesNotContain("&Go to Case", shown);
				Assert.Equal("False", Item(lv, bs).SubItems[3].Text);

				// Editing a pending entry opens frmDiarise, and the new text shows in the list.
				Ui.OnDialog<frmDiarise>(f => FillAndOk(f, null, "Write again"));
				Pick("&Edit Entry");
				RightClick(lv, Middle(Item(lv, bs)));
				Assert.Equal("Write again", Item(lv, bs).SubItems[2].Text);

				// A closed list no longer follows the session.
				form.Dispose();
				CSession.SelectCase(a);
				Assert.Equal(new[] { bs }, lv.Items.Cast<ListViewItem>().Select(i => (int)i.Tag));
			}
		}
	}
}

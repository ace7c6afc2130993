/*
 * Tests for the four history forms built on HistoryBaseForm. Each form lists one case's dated
 * values from its own table, oldest first, and adds, changes and deletes them. Open makes a form
 * by its class name, calls SetupForm with the case, then shows it. Insert seeds rows with a fixed
 * LastUpdated, and Stored reads case 7's values back as decimals. The tests cover the list and its
 * edits, refused input, and rows changed or deleted by another user in the meantime.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DebtManagerTest.Tests
{
	public class HistoryFormTests
	{
		static HistoryBaseForm Open(string form, int caseId)
		{
			// The name is joined to the DebtManagerTest namespace and looked up in the program's
			// assembly.
			var f = (HistoryBaseForm)Activator.CreateInstance(typeof(HistoryBaseForm).Assembly.GetType("DebtManagerTest." + form));
			f.SetupForm(caseId);
			f.Show();
			return f;
		}

		static T Find<T>(Form f, string name) where T : Control
		{
			return (T)f.Controls.Find(name, true).Single();
		}

		static void Insert(string table, string field, int caseId, string asAt, int value)
		{
			// The fixed LastUpdated gives a later update by the test a different stamp than the
			// one the form read.
			cMyDB.Execute("Insert Into " + table + " (CaseID, AsAtDate, " + field + ", LastUpdated) Values (" + caseId + ", '" + asAt + " 00:00:00.000', " + value + ", '2024-01-01 00:00:00.000')");
		}

		static decimal[] Stored(string table, string field)
		{
			// Converting to decimal lets integer and currency columns be compared the same way.
			return TestDb.Rows("Select " + field + " From " + table + " Where CaseID = 7 Order By AsAtDate").Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r[0])).ToArray();
		}

		static string[] Column(ListView lvw, int i)
		{
			return lvw.Items.Cast<ListViewItem>().Select(x => x.SubItems[i].Text).ToArray();
		}

		[Theory]
		[InlineData("frmDegreeHistory", "ArrearsHistory", "Degree", false)]
		[InlineData("frmCapitalBalanceHistory", "CapitalBalanceHistory", "CapitalBalance", true)]
		[InlineData("frmPaymentHistory", "PaymentAmountHistory", "Amount", true)]
		[InlineData("frmMarketPriceHistory", "MarketPriceHistory", "MarketPrice", true)]
		public void ListsTheCasesRowsOldestFirstAndAddsChangesAndDeletesThem(string form, string table, string field, bool currency)
		{
			TestDb.Create();
			// Case 7's rows go in out of date order, and case 8's row must not appear.
			Insert(table, field, 7, "2024-03-01", 5);
			Insert(table, field, 7, "2024-01-01", 3);
			Insert(table, field, 8, "2024-02-01", 9);
			// Currency columns show their values in "c" format, while Degree shows a plain
			// integer.
			Func<int, string> shown = v => currency ? ((decimal)v).ToString("c") : v.ToString();

			using (HistoryBaseForm f = Open(form, 7))
			{
				var lvw = Find<ListView>(f, "lvwHistory");
				Assert.Equal(new[] { new DateTime(2024, 1, 1).ToShortDateString(), new DateTime(2024, 3, 1).ToShortDateString() }, Column(lvw, 0));
				Assert.Equal(new[] { shown(3), shown(5) }, Column(lvw, 1));

				// The new row is dated after both others, so it is listed last.
				Find<DateTimePicker>(f, "dtpAsAtDate").Value = new DateTime(2024, 6, 1);
				Find<TextBox>(f, "txtValue").Text = "7";
				Find<Button>(f, "cmdAdd").PerformClick();
				Assert.Equal(new[] { 3m, 5m, 7m }, Stored(table, field));
				Assert.Equal(shown(7), Column(lvw, 1).Last());
				Assert.Equal("admin", TestDb.Value("Select CreateUser From " + table + " Where " + field + " = 7"));

				// Selecting a row copies its value, in displayed form, into the text box.
				lvw.Items[0].Selected = true;
				Assert.Equal(shown(3), Find<TextBox>(f, "txtValue").Text);
				Find<TextBox>(f, "txtValue").Text = "4";
				Find<Button>(f, "cmdChange").PerformClick();
				Assert.Equal(new[] { 4m, 5m, 7m }, Stored(table, field));

				// After the change, index 1 is the March row with value 5, so that row is deleted.
				lvw.Items[1].Selected = true;
				Find<Button>(f, "cmdDelete").PerformClick();
				Assert.Equal(new[] { 4m, 7m }, Stored(table, field));
				Assert.Equal(new[] { shown(4), shown(7) }, Column(lvw, 1));
			}
		}

		[Fact]
		public void AnEmptyOrInvalidValueOrAMissingDateIsRefused()
		{
			TestDb.Create();
			// Each case must be refused: an empty value, a non-number, an unticked date, and a
			// fraction for Degree.
			foreach (var input in new[] { Tuple.Create("frmCapitalBalanceHistory", "", true), Tuple.Create("frmCapitalBalanceHistory", "abc", true),
				Tuple.Create("frmCapitalBalanceHistory", "100", false), Tuple.Create("frmDegreeHistory", "2.5", true) })
			{
				using (HistoryBaseForm f = Open(input.Item1, 7))
				{
					Find<TextBox>(f, "txtValue").Text = input.Item2;
					Find<DateTimePicker>(f, "dtpAsAtDate").Checked = input.Item3;
					string said = null;
					Ui.OnMessageBox(DialogResult.OK, text => said = text);
					Find<Button>(f, "cmdAdd").PerformClick();
					Assert.StartsWith("Please provide an As At date and a valid ", said);
				}
			}
			// The sum of the two counts is read as a 64-bit value, hence 0L.
			Assert.Equal(0L, Convert.ToInt64(TestDb.Value("Select (Select Count(*) From CapitalBalanceHistory) + (Select Count(*) From ArrearsHistory)")));
		}

		[Fact]
		public void ARowChangedOrDeletedMeanwhileGoesThroughTheConflictPaths()
		{
			TestDb.Create();
			Insert("ArrearsHistory", "Degree", 7, "2024-01-01", 3);
			using (HistoryBaseForm f = Open("frmDegreeHistory", 7))
			{
				var lvw = Find<ListView>(f, "lvwHistory");
				// Changed meanwhile: the conflict dialog is shown and Save writes the dialog's value.
				cMyDB.Execute("Update ArrearsHistory Set Degree = 5, LastUpdated = '2030-01-01 00:00:00.000', LastUser = 'other'");
				lvw.Items[0].Selected = true;
				Find<TextBox>(f, "txtValue").Text = "9";
				Ui.OnDialog<RecordConflict>(c => c.AcceptButton.PerformClick());
				Find<Button>(f, "cmdChange").PerformClick();
				// The stored 9 is the value typed here, not the other user's 5.
				Assert.Equal(9L, Convert.ToInt64(TestDb.Value("Select Degree From ArrearsHistory")));

				// Changed meanwhile, then deleted here: the row is kept, with a message.
				cMyDB.Execute("Update ArrearsHistory Set LastUpdated = '2031-01-01 00:00:00.000'");
				lvw.Items[0].Selected = true;
				string said = null;
				Ui.OnMessageBox(DialogResult.OK, text => said = text);
				Find<Button>(f, "cmdDelete").PerformClick();
				Assert.Equal("This item has been changed by another user and was not deleted.", said);
				Assert.Equal(1L, Convert.ToInt64(TestDb.Value("Select Count(*) From ArrearsHistory")));

				// Deleted meanwhile: the change is skipped, with a message.
				cMyDB.Execute("Delete From ArrearsHistory");
				lvw.Items[0].Selected = true;
				Ui.OnMessageBox(DialogResult.OK, text => said = text);
				Find<Button>(f, "cmdChange").PerformClick();
				Assert.Equal("This item has been deleted by another user, your changes could not be saved.", said);
				// The list also drops the row that no longer exists.
				Assert.Empty(lvw.Items);
			}
		}
	}
}

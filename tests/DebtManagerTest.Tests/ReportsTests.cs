/*
 * Checks the possession-history data engine against cases with known possession and sale dates,
 * and checks that each entry in the reports dialog opens its report. AddCase writes a case with
 * literal SQL, using D for date literals. Field reads a non-public field through reflection so the
 * printed report's title and data can be inspected.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DebtManagerTest.Tests
{
	public class ReportsTests
	{
		static string D(DateTime d)
		{
			// The fixed pattern and invariant culture keep the quoted literal the same whatever
			// the machine's regional settings are.
			return "'" + d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
		}

		static void AddCase(string account, bool archived, DateTime? possessed = null, DateTime? sold = null)
		{
			// Archived is written as a true or false literal, and a missing date is written as
			// Null.
			cMyDB.Execute("Insert Into Cases (AccountNumber, AccountTitle, Archived, PossessionDate, DateSold) Values ('" + account + "', 'Mr " + account + "', "
				+ (archived ? "true" : "false") + ", " + (possessed == null ? "Null" : D(possessed.Value)) + ", " + (sold == null ? "Null" : D(sold.Value)) + ")");
		}

		static object Field(object o, Type declaring, string name)
		{
			// The field is looked up on the type that declares it, because private fields of a
			// base class are not returned when looking up through a derived type.
			return declaring.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		[Fact]
		public void PossessionHistoryCountsEachMonthUpToTheSale()
		{
			TestDb.Create();
			// Counting from the first day of this month: A1 is possessed 3 months back, B2 2
			// months back and sold last month, C3 is archived but possessed this month, and D4 is
			// never possessed.
			DateTime month = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
			AddCase("A1", false, month.AddMonths(-3).AddDays(4));
			// Sold in the month before this one: counted in that month, not in this one.
			AddCase("B2", false, month.AddMonths(-2).AddDays(9), month.AddMonths(-1).AddDays(2));
			AddCase("C3", true, month);
			AddCase("D4", false);

			dsPossessionHistory ds = (dsPossessionHistory)new PinPDataEngine().GetData();

			// A1, B2 and C3 are included, so archived cases count too and D4 is left out.
			Assert.Equal(3, ds.Cases.Count);
			// Month by month: 3 months back gives A1 = 1, 2 back gives A1 and B2 = 2, last month
			// gives A1 and B2 (sold that month) = 2, and this month gives A1 and C3 = 2.
			Assert.Equal(new[] { 1, 2, 2, 2 }, ds.GraphValues.Rows.Cast<DataRow>().Select(r => (int)r["NoInPossession"]));
			Assert.Equal(month.AddMonths(-3), ds.GraphValues.Rows[0]["Month"]);
			Assert.Equal(month, ds.GraphValues.Rows[3]["Month"]);
			// One placeholder row a month, then one row a month for each case in possession.
			Assert.Equal(4 + 7, ds.PropertiesInMonth.Rows.Count);
			int b = (int)TestDb.Value("Select ID From Cases Where AccountNumber = 'B2'");
			// B2 is in the second and third months, so month IDs start at 1 with the earliest
			// month.
			Assert.Equal(new[] { 2, 3 }, ds.PropertiesInMonth.Select("PropertyID = " + b).Select(r => (int)r["MonthID"]));
		}

		[Fact]
		public void PossessionHistoryOfNoPossessedCasesHasNoMonths()
		{
			TestDb.Create();
			AddCase("A1", false);
			dsPossessionHistory ds = (dsPossessionHistory)new PinPDataEngine().GetData();
			Assert.Equal(0, ds.Cases.Count);
			// With no possessed case there are no month rows at all, rather than months with zero
			// counts.
			Assert.Equal(0, ds.GraphValues.Rows.Count);
		}

		[Fact]
		public void EachReportOpensFromTheReportsDialogWithTheActiveCases()
		{
			TestDb.Create();
			AddCase("A1", false, DateTime.Today.AddMonths(-1));
			AddCase("B2", true);
			AddCase("C3", false);
			string[] shown = new string[3];
			int[] rows = new int[3];
			Ui.OnDialog<frmReports>(f =>
			{
				Button run = (Button)f.Controls["cmdRun"];
				// Run is disabled until a report is chosen in the list.
				Assert.False(run.Enabled);
				for (int i = 0; i < 2; i++)
				{
					// The viewer handler writes into the slot for this iteration's report.
					int n = i;
					f.lstReports.SelectedIndex = n;
					Ui.OnDialog<frmReportViewer>(v =>
					{
						shown[n] = v.crvMain.ReportSource.GetType().Name;
						DataGrid grid = (DataGrid)v.crvMain.Controls.OfType<TabControl>().Single().TabPages[0].Controls[0];
						rows[n] = ((DataSet)grid.DataSource).Tables[grid.DataMember].Rows.Count;
						v.Close();
					});
					run.PerformClick();
				}
				// The third report opens in a print preview rather than the viewer.
				f.lstReports.SelectedIndex = 2;
				Ui.OnDialog<PrintPreviewDialog>(p =>
				{
					shown[2] = (string)Field(p.Document, typeof(v4HelperControls.ReportBase), "ReportTitle");
					rows[2] = ((DataTable)Field(p.Document, typeof(v4HelperControls.DataReport), "DataSource")).Rows.Count;
					p.Close();
				});
				run.PerformClick();
				f.Close();
			});
			// The handler is registered before ShowDialog, which blocks until the handler closes
			// the dialog.
			frmReports frm = new frmReports();
			frm.ShowDialog();
			frm.Dispose();

			Assert.Equal(new[] { "SampleReportA", "SampleReportB", "Cases Report" }, shown);
			// Active cases in the case report and the arrears report; the possessed case in the
			// possession history.
			Assert.Equal(new[] { 2, 1, 2 }, rows);
		}
	}
}

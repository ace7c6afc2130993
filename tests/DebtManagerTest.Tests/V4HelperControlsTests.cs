/*
 * Prints the v4HelperControls reports into a PreviewPrintController, so no printer is needed, and
 * checks what the base classes draw. TableReport records each row index drawn in column 0 and each
 * group footer with its total. ImageReport records where the bitmap went and the page margins.
 * Table builds grouped test data, and PrintPages returns the number of pages rendered. A final
 * test checks that NullableDateTimePicker holds DBNull as well as a date.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using v4HelperControls;
using Xunit;

namespace DebtManagerTest.Tests
{
	public class V4HelperControlsTests
	{
		// A DataReport of a table, as a caller (ArrearsDataReport) makes one; it notes what was drawn.
		class TableReport : DataReport
		{
			public List<int> RowsDrawn = new List<int>();
			public List<string> Totals = new List<string>();
			public TableReport(DataTable table, int groupBy)
			{
				DataSource = table;
				GroupByColumn = groupBy;
			}
			protected override void SetupColumns()
			{
				base.SetupColumns();
				// When grouping, the last column (Amount) is marked as a total, so footers carry
				// sums.
				if (GroupByColumn >= 0)
					((ReportColumn)Columns[Columns.Count - 1]).Total = true;
			}
			protected override void PrintCell(PrintPageEventArgs e, int Column, int row, RectangleF rect)
			{
				base.PrintCell(e, Column, row, rect);
				// Recording only column 0 logs each row once, whatever the column count.
				if (Column == 0) RowsDrawn.Add(row);
			}
			protected override void PrintColumnFooter(PrintPageEventArgs e, int Column, RectangleF rect, string GroupValue)
			{
				base.PrintColumnFooter(e, Column, rect, GroupValue);
				// A footer with an empty group value is the report total.
				Totals.Add(GroupValue + "=" + GetTotal(Column, GroupValue, false));
			}
		}

		static DataTable Table(int rows)
		{
			DataTable t = new DataTable("Cases");
			t.Columns.Add("Group", typeof(string));
			t.Columns.Add("Amount", typeof(int));
			// The first rows/2 rows are "A" and the rest "B"; Amount is i + 1. For example,
			// Table(4) gives A:1, A:2, B:3, B:4, and Table(3) gives A:1, B:2, B:3.
			for (int i = 0; i < rows; i++)
				t.Rows.Add(new object[] { i < rows / 2 ? "A" : "B", i + 1 });
			return t;
		}

		static int PrintPages(PrintDocument doc)
		{
			PreviewPrintController pc = new PreviewPrintController();
			doc.PrintController = pc;
			doc.Print();
			return pc.GetPreviewPageInfo().Length;
		}

		[Fact]
		public void DataReportPrintsEveryRowOfATable()
		{
			TableReport report = new TableReport(Table(3), -1);
			Assert.Equal(1, PrintPages(report));
			Assert.Equal(new[] { 0, 1, 2 }, report.RowsDrawn);
		}

		[Fact]
		public void DataReportRunsOverPagesWithoutLosingRows()
		{
			// At 50 rows or more the report must span pages, and every row index must still be
			// drawn once, in order.
			for (int rows = 40; rows <= 140; rows++)
			{
				TableReport report = new TableReport(Table(rows), -1);
				int pages = PrintPages(report);
				Assert.True(pages > 1 || rows < 50, rows + " rows on " + pages + " page(s)");
				List<int> expected = new List<int>();
				for (int i = 0; i < rows; i++) expected.Add(i);
				Assert.Equal(expected, report.RowsDrawn);
			}
		}

		[Fact]
		public void DataReportTotalsEachGroupAndTheReport()
		{
			TableReport report = new TableReport(Table(4), 0);
			PrintPages(report);
			// From Table(4): A = 1 + 2 = 3, B = 3 + 4 = 7, and the whole report is 10.
			Assert.Equal(new[] { "A=3", "B=7", "=10" }, report.Totals);
		}

		[Fact]
		public void DataReportTotalsGroupsOfDatesAndNumbersAsPrinted()
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			try
			{
				foreach (string name in new[] { "en-GB", "de-DE" })
				{
					Thread.CurrentThread.CurrentCulture = new CultureInfo(name);
					DateTime when = new DateTime(2004, 5, 13, 10, 11, 12, 345);
					// Each pair is either equal or differs only by 100 ms, so both rows must fall
					// in one group. That group is labelled with the value's ToString in the
					// current culture, e.g. "1,5" under de-DE.
					foreach (object[] group in new[] { new object[] { when, when.AddMilliseconds(100) }, new object[] { 1.5f, 1.5f }, new object[] { 1 / 3.0, 1 / 3.0 } })
					{
						DataTable t = new DataTable("Cases");
						t.Columns.Add("Group", group[0].GetType());
						t.Columns.Add("Amount", typeof(int));
						t.Rows.Add(new object[] { group[0], 1 });
						t.Rows.Add(new object[] { group[1], 2 });
						TableReport report = new TableReport(t, 0);
						PrintPages(report);
						Assert.Equal(new[] { group[0] + "=3", "=3" }, report.Totals);
					}
				}
			}
			finally
			{
				// Restores the thread culture so later tests are not affected.
				Thread.CurrentThread.CurrentCulture = culture;
			}
		}

		// A BitmapReport as ScreenPrint makes one; it notes where the image went.
		class ImageReport : BitmapReport
		{
			public RectangleF Drawn;
			public Rectangle Margins;
			public ImageReport(Bitmap b) : base(b) { }
			protected override void PrintCell(PrintPageEventArgs e, int Column, int row, RectangleF rect)
			{
				base.PrintCell(e, Column, row, rect);
				Drawn = rect;
				Margins = e.MarginBounds;
			}
		}

		[Fact]
		public void BitmapReportScalesAWideImageToThePage()
		{
			// A 2000 x 400 image has a height/width ratio of 0.2; it must be scaled to the margin
			// width (within 10) with that ratio kept.
			ImageReport report = new ImageReport(new Bitmap(2000, 400));
			Assert.Equal(1, PrintPages(report));
			Assert.InRange(report.Drawn.Width, report.Margins.Width, report.Margins.Width + 10);
			Assert.InRange(report.Drawn.Height / report.Drawn.Width, 0.19, 0.21);
		}

		[Fact]
		public void ScreenPrinterPreviewsAnImageOfTheForm()
		{
			using (Form form = new Form())
			{
				form.Show();
				int pages = -1;
				// Preview blocks in the dialog, so the handler renders the dialog's document
				// itself and then closes the dialog.
				Ui.OnDialog<PrintPreviewDialog>(d =>
				{
					pages = PrintPages(d.Document);
					d.Close();
				});
				new ScreenPrinter().Preview(form);
				Assert.Equal(1, pages);
			}
		}

		[Fact]
		public void NullableDateTimePickerHoldsNoDateAndADate()
		{
			using (Form form = new Form())
			{
				NullableDateTimePicker picker = new NullableDateTimePicker();
				form.Controls.Add(picker);
				form.Show();
				int changes = 0;
				picker.myValueChanged += delegate { changes++; };
				// DBNull leaves the picker unchecked; null is read back as DBNull too; setting a
				// value raises myValueChanged at least twice across these changes.
				picker.myValue = DBNull.Value;
				Assert.Equal(DBNull.Value, picker.myValue);
				Assert.False(picker.Checked);
				DateTime d = new DateTime(2004, 5, 6);
				picker.myValue = d;
				Assert.Equal(d, picker.myValue);
				Assert.True(changes >= 2);
				picker.myValue = null;
				Assert.Equal(DBNull.Value, picker.myValue);
			}
		}
	}
}

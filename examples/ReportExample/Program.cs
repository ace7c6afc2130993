// v4HelperControls as a caller uses it: a DataReport of a table and a ScreenPrinter preview of a form.
using System;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using v4HelperControls;

class ArrearsReport : DataReport
{
	public ArrearsReport(DataTable table)
	{
		DataSource = table;
		ReportTitle = "Arrears";
	}
}

static class Program
{
	[STAThread]
	static void Main()
	{
		DataTable table = new DataTable("Cases");
		table.Columns.Add("Account", typeof(string));
		table.Columns.Add("Arrears", typeof(decimal));
		for (int i = 1; i <= 60; i++)
			table.Rows.Add(new object[] { "A" + i.ToString("0000"), i * 12.5m });

		// Print to a preview controller: the pages are drawn in memory.
		ArrearsReport report = new ArrearsReport(table);
		PreviewPrintController preview = new PreviewPrintController();
		report.PrintController = preview;
		report.Print();
		PreviewPageInfo[] pages = preview.GetPreviewPageInfo();
		Console.WriteLine("DataReport: " + table.Rows.Count + " rows on " + pages.Length + " page(s)");
		pages[0].Image.Save("report-page1.png", System.Drawing.Imaging.ImageFormat.Png);
		Console.WriteLine("first page saved as report-page1.png");

		// ScreenPrinter shows a print preview of a form; the preview closes itself after a moment.
		Form form = new Form();
		form.Text = "Screen to print";
		form.Controls.Add(new Label() { Text = "Hello from v4HelperControls", AutoSize = true });
		form.Show();
		Timer close = new Timer() { Interval = 1500 };
		close.Tick += delegate
		{
			close.Stop();
			foreach (Form f in Application.OpenForms)
				if (f is PrintPreviewDialog) { Console.WriteLine("ScreenPrinter: preview shown"); f.Close(); break; }
		};
		close.Start();
		new ScreenPrinter().Preview(form);
		form.Close();
	}
}

// Stand-in for CrystalDecisions.Windows.Forms.CrystalReportViewer (Crystal Reports' viewer; the
// report renderer is not rebuilt): shows the report's name and the rows of the data set the report
// was given, a tab with a WinForms DataGrid for each table.
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
	public class CrystalReportViewer : Control
	{
		readonly Label title = new Label();
		readonly TabControl tables = new TabControl();
		object source;

		public CrystalReportViewer()
		{
			title.Dock = DockStyle.Top;
			title.Font = new Font(Font.FontFamily, Font.Size * 1.5f, FontStyle.Bold);
			title.Height = title.Font.Height + 8;
			tables.Dock = DockStyle.Fill;
			Controls.Add(tables);
			Controls.Add(title);
		}

		/// <summary>The report shown (a ReportDocument).</summary>
		public object ReportSource
		{
			get { return source; }
			set
			{
				ReportDocument old = source as ReportDocument;
				if (old != null) old.DataSourceChanged -= ShowData;
				source = value;
				ReportDocument report = value as ReportDocument;
				if (report != null)
				{
					report.DataSourceChanged += ShowData;
					title.Text = Path.GetFileNameWithoutExtension(report.ResourceName ?? report.GetType().Name);
				}
				else
					title.Text = value == null ? "" : value.ToString();
				ShowData(null, EventArgs.Empty);
			}
		}

		/// <summary>1 (page width) and 2 (whole page) show the rows at their size; more is a percentage.</summary>
		public void Zoom(int level)
		{
			float size = level > 2 ? Font.Size * level / 100f : Font.Size;
			tables.Font = new Font(Font.FontFamily, size);
		}

		void ShowData(object sender, EventArgs e)
		{
			ReportDocument report = source as ReportDocument;
			tables.TabPages.Clear();
			if (report == null || report.DataSource == null) return;
			foreach (DataTable table in report.DataSource.Tables)
			{
				TabPage page = new TabPage(table.TableName);
				DataGrid grid = new DataGrid();
				grid.Dock = DockStyle.Fill;
				grid.ReadOnly = true;
				grid.CaptionVisible = false;
				grid.SetDataBinding(report.DataSource, table.TableName);
				page.Controls.Add(grid);
				tables.TabPages.Add(page);
			}
		}
	}
}

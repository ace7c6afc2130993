/*
 * Shows reports modally. CReportViewer binds an engine's DataSet to a Crystal Reports document in
 * frmReportViewer, and V4ReportViewer previews the first table of an engine's data as an
 * ArrearsDataReport.
 */
using CrystalDecisions.CrystalReports.Engine;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using v4HelperControls;

namespace DebtManagerTest
{
	public class CReportViewer
	{
		public CReportViewer(CReportDataEngine rde, ReportClass rpt)
		{
			frmReportViewer form = new frmReportViewer();
			form.crvMain.ReportSource = rpt;
			try {
				// ShowDialog blocks until the viewer closes, so the DataSet stays alive while it
				// is shown.
				using(DataSet oData = rde.GetData()) {
					((ReportClass)form.crvMain.ReportSource).SetDataSource(oData);
					form.crvMain.Zoom(1);
					form.ShowDialog();
				}
			} finally {
				form.Dispose();
			}
		}
	}

	public class V4ReportViewer 
	{
		public V4ReportViewer(CReportDataEngine rde) {
			PrintPreviewDialog ppd = new PrintPreviewDialog();
			// Only the first table of the engine's DataSet is printed.
			ppd.Document = new ArrearsDataReport(rde.GetData().Tables[0]);
			ppd.ShowDialog();
			ppd.Dispose();
		}
	}

	public class ArrearsDataReport : v4HelperControls.DataReport
	{
		public ArrearsDataReport(DataTable table)
		{
			base.DocumentName = @"Arrears Report";
			// A table named "Cases" gets the title "Cases Report".
			this.ReportTitle = table.TableName + @" Report";
			this.DataSource = table;
			this.PrintReportTotals = false;		
		}
	}
}

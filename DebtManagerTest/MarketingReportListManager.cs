/*
 * Fills a list view with one case's marketing reports, showing the date and comments in date
 * order, and provides the form that edits them.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DebtManagerTest
{
	/// <summary>
	/// Lists a case's marketing reports (MarketingReports) and opens frmMarketingReports to add,
	/// edit and delete them.
	/// </summary>
	public class MarketingReportListManager : OtherListManager
	{
		protected override DebtBaseForm getNewForm()
		{
			return new frmMarketingReports();
		}

		public override void FillList(ListView lvw, int CaseID)
		{
			lvw.BeginUpdate();
			lvw.Items.Clear();
			// OleDb binds "?" parameters by position, so the one CaseID parameter fills the only
			// placeholder.
			OleDbCommand cmd = new OleDbCommand("Select ReportDate, Comments, ID From MarketingReports Where CaseID = ? Order By ReportDate");
			cmd.Parameters.Add(CUtil.NewParam("CaseID", OleDbType.Integer, CaseID));
			DataSet ds = cMyDB.GetDataSet(cmd);
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				ListViewItem l;
				if (!r["ReportDate"].Equals(DBNull.Value)) l = lvw.Items.Add(((DateTime)r["ReportDate"]).ToShortDateString()); else l = lvw.Items.Add(string.Empty);
				// A null comment becomes empty text through string concatenation.
				l.SubItems.Add(r["Comments"] + "");
				// The Tag holds the report's ID, not the row, because the DataSet is disposed
				// below.
				l.Tag = r["ID"];
			}
			ds.Dispose();
			cmd.Dispose();
			lvw.EndUpdate();
		}

		public override void SetupColums(ListView lvw)
		{
			lvw.Columns.Clear();
			// The width is split one quarter to three quarters; for example, 400 pixels gives 100
			// and 300.
			lvw.Columns.Add("Report Date", lvw.ClientSize.Width / 4, HorizontalAlignment.Left);
			lvw.Columns.Add("Comments", lvw.ClientSize.Width * 3 / 4, HorizontalAlignment.Left);
			if (lvw is UtilityLibrary.WinControls.ListViewEx)
				((UtilityLibrary.WinControls.ListViewEx)lvw).SetColumnSortFormat(0, UtilityLibrary.WinControls.SortedListViewFormatType.DateFormat);
		}
	}
}

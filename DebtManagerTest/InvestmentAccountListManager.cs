using System;
using System.Windows.Forms;

namespace DebtManagerTest
{
	/// <summary>
	/// This class provides an interface between a database stored list of investment accounts and
	/// the GUI form used to display them.
	/// </summary>
	public class InvestmentAccountListManager : OtherListManager
	{
		/// <summary>
		/// Supplies the detail form opened for an investment account record.
		/// </summary>
		protected override DebtBaseForm getNewForm() { return new frmInvestmentAccounts(); }
		/// <summary>
		/// This method is used to clear and fill the supplied ListView
		/// </summary>
		/// <param name="lvw">The List View being filled</param>
		/// <param name="CaseID">The ID of the Case whose investment accounts you want</param>
		public override void FillList(ListView lvw, int CaseID)
		{
			lvw.BeginUpdate();
			lvw.Items.Clear();
			System.Data.DataTable dt = cMyDB.GetDataTable("Select AccountNumber, Balance, Closed, ID From InvestmentAccounts Where CaseID = " + CaseID.ToString());
			foreach(System.Data.DataRow r in dt.Rows)
			{
				ListViewItem l = new ListViewItem();
				l.Text = r["AccountNumber"] + "";
				// Null Balance and Closed still add an empty cell, so every item keeps three
				// columns and the sort indices line up.
				if(!r["Balance"].Equals(System.DBNull.Value)) l.SubItems.Add(((decimal)r["Balance"]).ToString("c")); else l.SubItems.Add(string.Empty);
				if(!r["Closed"].Equals(System.DBNull.Value)) l.SubItems.Add(((DateTime)r["Closed"]).ToShortDateString() + ""); else l.SubItems.Add(string.Empty);
				// The Tag carries the InvestmentAccounts row ID so a selected item maps back to
				// its record.
				l.Tag = r["ID"];
				lvw.Items.Add(l);
			}
			dt.Dispose();
			lvw.EndUpdate();
		}

		/// <summary>
		/// This method is used to clear and setup the columns of the supplied ListView
		/// </summary>
		/// <param name="lvw">The List View being set up</param>
		public override void SetupColums(System.Windows.Forms.ListView lvw)
		{
			lvw.Columns.Clear();
			// Three equal thirds; integer division can leave a pixel or two unused, e.g. 1000px
			// gives 333 each.
			lvw.Columns.Add("Account Number", lvw.ClientSize.Width / 3, HorizontalAlignment.Left);
			lvw.Columns.Add("Balance", lvw.ClientSize.Width / 3, HorizontalAlignment.Center);
			lvw.Columns.Add("Closed", lvw.ClientSize.Width / 3, HorizontalAlignment.Center);
			// Only ListViewEx knows sort formats; a plain ListView sorts, if at all, by its own
			// rules.
			if(lvw is UtilityLibrary.WinControls.ListViewEx)
			{
				((UtilityLibrary.WinControls.ListViewEx)lvw).SetColumnSortFormat(1, UtilityLibrary.WinControls.SortedListViewFormatType.CurrencyFormat);
				((UtilityLibrary.WinControls.ListViewEx)lvw).SetColumnSortFormat(2, UtilityLibrary.WinControls.SortedListViewFormatType.DateFormat);
			}
		}
	}
}

/*
 * Fills a list view with one case's offers, showing each offer's date and amount in date order,
 * and provides the form that edits them.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DebtManagerTest
{
	/// <summary>
	/// Lists a case's offers (Offers) and opens frmOffers to add, edit and delete them.
	/// </summary>
	public class OfferListManager : OtherListManager
	{
		protected override DebtBaseForm getNewForm()
		{
			return new frmOffers();
		}

		public override void FillList(ListView lvw, int CaseID)
		{
			lvw.BeginUpdate();
			lvw.Items.Clear();
			// OleDb binds "?" by position, so the parameter's name does not matter.
			OleDbCommand cmd = new OleDbCommand("Select OfferDate, Amount, ID From Offers Where CaseID = ? Order By OfferDate");
			cmd.Parameters.Add(CUtil.NewParam("CaseID", OleDbType.Integer, CaseID));
			DataSet ds = cMyDB.GetDataSet(cmd);
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				ListViewItem l;
				if (!r["OfferDate"].Equals(DBNull.Value)) l = lvw.Items.Add(((DateTime)r["OfferDate"]).ToShortDateString()); else l = lvw.Items.Add(string.Empty);
				// A non-null amount shows in the current culture's currency format, for example
				// 250 with two decimals. A null amount shows as empty text.
				if (!r["Amount"].Equals(DBNull.Value)) l.SubItems.Add(((decimal)r["Amount"]).ToString("c")); else l.SubItems.Add(string.Empty);
				// The Tag keeps only the ID, because the DataSet is disposed once the list is
				// filled.
				l.Tag = r["ID"];
			}
			ds.Dispose();
			cmd.Dispose();
			lvw.EndUpdate();
		}

		public override void SetupColums(ListView lvw)
		{
			lvw.Columns.Clear();
			// The columns split the width in half with integer division; for example, 301 pixels
			// gives 150 each.
			lvw.Columns.Add("Offer Date", lvw.ClientSize.Width / 2, HorizontalAlignment.Left);
			lvw.Columns.Add("Amount", lvw.ClientSize.Width / 2, HorizontalAlignment.Right);
			// Sort formats are set only on a ListViewEx. A plain ListView gets just the two
			// columns.
			if (lvw is UtilityLibrary.WinControls.ListViewEx)
			{
				((UtilityLibrary.WinControls.ListViewEx)lvw).SetColumnSortFormat(0, UtilityLibrary.WinControls.SortedListViewFormatType.DateFormat);
				((UtilityLibrary.WinControls.ListViewEx)lvw).SetColumnSortFormat(1, UtilityLibrary.WinControls.SortedListViewFormatType.CurrencyFormat);
			}
		}
	}
}

using System;

namespace DebtManagerTest
{
	/// <summary>
	/// This class provides an interface between a database stored list of invoices and
	/// the GUI form used to display them.
	/// </summary>
	public class InvoiceListManager : OtherListManager
	{
		/// <summary>
		/// Supplies the detail form opened for an invoice record.
		/// </summary>
		protected override DebtBaseForm getNewForm() { return new frmInvoices(); }
		
		/// <summary>
		/// This method is used to clear and fill the supplied ListView
		/// </summary>
		/// <param name="lvw">The List View being filled</param>
		/// <param name="CaseID">The ID of the Case whose invoices you want</param>
		public override void FillList(System.Windows.Forms.ListView lvw, int CaseID)
		{
			lvw.BeginUpdate();
			lvw.Items.Clear();
			System.Data.DataTable dt = cMyDB.GetDataTable("Select InvoiceDate, InvoiceSource, InvoiceType, Amount, DatePaid, ID From Invoices Where CaseID = " + CaseID.ToString());
			foreach(System.Data.DataRow r in dt.Rows)
			{
				System.Windows.Forms.ListViewItem l;
				// A null InvoiceDate still adds the item with empty text, so undated invoices are
				// listed rather than skipped.
				if(!r["InvoiceDate"].Equals(System.DBNull.Value)) l = lvw.Items.Add(((DateTime)r["InvoiceDate"]).ToShortDateString()); else l = lvw.Items.Add(string.Empty);
				l.SubItems.Add(r["InvoiceSource"] + "");
				l.SubItems.Add(r["InvoiceType"] + "");
				if(!r["Amount"].Equals(System.DBNull.Value)) l.SubItems.Add(((decimal)r["Amount"]).ToString("c")); else l.SubItems.Add(string.Empty);
				// Paid is derived only from whether DatePaid is set; the date itself is not shown.
				if(!r["DatePaid"].Equals(System.DBNull.Value)) l.SubItems.Add("Yes"); else l.SubItems.Add("No");
				// The Tag carries the Invoices row ID so a selected item maps back to its record.
				l.Tag = r["ID"];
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
			// Widths sum to the full client width: 1/4 + 3 x 1/5 + 3/20 = 5/20 + 12/20 + 3/20;
			// e.g. 800px gives 200, 160, 160, 160, 120.
			lvw.Columns.Add("Invoice Date", lvw.ClientSize.Width / 4, System.Windows.Forms.HorizontalAlignment.Left);
			lvw.Columns.Add("Source", lvw.ClientSize.Width / 5, System.Windows.Forms.HorizontalAlignment.Left);
			lvw.Columns.Add("Type", lvw.ClientSize.Width / 5, System.Windows.Forms.HorizontalAlignment.Left);
			lvw.Columns.Add("Amount", lvw.ClientSize.Width / 5, System.Windows.Forms.HorizontalAlignment.Center);
			// Multiplying before dividing keeps the 3/20 share; Width / 20 * 3 would lose more to
			// integer truncation.
			lvw.Columns.Add("Paid", lvw.ClientSize.Width * 3 / 20, System.Windows.Forms.HorizontalAlignment.Left);
			// Index 0 is Invoice Date and 3 is Amount; both must match the subitem order in
			// FillList.
			if(lvw is UtilityLibrary.WinControls.ListViewEx)
			{
				((UtilityLibrary.WinControls.ListViewEx)lvw).SetColumnSortFormat(0, UtilityLibrary.WinControls.SortedListViewFormatType.DateFormat);
				((UtilityLibrary.WinControls.ListViewEx)lvw).SetColumnSortFormat(3, UtilityLibrary.WinControls.SortedListViewFormatType.CurrencyFormat);
			}
		}
	}
}

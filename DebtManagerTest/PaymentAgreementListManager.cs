/*
 * Fills a list view with one case's payment agreements, showing each one's effective date, amount
 * to pay and whether it was breached, in date order, and provides the form that edits them.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DebtManagerTest
{
	/// <summary>
	/// Lists a case's payment agreements (PaymentAgreements) and opens frmPaymentAgreements to
	/// add, edit and delete them.
	/// </summary>
	public class PaymentAgreementListManager : OtherListManager
	{
		protected override DebtBaseForm getNewForm()
		{
			return new frmPaymentAgreements();
		}

		public override void FillList(ListView lvw, int CaseID)
		{
			lvw.BeginUpdate();
			lvw.Items.Clear();
			// OleDb binds the single "?" to the CaseID parameter by position.
			OleDbCommand cmd = new OleDbCommand("Select EffectiveDate, AmountToPay, AgreementBreached, ID From PaymentAgreements Where CaseID = ? Order By EffectiveDate");
			cmd.Parameters.Add(CUtil.NewParam("CaseID", OleDbType.Integer, CaseID));
			DataSet ds = cMyDB.GetDataSet(cmd);
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				ListViewItem l;
				if (!r["EffectiveDate"].Equals(DBNull.Value)) l = lvw.Items.Add(((DateTime)r["EffectiveDate"]).ToShortDateString()); else l = lvw.Items.Add(string.Empty);
				// A null amount shows as empty text; otherwise it uses the current culture's
				// currency format.
				if (!r["AmountToPay"].Equals(DBNull.Value)) l.SubItems.Add(((decimal)r["AmountToPay"]).ToString("c")); else l.SubItems.Add(string.Empty);
				// Only a boolean true shows "Yes". Both false and DBNull fail true.Equals, so a
				// missing value shows "No".
				if (true.Equals(r["AgreementBreached"])) l.SubItems.Add("Yes"); else l.SubItems.Add("No");
				// The Tag holds the ID alone, since the DataSet is disposed after the loop.
				l.Tag = r["ID"];
			}
			ds.Dispose();
			cmd.Dispose();
			lvw.EndUpdate();
		}

		public override void SetupColums(ListView lvw)
		{
			lvw.Columns.Clear();
			// Each of the three columns gets a third of the width with integer division; for
			// example, 301 pixels gives 100 each.
			lvw.Columns.Add("Effective Date", lvw.ClientSize.Width / 3, HorizontalAlignment.Left);
			lvw.Columns.Add("Amount To Pay", lvw.ClientSize.Width / 3, HorizontalAlignment.Right);
			lvw.Columns.Add("Breached", lvw.ClientSize.Width / 3, HorizontalAlignment.Left);
			// Only the date and amount columns get a sort format. Breached keeps the ListViewEx
			// default.
			if (lvw is UtilityLibrary.WinControls.ListViewEx)
			{
				((UtilityLibrary.WinControls.ListViewEx)lvw).SetColumnSortFormat(0, UtilityLibrary.WinControls.SortedListViewFormatType.DateFormat);
				((UtilityLibrary.WinControls.ListViewEx)lvw).SetColumnSortFormat(1, UtilityLibrary.WinControls.SortedListViewFormatType.CurrencyFormat);
			}
		}
	}
}

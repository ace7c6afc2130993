/*
 * Fills a list view with one case's endowment policies. SetupColums lays out company, policy
 * number and value columns from the list's width, and FillList then loads one item per policy.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DebtManagerTest
{
	/// <summary>
	/// Lists a case's endowment policies (EndowmentPolicies) and opens frmEndowments to add, edit
	/// and delete them.
	/// </summary>
	public class EndowmentListManager : OtherListManager
	{
		protected override DebtBaseForm getNewForm()
		{
			return new frmEndowments();
		}

		public override void FillList(ListView lvw, int CaseID)
		{
			// BeginUpdate, paired with EndUpdate below, stops the list redrawing as each item is
			// added.
			lvw.BeginUpdate();
			lvw.Items.Clear();
			// The outer join keeps a policy whose company is not set.
			OleDbCommand cmd = new OleDbCommand("Select FullName, PolicyNumber, PolicyValue, EndowmentPolicies.ID From EndowmentPolicies Left Join Companies on Companies.ShortName = EndowmentPolicies.Company Where EndowmentPolicies.CaseID = ?");
			cmd.Parameters.Add(CUtil.NewParam("CaseID", OleDbType.Integer, CaseID));
			DataSet ds = cMyDB.GetDataSet(cmd);
			foreach (DataRow r in ds.Tables[0].Rows)
			{
				// Adding an empty string turns DBNull into blank text, so a policy with no
				// matching company gets an empty first column.
				ListViewItem l = lvw.Items.Add(r["FullName"] + "");
				l.SubItems.Add(r["PolicyNumber"] + "");
				// A null value shows blank; otherwise the decimal is formatted as currency in the
				// current culture.
				if (!r["PolicyValue"].Equals(DBNull.Value)) l.SubItems.Add(((decimal)r["PolicyValue"]).ToString("c")); else l.SubItems.Add(string.Empty);
				// Tag keeps the row's ID.
				l.Tag = r["ID"];
			}
			ds.Dispose();
			cmd.Dispose();
			lvw.EndUpdate();
		}

		public override void SetupColums(ListView lvw)
		{
			lvw.Columns.Clear();
			// A 400-pixel list gives widths of 200, 100 and 100.
			lvw.Columns.Add("Company", lvw.ClientSize.Width / 2, HorizontalAlignment.Left);
			lvw.Columns.Add("Policy Number", lvw.ClientSize.Width / 4, HorizontalAlignment.Left);
			lvw.Columns.Add("Value", lvw.ClientSize.Width / 4, HorizontalAlignment.Right);
			// Column 2 (Value) sorts as currency rather than as text.
			if (lvw is UtilityLibrary.WinControls.ListViewEx)
				((UtilityLibrary.WinControls.ListViewEx)lvw).SetColumnSortFormat(2, UtilityLibrary.WinControls.SortedListViewFormatType.CurrencyFormat);
		}
	}
}

using System;
using System.Windows.Forms;
using UtilityLibrary.WinControls;

namespace DebtManagerTest
{
	/// <summary>
	/// This class provides an interface between a database stored list of hold codes and
	/// the GUI form used to display them.
	/// </summary>
	public class HoldCodeListManager : OtherListManager
	{
		/// <summary>
		/// Supplies the detail form opened for a hold code record.
		/// </summary>
		protected override DebtBaseForm getNewForm() { return new frmHoldCodes(); }

		/// <summary>
		/// This method is used to clear and fill the supplied ListView
		/// </summary>
		/// <param name="lvw">The List View being filled</param>
		/// <param name="CaseID">The ID of the Case whose hold codes you want</param>
		public override void FillList(ListView lvw, int CaseID)
		{
			lvw.BeginUpdate();
			lvw.Items.Clear();
			System.Data.DataTable dt = cMyDB.GetDataTable("Select HoldCode, b.Description as FullText, DateSet, User, HoldCodes.ID From HoldCodes Inner Join HoldCodeLookup as b on HoldCodes.HoldCode = b.ID Where CaseID = " + CaseID);
			foreach(System.Data.DataRow r in dt.Rows)
			{
				ListViewItem l = lvw.Items.Add(r["HoldCode"] + "");
				l.SubItems.Add(r["FullText"] + "");
				// A row with no DateSet gets an empty date cell, so User stays under Set By.
				if(!r["DateSet"].Equals(System.DBNull.Value))
				{
					l.SubItems.Add(((DateTime)r["DateSet"]).ToShortDateString() + "");
				}
				else
				{
					l.SubItems.Add("");
				}
				l.SubItems.Add(r["User"] + "");
				// The Tag carries the HoldCodes row ID so a selected item maps back to its record.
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
			// Widths split the client width as 1/6 + 1/3 + 1/4 + 1/4 = 1; e.g. 600px gives 100,
			// 200, 150, 150.
			lvw.Columns.Add("Hold Code", lvw.ClientSize.Width / 6, HorizontalAlignment.Left);
			lvw.Columns.Add("Description", lvw.ClientSize.Width / 3, HorizontalAlignment.Left);
			lvw.Columns.Add("Date Set", lvw.ClientSize.Width / 4, HorizontalAlignment.Left);
			lvw.Columns.Add("Set By", lvw.ClientSize.Width / 4, HorizontalAlignment.Center);
			// Index 2 is Date Set; it must stay in step with the order of the subitems added in
			// FillList.
			if(lvw is ListViewEx) ((ListViewEx)lvw).SetColumnSortFormat(2, SortedListViewFormatType.DateFormat);
		}
	}
}

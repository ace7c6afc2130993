using System;
using System.Windows.Forms;

namespace DebtManagerTest
{
	/// <summary>
	/// This class provides an interface between a database stored list of letters and
	/// the GUI form used to display them.
	/// </summary>
	public class LetterListManager : OtherListManager
	{
		/// <summary>
		/// Supplies the detail form opened for a letter record.
		/// </summary>
		protected override DebtBaseForm getNewForm() { return new frmLetters(); }
		
		/// <summary>
		/// This method is used to clear and fill the supplied ListView
		/// </summary>
		/// <param name="lvw">The List View being filled</param>
		/// <param name="CaseID">The ID of the Case whose letters you want</param>
		public override void FillList(ListView lvw, int CaseID)
		{
			lvw.BeginUpdate();
			lvw.Items.Clear();
			System.Data.DataTable dt = cMyDB.GetDataTable("Select LetterDate, b.Description as LetterType, Saved, Edited, Letters.ID From Letters Inner Join LetterTypeLookup as b on Letters.LetterType = b.ID Where CaseID = " + CaseID);
			foreach(System.Data.DataRow r in dt.Rows)
			{
				ListViewItem l;
				// A letter with no LetterDate is left out of the list entirely, unlike the other
				// lists, which keep undated rows.
				if(!r["LetterDate"].Equals(System.DBNull.Value)) l = lvw.Items.Add(((DateTime)r["LetterDate"]).ToShortDateString() + ""); else continue;
				l.SubItems.Add(r["LetterType"] + "");
				// Anything other than a boolean true, including DBNull, shows as "No".
				if(r["Saved"].Equals(true)) l.SubItems.Add("Yes"); else l.SubItems.Add("No");
				if(r["Edited"].Equals(true)) l.SubItems.Add("Yes"); else l.SubItems.Add("No");
				// The Tag carries the Letters row ID so a selected item maps back to its record.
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
			// Widths sum to the full client width: 1/4 + 1/2 + 1/8 + 1/8; e.g. 800px gives 200,
			// 400, 100, 100.
			lvw.Columns.Add("Letter Date", lvw.ClientSize.Width / 4, HorizontalAlignment.Left);
			lvw.Columns.Add("Letter Type", lvw.ClientSize.Width / 2, HorizontalAlignment.Left);
			lvw.Columns.Add("Saved", lvw.ClientSize.Width / 8, HorizontalAlignment.Left);
			lvw.Columns.Add("Edited", lvw.ClientSize.Width / 8, HorizontalAlignment.Center);
			if(lvw is UtilityLibrary.WinControls.ListViewEx) ((UtilityLibrary.WinControls.ListViewEx)lvw).SetColumnSortFormat(0, UtilityLibrary.WinControls.SortedListViewFormatType.DateFormat);
		}
	}
}

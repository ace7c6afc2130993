/*
 * Shows the associated costs recorded for one case in a list view. The factory override supplies
 * the form used to edit a cost. FillList turns each database row into a list item and keeps the
 * row ID in the item's Tag. SetupColums sets up the three columns that FillList fills, in the same
 * order.
 */
using System;
using System.Data;
using UtilityLibrary.WinControls;
using System.Windows.Forms;

namespace DebtManagerTest
{
    public class AssociatedCostListManager : OtherListManager
    {
        protected override DebtBaseForm getNewForm()
        {
            return new frmAssociatedCosts();
        }

        public override void FillList(ListView lvw, int CaseID)
        {
            DataTable dt;
            ListViewItem lvi;

            lvw.BeginUpdate();
            lvw.Items.Clear();

            // CaseID is an int, so it goes into the query as a plain number. ID is read only so it
            // can be stored in the item Tag.
            dt = cMyDB.GetDataTable("Select [Date], Amount, Comments, ID From AssociatedCosts Where CaseID = " + CaseID.ToString());
            foreach (DataRow dr in dt.Rows)
            {
                // A row with a null Date is skipped entirely, so a cost without a date never
                // appears in the list.
                if (!dr["Date"].Equals(System.DBNull.Value))
                {
                    lvi = lvw.Items.Add(((DateTime)dr["Date"]).ToShortDateString());
                }
                else
                {
                    continue;
                }
                if (!dr["Amount"].Equals(System.DBNull.Value))
                {
                    // The "c" format uses the current culture's currency style; for example 12.5
                    // shows as 12.50 with that culture's currency symbol.
                    lvi.SubItems.Add(((decimal)dr["Amount"]).ToString("c"));
                }
                else
                {
                    lvi.SubItems.Add(string.Empty);
                }
                // Appending string.Empty turns a DBNull comment into an empty string.
                lvi.SubItems.Add(dr["Comments"] + string.Empty);
                lvi.Tag = dr["ID"];
            }
            dt.Dispose();
            lvw.EndUpdate();
        }

        public override void SetupColums(ListView lvw)
        {
            lvw.Columns.Clear();
            // The column widths use integer division of the client width; for example a width of
            // 403 gives columns of 100, 100 and 201.
            lvw.Columns.Add("Date", lvw.ClientSize.Width / 4, HorizontalAlignment.Left);
            lvw.Columns.Add("Amount", lvw.ClientSize.Width / 4, HorizontalAlignment.Left);
            lvw.Columns.Add("Comments", lvw.ClientSize.Width / 2, HorizontalAlignment.Right);
            if (lvw is ListViewEx)
            {
                ((ListViewEx) lvw).SetColumnSortFormat(0, SortedListViewFormatType.DateTime);
            }
        }

    }
}

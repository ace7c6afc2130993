/*
 * Lists the visits for a case in a ListView showing date, visitor and comments, and supplies
 * frmVisits as the edit form.
 */
using System;
using System.Data ;
using System.Windows.Forms ;
namespace DebtManagerTest
{
	/// <summary>
	/// Summary description for VisitListManager.
	/// </summary>
	public class VisitListManager : OtherListManager
	{
		protected override DebtBaseForm getNewForm()
		{
			return new frmVisits () ;
		}

		public override void FillList( System.Windows.Forms.ListView lvw, int CaseID )
		{
			lvw. BeginUpdate() ;
			lvw.Items.Clear(   ) ;
			DataTable dt = cMyDB.GetDataTable("Select VisitDate, VisitMadeBy, Comments, ID From Visits Where CaseID = " + CaseID.ToString() );
			System.Windows.Forms.ListViewItem lviNew ;
			
			foreach ( System.Data.DataRow myrow in dt.Rows  )  
			{
				// A missing visit date is shown as "Date Not Specified" rather than skipping the
				// row.
				if( ! myrow["VisitDate"].Equals(System.DBNull.Value ))
					lviNew = lvw.Items.Add( ((DateTime) myrow["VisitDate"]).ToShortDateString()  +"") ; 
				else
					lviNew = lvw.Items.Add("Date Not Specified");
                
				// Appending an empty string shows DBNull values as empty text. Tag keeps the row
				// ID.
				lviNew.SubItems.Add(myrow["VisitMadeBy"] + "");
				lviNew.SubItems.Add(myrow["Comments"] + "");
				lviNew.Tag = myrow["ID"];
			} // foreach
			dt.Dispose() ;
			lvw.EndUpdate() ;
		}
		public override void SetupColums( System.Windows.Forms.ListView lvw )
		{
			lvw.Columns.Clear ();
			// The widths split the client width 1:1:2, so 400 pixels gives 100, 100 and 200.
			// Integer division drops any remainder.
			lvw.Columns.Add( "Visit Date" , (lvw.ClientSize.Width/4) , HorizontalAlignment.Left);
			lvw.Columns.Add( "By"         , (lvw.ClientSize.Width /4) , HorizontalAlignment.Left);
			lvw.Columns.Add( "Comments"   , (lvw.ClientSize.Width /2) , HorizontalAlignment.Left);
			// Set date sorting
			if (lvw is UtilityLibrary.WinControls.ListViewEx )
				(lvw as UtilityLibrary.WinControls.ListViewEx).SetColumnSortFormat( 0, UtilityLibrary.WinControls.SortedListViewFormatType.YMD);	
		}
	}
}

/*
 * Lists the valuations for a case in a four-column ListView (date, type, valuer, amount) and
 * supplies frmValuations as the edit form.
 */
using System;
using System.Data ;
using System.Windows.Forms ;
namespace DebtManagerTest
{
	/// <summary>
	/// Summary description for ValuationListManager.
	/// </summary>
	public class ValuationListManager : OtherListManager
	{
		protected override DebtBaseForm getNewForm()
		{
			return new frmValuations () ;
		}

		public override void FillList( System.Windows.Forms.ListView lvw, int CaseID )
		{
			lvw. BeginUpdate() ;
			lvw.Items.Clear(   ) ;
			// Valuation types are shown by their lookup description. A valuation whose type has no
			// lookup row is dropped by the inner join.
			DataTable dt = cMyDB.GetDataTable(
				"Select ValuationDate, b.Description as ValType, Valuer, Valuation, Valuations.ID " +
				"From Valuations Inner Join ValuationTypeLookup as b on Valuations.ValuationType = b.ID "+
				"Where CaseID = " + CaseID.ToString() );
			System.Windows.Forms.ListViewItem lviNew ;
			
			foreach ( System.Data.DataRow myrow in dt.Rows  )  
			{
				// A row with no valuation date is skipped completely, so it never appears in the
				// list.
				if( ! myrow["ValuationDate"].Equals(System.DBNull.Value ))
					lviNew = lvw.Items.Add( ((DateTime) myrow["ValuationDate"]).ToShortDateString()  +"") ; 
				else continue;
                
				lviNew.SubItems.Add(myrow["ValType"] + string.Empty);
				lviNew.SubItems.Add(myrow["Valuer"] + string.Empty );
				// Amounts are shown as currency in the current culture. A missing amount still
				// adds an empty subitem, so the columns stay aligned.
				if ( ! myrow["Valuation"].Equals(System.DBNull.Value ))
					lviNew.SubItems.Add( ((decimal) myrow["Valuation"]).ToString("c") );
				else
					lviNew.SubItems.Add(string.Empty );

				lviNew.Tag = myrow["ID"];
			} // foreach
			dt.Dispose() ;
			lvw.EndUpdate() ;
		}
		public override void SetupColums( System.Windows.Forms.ListView lvw )
		{
			lvw.Columns.Clear ();
			// Each column takes a quarter of the client width. When the list is a ListViewEx,
			// column 0, which holds the short date text, gets YMD sorting.
			lvw.Columns.Add( "Valuation Date" , (lvw.ClientSize.Width/4) , HorizontalAlignment.Left);
			lvw.Columns.Add( "Valuation Type"  , (lvw.ClientSize.Width /4) , HorizontalAlignment.Left);
			lvw.Columns.Add( "Valuer"  , (lvw.ClientSize.Width /4) , HorizontalAlignment.Left);
			lvw.Columns.Add( "Valuation"  , (lvw.ClientSize.Width /4) , HorizontalAlignment.Right);
			// Set date sorting
			if (lvw is UtilityLibrary.WinControls.ListViewEx )
				(lvw as UtilityLibrary.WinControls.ListViewEx).SetColumnSortFormat( 0, UtilityLibrary.WinControls.SortedListViewFormatType.YMD);	
		}
	}
}

/*
 * Lists the second charges recorded against a case in a ListView and supplies frmSecondCharges as
 * the edit form for the list.
 */
using System.Data ;
using System.Windows.Forms ;
namespace DebtManagerTest
{
	/// <summary>
	/// Summary description for SecondChargesListManager.
	/// </summary>
	public class SecondChargesListManager : OtherListManager
	{
		protected override DebtBaseForm getNewForm()
		{
			return new frmSecondCharges () ;
		}

		public override void FillList( System.Windows.Forms.ListView lvw, int CaseID )
		{
			lvw. BeginUpdate() ;
			lvw.Items.Clear(   ) ;
			// The inner join drops any charge whose CompanyName has no matching
			// Companies.ShortName.
			DataTable dt = cMyDB.GetDataTable("Select CompanyName, FullName, ID From SecondCharges INNER JOIN Companies on Companies.ShortName = SecondCharges.CompanyName Where SecondCharges.CaseID = " + CaseID.ToString() );
			System.Windows.Forms.ListViewItem lviNew ;
			
			foreach ( System.Data.DataRow myrow in dt.Rows  )  
			{
				// Appending an empty string turns DBNull into empty text. Tag keeps each item tied
				// to its row ID.
				lviNew = lvw.Items.Add(myrow["CompanyName"] + "") ;

				lviNew.SubItems.Add(myrow["FullName"] + "");
				lviNew.Tag = myrow["ID"];

			} // foreach
			dt.Dispose() ;
			lvw.EndUpdate() ;
		}
		public override void SetupColums( System.Windows.Forms.ListView lvw )
		{
			lvw.Columns.Clear ();
			// The widths split the client width one quarter to three quarters, so a 400-pixel list
			// gives 100 and 300.
			lvw.Columns.Add( "Company Short Name" , (lvw.ClientSize.Width/4) , HorizontalAlignment.Left);
			lvw.Columns.Add( "Company Full Name"  , (lvw.ClientSize.Width *3)/4 , HorizontalAlignment.Left);
		}
	}
}

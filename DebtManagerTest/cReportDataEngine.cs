/*
 * Report data sources: each engine subclass returns a filled DataSet for a report viewer and loads
 * it through its own connection from cMyDB.NewConnection, not the shared one. The cases engine
 * fills a typed dsCases from SQL text, and the possession-history engine also builds
 * month-by-month counts of properties held since the earliest possession.
 */
using System;
using System.Data.OleDb;
using System.Data;

namespace DebtManagerTest
{
	/// <summary>
	/// Base for report data sources; mSQL is left null by the parameterless constructor until a
	/// subclass sets it.
	/// </summary>
	public abstract class CReportDataEngine
	{
		protected string mSQL;
		public CReportDataEngine(string SQL)
		{	mSQL = SQL;	}

		public CReportDataEngine(){}

		public abstract DataSet GetData();

	}

	public class CasesDataEngine : CReportDataEngine
	{
		public CasesDataEngine()
		{
			// By default only non-archived cases are loaded.
			mSQL = @"Select * from Cases Where Archived = false";
		}

		public CasesDataEngine(string SQL)
		{
			mSQL = SQL;
		}

		public override DataSet GetData()
		{
			dsCases ds = new dsCases();
			// Fill opens and closes the new connection itself, since it is handed over closed.
			OleDbDataAdapter adapter = new OleDbDataAdapter(mSQL, cMyDB.NewConnection());
			adapter.Fill(ds, "Cases");
			adapter.Dispose();
			return ds;
		}
	}

	public class PinPDataEngine : CReportDataEngine
	{
		public PinPDataEngine() {
		}

		public override DataSet GetData()
		{
			dsPossessionHistory ds = new dsPossessionHistory();
			// Ordered by PossessionDate, so Cases[0] holds the earliest possession and sets the
			// first month.
			OleDbDataAdapter adapter = new OleDbDataAdapter
				("Select ID, AccountNumber, AccountTitle, PropertyAddress, CapitalBalance, PossessionDate, IndemnityCo, IndemnityScheme, IndemnityAmount, MarketPrice, DateSold, SalePrice From Cases Where PossessionDate is not null Order By PossessionDate", cMyDB.NewConnection());
			adapter.Fill(ds, "Cases");
			// With no possessed cases the other tables stay empty.
			if (ds.Cases.Count == 0) 
				return ds;

			DateTime minMonth   = new DateTime(ds.Cases[0].PossessionDate.Year, ds.Cases[0].PossessionDate.Month, 1);
			DateTime currMonth  = minMonth;
			int 	 monthCount = 1;
			dsPossessionHistory.PropertiesInMonthRow newPropInMonthRow;
			// One GraphValues row and one placeholder PropertiesInMonth row per month through
			// today, with monthCount as the 1-based ID later found by FindByID; an earliest
			// possession on 15 March with today in May gives IDs 1, 2 and 3.
			while (currMonth <= DateTime.Today) {
				ds.GraphValues.AddGraphValuesRow(currMonth, 0, monthCount);
				newPropInMonthRow = ds.PropertiesInMonth.NewPropertiesInMonthRow();
				newPropInMonthRow.MonthID = monthCount;
				newPropInMonthRow.SetPropertyIDNull();
				ds.PropertiesInMonth.AddPropertiesInMonthRow(newPropInMonthRow);
				monthCount += 1;
				currMonth = currMonth.AddMonths(1);
			}
			// Steps back to the last month added, so the second loop covers the same months.
			currMonth = currMonth.AddMonths(-1);

			DateTime startDate = minMonth;
			DateTime startOfMonth = minMonth;
			DateTime endOfMonth = minMonth.AddMonths(1).AddDays(-1);
			int count = 0;
			bool include = false;
			monthCount = 1;
			// A case counts in a month when it was possessed before the month and is unsold or was
			// sold on or after the 1st, or when it was possessed within the month. For example,
			// possessed 10 January and sold 5 March: counted in January, February and March, not
			// in April.
			while (minMonth <= currMonth) {
				foreach (dsPossessionHistory.CasesRow cRow in ds.Cases) {
					// if property in possession on this day
					if (cRow.PossessionDate < startOfMonth)
						// but has been sold
						if (cRow.IsDateSoldNull())
							include = true;
						else if (cRow.DateSold >= startOfMonth)
							include = true;
						else
							include = false;
					else
						if (cRow.PossessionDate <= endOfMonth)
						include = true;

					if (include) {
						count = count + 1;
						// put appropriate record into the PropertiesInMonth Table
						ds.PropertiesInMonth.AddPropertiesInMonthRow(ds.GraphValues.FindByID(monthCount), cRow);
						include = false;
					}
				}
				ds.GraphValues.FindByID(monthCount).NoInPossession = count;
				monthCount = monthCount + 1;
				minMonth = minMonth.AddMonths(1);
				// count is reset only when another month follows.
				if (minMonth <= currMonth) {
					startOfMonth = minMonth;
					endOfMonth = minMonth.AddMonths(1).AddDays(-1);
					count = 0;
				}
			}

			adapter.Dispose();
			return ds;
		}
	}
}

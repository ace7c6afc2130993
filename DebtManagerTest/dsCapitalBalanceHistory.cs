/*
 * Builds, in its constructor alone, a DataSet with one eight-column CapitalBalanceHistory table
 * that callers use by column name; no key, default or constraint is set, so every cell of a new
 * row starts as DBNull.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;

namespace DebtManagerTest
{
	/// <summary>
	/// This typed DataSet holds one case's capital balance rows in CapitalBalanceHistory (frmCapitalBalanceHistory).
	/// </summary>
	[DesignerCategory("code")]
	[ToolboxItem(true)]
	public class dsCapitalBalanceHistory : DataSet
	{
		public dsCapitalBalanceHistory()
		{
			base.DataSetName = "dsCapitalBalanceHistory";
			base.Namespace = "http://www.tempuri.org/dsCapitalBalanceHistory.xsd";
			base.Locale = new CultureInfo("en-GB");
			DataTable table = Tables.Add("CapitalBalanceHistory");
			table.Columns.Add("AsAtDate", typeof(DateTime));
			// Decimal keeps a balance such as 1234.56 exact, with no binary rounding.
			table.Columns.Add("CapitalBalance", typeof(decimal));
			table.Columns.Add("CaseID", typeof(int));
			table.Columns.Add("Created", typeof(DateTime));
			table.Columns.Add("CreateUser", typeof(string));
			table.Columns.Add("ID", typeof(int));
			table.Columns.Add("LastUpdated", typeof(DateTime));
			table.Columns.Add("LastUser", typeof(string));
		}
	}
}

/*
 * Builds a one-table schema in code when constructed: dated decimal market prices per case, plus
 * audit columns. No key or constraint is set, so ID is neither unique nor auto-filled, and
 * Rows.Find cannot be used on this table.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;

namespace DebtManagerTest
{
	/// <summary>
	/// This typed DataSet holds one case's market price rows in MarketPriceHistory (frmMarketPriceHistory).
	/// </summary>
	[DesignerCategory("code")]
	[ToolboxItem(true)]
	public class dsMarketPriceHistory : DataSet
	{
		public dsMarketPriceHistory()
		{
			base.DataSetName = "dsMarketPriceHistory";
			base.Namespace = "http://www.tempuri.org/dsMarketPriceHistory.xsd";
			// Sets the culture this DataSet uses when it compares, sorts and filters strings.
			base.Locale = new CultureInfo("en-GB");
			DataTable table = Tables.Add("MarketPriceHistory");
			table.Columns.Add("AsAtDate", typeof(DateTime));
			table.Columns.Add("MarketPrice", typeof(decimal));
			table.Columns.Add("CaseID", typeof(int));
			table.Columns.Add("Created", typeof(DateTime));
			table.Columns.Add("CreateUser", typeof(string));
			table.Columns.Add("ID", typeof(int));
			table.Columns.Add("LastUpdated", typeof(DateTime));
			table.Columns.Add("LastUser", typeof(string));
		}
	}
}

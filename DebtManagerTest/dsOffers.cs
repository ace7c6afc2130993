/*
 * Builds a one-table schema in code when constructed: a dated decimal offer amount per case, plus
 * audit columns. No primary key is set, so duplicate ID values are accepted.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;

namespace DebtManagerTest
{
	/// <summary>
	/// This typed DataSet holds one offer made on a case in Offers (frmOffers).
	/// </summary>
	[DesignerCategory("code")]
	[ToolboxItem(true)]
	public class dsOffers : DataSet
	{
		public dsOffers()
		{
			base.DataSetName = "dsOffers";
			base.Namespace = "http://www.tempuri.org/dsOffers.xsd";
			// Sets the culture used for string comparison and sorting.
			base.Locale = new CultureInfo("en-GB");
			DataTable table = Tables.Add("Offers");
			table.Columns.Add("OfferDate", typeof(DateTime));
			table.Columns.Add("Amount", typeof(decimal));
			table.Columns.Add("CaseID", typeof(int));
			table.Columns.Add("Created", typeof(DateTime));
			table.Columns.Add("CreateUser", typeof(string));
			table.Columns.Add("ID", typeof(int));
			table.Columns.Add("LastUpdated", typeof(DateTime));
			table.Columns.Add("LastUser", typeof(string));
		}
	}
}

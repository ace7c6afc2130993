/*
 * Builds a one-table schema in code when constructed: dated decimal payment amounts per case, plus
 * audit columns, in the same column order as the market price history set. No key is set, so
 * duplicate IDs are accepted and Rows.Find throws.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;

namespace DebtManagerTest
{
	/// <summary>
	/// This typed DataSet holds one case's payment amount rows in PaymentAmountHistory (frmPaymentHistory).
	/// </summary>
	[DesignerCategory("code")]
	[ToolboxItem(true)]
	public class dsPaymentAmountHistory : DataSet
	{
		public dsPaymentAmountHistory()
		{
			base.DataSetName = "dsPaymentAmountHistory";
			base.Namespace = "http://www.tempuri.org/dsPaymentAmountHistory.xsd";
			// Sets the culture used for string comparison, sorting and filtering.
			base.Locale = new CultureInfo("en-GB");
			DataTable table = Tables.Add("PaymentAmountHistory");
			table.Columns.Add("AsAtDate", typeof(DateTime));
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

/*
 * Builds a one-table schema in code when constructed: a dated free-text report per case, plus
 * audit columns. Every column allows DBNull and none is a key, so callers fill ID and CaseID
 * themselves.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;

namespace DebtManagerTest
{
	/// <summary>
	/// This typed DataSet holds one marketing report of a case in MarketingReports (frmMarketingReports).
	/// </summary>
	[DesignerCategory("code")]
	[ToolboxItem(true)]
	public class dsMarketingReports : DataSet
	{
		public dsMarketingReports()
		{
			base.DataSetName = "dsMarketingReports";
			base.Namespace = "http://www.tempuri.org/dsMarketingReports.xsd";
			// Sets the culture used when this DataSet sorts, filters and compares strings.
			base.Locale = new CultureInfo("en-GB");
			DataTable table = Tables.Add("MarketingReports");
			table.Columns.Add("ReportDate", typeof(DateTime));
			table.Columns.Add("Comments", typeof(string));
			table.Columns.Add("CaseID", typeof(int));
			table.Columns.Add("Created", typeof(DateTime));
			table.Columns.Add("CreateUser", typeof(string));
			table.Columns.Add("ID", typeof(int));
			table.Columns.Add("LastUpdated", typeof(DateTime));
			table.Columns.Add("LastUser", typeof(string));
		}
	}
}

/*
 * Builds, in its constructor alone, a DataSet with one eight-column ArrearsHistory table that
 * callers read by column name; nothing declares a key or constraint, so any column may hold
 * DBNull.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;

namespace DebtManagerTest
{
	/// <summary>
	/// This typed DataSet holds one case's degree-of-arrears rows in ArrearsHistory (frmDegreeHistory).
	/// </summary>
	[DesignerCategory("code")]
	[ToolboxItem(true)]
	public class dsArrearsHistory : DataSet
	{
		public dsArrearsHistory()
		{
			base.DataSetName = "dsArrearsHistory";
			base.Namespace = "http://www.tempuri.org/dsArrearsHistory.xsd";
			base.Locale = new CultureInfo("en-GB");
			// The add order sets the column indexes: AsAtDate is index 0 and LastUser is index 7.
			DataTable table = Tables.Add("ArrearsHistory");
			table.Columns.Add("AsAtDate", typeof(DateTime));
			table.Columns.Add("Degree", typeof(int));
			table.Columns.Add("CaseID", typeof(int));
			table.Columns.Add("Created", typeof(DateTime));
			table.Columns.Add("CreateUser", typeof(string));
			table.Columns.Add("ID", typeof(int));
			table.Columns.Add("LastUpdated", typeof(DateTime));
			table.Columns.Add("LastUser", typeof(string));
		}
	}
}

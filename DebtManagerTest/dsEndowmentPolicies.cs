/*
 * Builds, in its constructor alone, a DataSet with one nine-column EndowmentPolicies table
 * addressed by column name; no key or constraint is declared, and each new row starts with every
 * cell DBNull.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;

namespace DebtManagerTest
{
	/// <summary>
	/// This typed DataSet holds one endowment policy of a case in EndowmentPolicies (frmEndowments).
	/// </summary>
	[DesignerCategory("code")]
	[ToolboxItem(true)]
	public class dsEndowmentPolicies : DataSet
	{
		public dsEndowmentPolicies()
		{
			base.DataSetName = "dsEndowmentPolicies";
			base.Namespace = "http://www.tempuri.org/dsEndowmentPolicies.xsd";
			base.Locale = new CultureInfo("en-GB");
			DataTable table = Tables.Add("EndowmentPolicies");
			table.Columns.Add("Company", typeof(string));
			table.Columns.Add("PolicyNumber", typeof(string));
			// PolicyValue is decimal, so an amount like 25000.50 is stored exactly; Company and
			// PolicyNumber are plain strings with no uniqueness rule.
			table.Columns.Add("PolicyValue", typeof(decimal));
			table.Columns.Add("CaseID", typeof(int));
			table.Columns.Add("Created", typeof(DateTime));
			table.Columns.Add("CreateUser", typeof(string));
			table.Columns.Add("ID", typeof(int));
			table.Columns.Add("LastUpdated", typeof(DateTime));
			table.Columns.Add("LastUser", typeof(string));
		}
	}
}

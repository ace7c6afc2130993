/*
 * Builds a DataSet with one Companies table of twenty columns: seven strings, nine ValidFor flags
 * and four Created/LastUpdated columns. CompaniesDataTable.InitClass adds the columns when the
 * DataSet's own InitClass creates the table. No column is a key, has a default or refuses DBNull,
 * and there is no typed row class, so rows are read and written by column name.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;

namespace DebtManagerTest
{
	/// <summary>
	/// This typed DataSet holds the Companies table as CCompanies fills and updates it. A new
	/// company's row is added before its ShortName (the key in the database) is typed in.
	/// </summary>
	[DesignerCategory("code")]
	[ToolboxItem(true)]
	[DebuggerStepThrough]
	public class dsCompanies : DataSet
	{
		/// <summary>
		/// A table class that only fixes the column set; rows are plain DataRow objects.
		/// </summary>
		[DebuggerStepThrough]
		public class CompaniesDataTable : DataTable
		{
			internal CompaniesDataTable()
				: base("Companies")
			{
				InitClass();
			}

			/// <summary>
			/// The nine ValidFor flags have no default value, so a new row leaves them DBNull
			/// rather than false until they are set.
			/// </summary>
			private void InitClass()
			{
				// ShortName has no unique or not-null rule in this table, so a row with ShortName
				// still empty, or two rows sharing one, are both accepted here.
				Columns.Add(new DataColumn("ShortName", typeof(string), null, MappingType.Element));
				Columns.Add(new DataColumn("FullName", typeof(string), null, MappingType.Element));
				Columns.Add(new DataColumn("Address", typeof(string), null, MappingType.Element));
				Columns.Add(new DataColumn("PostCode", typeof(string), null, MappingType.Element));
				Columns.Add(new DataColumn("TelephoneNo", typeof(string), null, MappingType.Element));
				Columns.Add(new DataColumn("Email", typeof(string), null, MappingType.Element));
				Columns.Add(new DataColumn("Notes", typeof(string), null, MappingType.Element));
				Columns.Add(new DataColumn("ValidForCreditor", typeof(bool), null, MappingType.Element));
				Columns.Add(new DataColumn("ValidForEmployer", typeof(bool), null, MappingType.Element));
				Columns.Add(new DataColumn("ValidForEndowmentCompany", typeof(bool), null, MappingType.Element));
				Columns.Add(new DataColumn("ValidForEstateAgent", typeof(bool), null, MappingType.Element));
				Columns.Add(new DataColumn("ValidForHousingAssociation", typeof(bool), null, MappingType.Element));
				Columns.Add(new DataColumn("ValidForIndemnityCompany", typeof(bool), null, MappingType.Element));
				Columns.Add(new DataColumn("ValidForInvoiceSource", typeof(bool), null, MappingType.Element));
				Columns.Add(new DataColumn("ValidForSecondCharge", typeof(bool), null, MappingType.Element));
				Columns.Add(new DataColumn("ValidForValuer", typeof(bool), null, MappingType.Element));
				Columns.Add(new DataColumn("Created", typeof(DateTime), null, MappingType.Element));
				Columns.Add(new DataColumn("CreateUser", typeof(string), null, MappingType.Element));
				Columns.Add(new DataColumn("LastUpdated", typeof(DateTime), null, MappingType.Element));
				Columns.Add(new DataColumn("LastUser", typeof(string), null, MappingType.Element));
			}
		}

		/// <summary>
		/// Set once by InitClass and handed out through Companies.
		/// </summary>
		private CompaniesDataTable tableCompanies;

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CompaniesDataTable Companies => tableCompanies;

		public dsCompanies()
		{
			InitClass();
		}

		private void InitClass()
		{
			base.DataSetName = "dsCompanies";
			base.Prefix = "";
			base.Namespace = "http://www.tempuri.org/dsCompanies.xsd";
			base.Locale = new CultureInfo("en-GB");
			// Sorts and filters compare strings without regard to case under en-GB rules, so a
			// filter on ShortName = 'abc' also matches 'ABC'.
			base.CaseSensitive = false;
			base.EnforceConstraints = true;
			tableCompanies = new CompaniesDataTable();
			Tables.Add(tableCompanies);
		}
	}
}

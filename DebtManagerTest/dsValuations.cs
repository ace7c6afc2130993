using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;

namespace DebtManagerTest
{
	/// <summary>
	/// This typed DataSet holds the Valuations row that frmValuations edits.
	/// </summary>
	[Serializable]
	[DesignerCategory("code")]
	[ToolboxItem(true)]
	[DebuggerStepThrough]
	public class dsValuations : DataSet
	{
		/// <summary>
		/// The columns follow the order of frmValuations' select command, since RecordConflict
		/// matches a row read back from the database with this one field by field.
		/// </summary>
		[DebuggerStepThrough]
		public class ValuationsDataTable : DataTable
		{
			private DataColumn columnID;

			internal ValuationsDataTable()
				: base("Valuations")
			{
				InitClass();
			}

			private void InitClass()
			{
				Columns.Add(new DataColumn("Valuer", typeof(string), null, MappingType.Element));
				Columns.Add(new DataColumn("ValuationType", typeof(string), null, MappingType.Element));
				Columns.Add(new DataColumn("ValuationFee", typeof(decimal), null, MappingType.Element));
				Columns.Add(new DataColumn("ValuationDate", typeof(DateTime), null, MappingType.Element));
				Columns.Add(new DataColumn("Valuation", typeof(decimal), null, MappingType.Element));
				Columns.Add(new DataColumn("ReplyReferred", typeof(DateTime), null, MappingType.Element));
				Columns.Add(new DataColumn("LastUser", typeof(string), null, MappingType.Element));
				Columns.Add(new DataColumn("LastUpdated", typeof(DateTime), null, MappingType.Element));
				columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
				Columns.Add(columnID);
				Columns.Add(new DataColumn("ERRP", typeof(decimal), null, MappingType.Element));
				Columns.Add(new DataColumn("ERP", typeof(decimal), null, MappingType.Element));
				Columns.Add(new DataColumn("DateInstructed", typeof(DateTime), null, MappingType.Element));
				Columns.Add(new DataColumn("CreateUser", typeof(string), null, MappingType.Element));
				Columns.Add(new DataColumn("Created", typeof(DateTime), null, MappingType.Element));
				Columns.Add(new DataColumn("CaseID", typeof(int), null, MappingType.Element));
				Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[1]
				{
					columnID
				}, isPrimaryKey: true));
				// A new row takes a local ID (0, 1, ...) until it is saved; the insert command
				// leaves ID to the database.
				columnID.AutoIncrement = true;
				columnID.AllowDBNull = false;
				columnID.Unique = true;
			}
		}

		private ValuationsDataTable tableValuations;

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ValuationsDataTable Valuations => tableValuations;

		public dsValuations()
		{
			InitClass();
		}

		private void InitClass()
		{
			base.DataSetName = "dsValuations";
			base.Prefix = "";
			base.Namespace = "http://www.tempuri.org/dsValuations.xsd";
			base.Locale = new CultureInfo("en-GB");
			base.CaseSensitive = false;
			base.EnforceConstraints = true;
			tableValuations = new ValuationsDataTable();
			Tables.Add(tableValuations);
		}
	}
}

/*
 * Holds three linked tables for a possession history. Cases is keyed by ID. GraphValues gives a
 * month and a count for each ID. PropertiesInMonth ties a GraphValues ID (MonthID) to a Cases ID
 * (PropertyID). The DataSet constructor builds all three tables, then two relations from
 * GraphValues.ID and Cases.ID onto the link table, with constraints enforced. Each table caches
 * its DataColumn objects in fields, and the typed rows read columns through those fields. After a
 * Clone, InitVars has to run on the set or table so the cached fields point at the copy's own
 * columns and tables.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;

namespace DebtManagerTest
{
	/// <summary>
	/// This typed DataSet holds the properties-in-possession history that PinPDataEngine builds:
	/// the possessed Cases, one GraphValues row per month with the number in possession, and
	/// PropertiesInMonth linking each month (MonthID) to the cases in possession in it
	/// (PropertyID).
	/// </summary>
	[Serializable]
	[DesignerCategory("code")]
	[ToolboxItem(true)]
	[DebuggerStepThrough]
	public class dsPossessionHistory : DataSet
	{
		/// <summary>
		/// One row per possessed case, keyed by the case ID.
		/// </summary>
		[DebuggerStepThrough]
		public class CasesDataTable : DataTable, IEnumerable
		{
			/// <summary>
			/// The cached column fields are set by InitClass when the table is built, and again by
			/// InitVars after Clone. The typed row accessors index through them.
			/// </summary>
			private DataColumn columnID;

			private DataColumn columnAccountNumber;

			private DataColumn columnAccountTitle;

			private DataColumn columnPropertyAddress;

			private DataColumn columnCapitalBalance;

			private DataColumn columnPossessionDate;

			private DataColumn columnIndemnityCo;

			private DataColumn columnIndemnityScheme;

			private DataColumn columnIndemnityAmount;

			private DataColumn columnMarketPrice;

			private DataColumn columnDateSold;

			private DataColumn columnSalePrice;

			/// <summary>
			/// Returns the same value as Rows.Count. Browsable(false) hides it from the designer's
			/// property grid.
			/// </summary>
			[Browsable(false)]
			public int Count
			{
				get
				{
					return Rows.Count;
				}
			}

			/// <summary>
			/// These internal accessors let CasesRow index by DataColumn instead of looking columns
			/// up by name on every read.
			/// </summary>
			internal DataColumn IDColumn => columnID;

			internal DataColumn PossessionDateColumn => columnPossessionDate;

			internal DataColumn DateSoldColumn => columnDateSold;

			/// <summary>
			/// The cast holds because NewRowFromBuilder makes every row of this table a CasesRow.
			/// </summary>
			public CasesRow this[int index] => (CasesRow)Rows[index];

			/// <summary>
			/// Internal, so the table is created by the DataSet or by CreateInstance. The name
			/// "Cases" is what dsPossessionHistory.InitVars looks up.
			/// </summary>
			internal CasesDataTable()
				: base("Cases")
			{
				InitClass();
			}

			/// <summary>
			/// Enumerates Rows, so foreach over the table yields CasesRow objects typed as object.
			/// </summary>
			public IEnumerator GetEnumerator()
			{
				return Rows.GetEnumerator();
			}

			/// <summary>
			/// The base copy gets fresh columns, so InitVars re-reads the cached fields by name
			/// from the copy. Without it, the copy's typed accessors would index columns that
			/// belong to another table.
			/// </summary>
			public override DataTable Clone()
			{
				CasesDataTable casesDataTable = (CasesDataTable)base.Clone();
				casesDataTable.InitVars();
				return casesDataTable;
			}

			/// <summary>
			/// base.Clone calls this to make the copy. The cast in Clone relies on it returning a
			/// CasesDataTable.
			/// </summary>
			protected override DataTable CreateInstance()
			{
				return new CasesDataTable();
			}

			/// <summary>
			/// Columns are looked up by name. A name not present leaves its field null, and typed
			/// access through that field then fails.
			/// </summary>
			internal void InitVars()
			{
				columnID = Columns["ID"];
				columnAccountNumber = Columns["AccountNumber"];
				columnAccountTitle = Columns["AccountTitle"];
				columnPropertyAddress = Columns["PropertyAddress"];
				columnCapitalBalance = Columns["CapitalBalance"];
				columnPossessionDate = Columns["PossessionDate"];
				columnIndemnityCo = Columns["IndemnityCo"];
				columnIndemnityScheme = Columns["IndemnityScheme"];
				columnIndemnityAmount = Columns["IndemnityAmount"];
				columnMarketPrice = Columns["MarketPrice"];
				columnDateSold = Columns["DateSold"];
				columnSalePrice = Columns["SalePrice"];
			}

			/// <summary>
			/// Declares twelve columns in this order. ID must stay at index 0, because
			/// AddPropertiesInMonthRow reads a case's ID as parentCasesRow[0].
			/// </summary>
			private void InitClass()
			{
				columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
				Columns.Add(columnID);
				columnAccountNumber = new DataColumn("AccountNumber", typeof(string), null, MappingType.Element);
				Columns.Add(columnAccountNumber);
				columnAccountTitle = new DataColumn("AccountTitle", typeof(string), null, MappingType.Element);
				Columns.Add(columnAccountTitle);
				columnPropertyAddress = new DataColumn("PropertyAddress", typeof(string), null, MappingType.Element);
				Columns.Add(columnPropertyAddress);
				columnCapitalBalance = new DataColumn("CapitalBalance", typeof(decimal), null, MappingType.Element);
				Columns.Add(columnCapitalBalance);
				columnPossessionDate = new DataColumn("PossessionDate", typeof(DateTime), null, MappingType.Element);
				Columns.Add(columnPossessionDate);
				columnIndemnityCo = new DataColumn("IndemnityCo", typeof(string), null, MappingType.Element);
				Columns.Add(columnIndemnityCo);
				columnIndemnityScheme = new DataColumn("IndemnityScheme", typeof(string), null, MappingType.Element);
				Columns.Add(columnIndemnityScheme);
				columnIndemnityAmount = new DataColumn("IndemnityAmount", typeof(decimal), null, MappingType.Element);
				Columns.Add(columnIndemnityAmount);
				columnMarketPrice = new DataColumn("MarketPrice", typeof(decimal), null, MappingType.Element);
				Columns.Add(columnMarketPrice);
				columnDateSold = new DataColumn("DateSold", typeof(DateTime), null, MappingType.Element);
				Columns.Add(columnDateSold);
				columnSalePrice = new DataColumn("SalePrice", typeof(decimal), null, MappingType.Element);
				Columns.Add(columnSalePrice);
				// The primary key on ID lets Rows.Find work. It also rejects a second row with the
				// same ID, and AllowDBNull false rejects a row with no ID.
				Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[1]
				{
					columnID
				}, isPrimaryKey: true));
				columnID.AllowDBNull = false;
				columnID.Unique = true;
			}

			/// <summary>
			/// DataTable.NewRow calls this, so each row the table makes is a CasesRow.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new CasesRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(CasesRow);
			}
		}

		/// <summary>
		/// Each typed getter throws StrongTypingException when its column holds DBNull, so call
		/// IsDateSoldNull before reading DateSold.
		/// </summary>
		[DebuggerStepThrough]
		public class CasesRow : DataRow
		{
			/// <summary>
			/// Set once from the row's own table in the constructor. The typed properties read
			/// their columns through it.
			/// </summary>
			private CasesDataTable tableCases;

			/// <summary>
			/// An unset possession date is DBNull, so the unboxing cast throws
			/// InvalidCastException, which is rethrown as StrongTypingException.
			/// </summary>
			public DateTime PossessionDate
			{
				get
				{
					try
					{
						return (DateTime)base[tableCases.PossessionDateColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableCases.PossessionDateColumn] = value;
				}
			}

			public DateTime DateSold
			{
				get
				{
					try
					{
						return (DateTime)base[tableCases.DateSoldColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableCases.DateSoldColumn] = value;
				}
			}

			/// <summary>
			/// Only CasesDataTable.NewRowFromBuilder builds this row type, so the cast of
			/// base.Table holds.
			/// </summary>
			internal CasesRow(DataRowBuilder rb)
				: base(rb)
			{
				tableCases = (CasesDataTable)base.Table;
			}

			public bool IsDateSoldNull()
			{
				return IsNull(tableCases.DateSoldColumn);
			}
		}

		/// <summary>
		/// One row per month from the first possession to the current month, keyed by ID 1..n.
		/// </summary>
		[DebuggerStepThrough]
		public class GraphValuesDataTable : DataTable, IEnumerable
		{
			private DataColumn columnMonth;

			private DataColumn columnNoInPossession;

			private DataColumn columnID;

			internal DataColumn NoInPossessionColumn => columnNoInPossession;

			internal DataColumn IDColumn => columnID;

			/// <summary>
			/// The name "GraphValues" is what dsPossessionHistory.InitVars looks up after a Clone.
			/// </summary>
			internal GraphValuesDataTable()
				: base("GraphValues")
			{
				InitClass();
			}

			/// <summary>
			/// Values go in column order Month, NoInPossession, ID, matching InitClass. Rows.Add
			/// throws if the ID repeats, so adding ID 1 twice fails on the second call.
			/// </summary>
			public GraphValuesRow AddGraphValuesRow(DateTime Month, int NoInPossession, int ID)
			{
				GraphValuesRow graphValuesRow = (GraphValuesRow)NewRow();
				graphValuesRow.ItemArray = new object[3]
				{
					Month,
					NoInPossession,
					ID
				};
				Rows.Add(graphValuesRow);
				return graphValuesRow;
			}

			/// <summary>
			/// Rows.Find uses the primary key on ID set in InitClass and returns null when no row
			/// has that ID.
			/// </summary>
			public GraphValuesRow FindByID(int ID)
			{
				return (GraphValuesRow)Rows.Find(new object[1]
				{
					ID
				});
			}

			public IEnumerator GetEnumerator()
			{
				return Rows.GetEnumerator();
			}

			/// <summary>
			/// As in CasesDataTable.Clone, InitVars rebinds the cached columns to the copy's own
			/// columns.
			/// </summary>
			public override DataTable Clone()
			{
				GraphValuesDataTable graphValuesDataTable = (GraphValuesDataTable)base.Clone();
				graphValuesDataTable.InitVars();
				return graphValuesDataTable;
			}

			protected override DataTable CreateInstance()
			{
				return new GraphValuesDataTable();
			}

			internal void InitVars()
			{
				columnMonth = Columns["Month"];
				columnNoInPossession = Columns["NoInPossession"];
				columnID = Columns["ID"];
			}

			/// <summary>
			/// ID is the third column (index 2). AddPropertiesInMonthRow reads
			/// parentGraphValuesRow[2], so reordering these columns would link rows by the wrong
			/// value.
			/// </summary>
			private void InitClass()
			{
				columnMonth = new DataColumn("Month", typeof(DateTime), null, MappingType.Element);
				Columns.Add(columnMonth);
				columnNoInPossession = new DataColumn("NoInPossession", typeof(int), null, MappingType.Element);
				Columns.Add(columnNoInPossession);
				columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
				Columns.Add(columnID);
				Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[1]
				{
					columnID
				}, isPrimaryKey: true));
				columnID.AllowDBNull = false;
				columnID.Unique = true;
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new GraphValuesRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(GraphValuesRow);
			}
		}

		/// <summary>
		/// Typed view of a GraphValues row. NoInPossession throws StrongTypingException when the
		/// count was left DBNull.
		/// </summary>
		[DebuggerStepThrough]
		public class GraphValuesRow : DataRow
		{
			private GraphValuesDataTable tableGraphValues;

			public int NoInPossession
			{
				get
				{
					try
					{
						return (int)base[tableGraphValues.NoInPossessionColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableGraphValues.NoInPossessionColumn] = value;
				}
			}

			internal GraphValuesRow(DataRowBuilder rb)
				: base(rb)
			{
				tableGraphValues = (GraphValuesDataTable)base.Table;
			}
		}

		/// <summary>
		/// One row per case in possession in a month; each month also has one row with no
		/// PropertyID, so a month with none in possession still appears.
		/// </summary>
		[DebuggerStepThrough]
		public class PropertiesInMonthDataTable : DataTable, IEnumerable
		{
			private DataColumn columnMonthID;

			private DataColumn columnPropertyID;

			internal DataColumn MonthIDColumn => columnMonthID;

			internal DataColumn PropertyIDColumn => columnPropertyID;

			/// <summary>
			/// The name "PropertiesInMonth" is what dsPossessionHistory.InitVars looks up after a
			/// Clone.
			/// </summary>
			internal PropertiesInMonthDataTable()
				: base("PropertiesInMonth")
			{
				InitClass();
			}

			/// <summary>
			/// Adds a row already built with NewPropertiesInMonthRow, such as a month's placeholder
			/// whose PropertyID was cleared with SetPropertyIDNull.
			/// </summary>
			public void AddPropertiesInMonthRow(PropertiesInMonthRow row)
			{
				Rows.Add(row);
			}

			/// <summary>
			/// The row takes the month's ID as MonthID and the case's ID as PropertyID.
			/// </summary>
			public PropertiesInMonthRow AddPropertiesInMonthRow(GraphValuesRow parentGraphValuesRow, CasesRow parentCasesRow)
			{
				// Index 2 of a GraphValues row and index 0 of a Cases row are their ID columns, as
				// laid out by each table's InitClass.
				PropertiesInMonthRow propertiesInMonthRow = (PropertiesInMonthRow)NewRow();
				propertiesInMonthRow.ItemArray = new object[2]
				{
					parentGraphValuesRow[2],
					parentCasesRow[0]
				};
				// Rows.Add checks both foreign keys here, so each parent row must already be in
				// this DataSet's GraphValues and Cases tables.
				Rows.Add(propertiesInMonthRow);
				return propertiesInMonthRow;
			}

			public IEnumerator GetEnumerator()
			{
				return Rows.GetEnumerator();
			}

			public override DataTable Clone()
			{
				PropertiesInMonthDataTable propertiesInMonthDataTable = (PropertiesInMonthDataTable)base.Clone();
				propertiesInMonthDataTable.InitVars();
				return propertiesInMonthDataTable;
			}

			protected override DataTable CreateInstance()
			{
				return new PropertiesInMonthDataTable();
			}

			internal void InitVars()
			{
				columnMonthID = Columns["MonthID"];
				columnPropertyID = Columns["PropertyID"];
			}

			/// <summary>
			/// No primary key is declared. Many rows share a MonthID, and nothing stops the same
			/// month and case pair from being added twice.
			/// </summary>
			private void InitClass()
			{
				columnMonthID = new DataColumn("MonthID", typeof(int), null, MappingType.Element);
				Columns.Add(columnMonthID);
				columnPropertyID = new DataColumn("PropertyID", typeof(int), null, MappingType.Element);
				Columns.Add(columnPropertyID);
			}

			/// <summary>
			/// Returns a detached row. It joins the table only when passed to
			/// AddPropertiesInMonthRow(row) or to Rows.Add.
			/// </summary>
			public PropertiesInMonthRow NewPropertiesInMonthRow()
			{
				return (PropertiesInMonthRow)NewRow();
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new PropertiesInMonthRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(PropertiesInMonthRow);
			}
		}

		[DebuggerStepThrough]
		public class PropertiesInMonthRow : DataRow
		{
			private PropertiesInMonthDataTable tablePropertiesInMonth;

			public int MonthID
			{
				get
				{
					try
					{
						return (int)base[tablePropertiesInMonth.MonthIDColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tablePropertiesInMonth.MonthIDColumn] = value;
				}
			}

			internal PropertiesInMonthRow(DataRowBuilder rb)
				: base(rb)
			{
				tablePropertiesInMonth = (PropertiesInMonthDataTable)base.Table;
			}

			/// <summary>
			/// A null PropertyID passes the CasesPropertiesInMonth constraint, which only checks
			/// non-null keys against Cases.ID.
			/// </summary>
			public void SetPropertyIDNull()
			{
				base[tablePropertiesInMonth.PropertyIDColumn] = Convert.DBNull;
			}
		}

		/// <summary>
		/// Set in InitClass and re-read by InitVars after Clone. The public table properties return
		/// them.
		/// </summary>
		private CasesDataTable tableCases;

		private GraphValuesDataTable tableGraphValues;

		private PropertiesInMonthDataTable tablePropertiesInMonth;

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CasesDataTable Cases => tableCases;

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public GraphValuesDataTable GraphValues => tableGraphValues;

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public PropertiesInMonthDataTable PropertiesInMonth => tablePropertiesInMonth;

		public dsPossessionHistory()
		{
			InitClass();
		}

		/// <summary>
		/// The copy comes with tables of its own, so InitVars re-reads these fields by table name
		/// from the copy, along with each table's column fields.
		/// </summary>
		public override DataSet Clone()
		{
			dsPossessionHistory cln = (dsPossessionHistory)base.Clone();
			cln.InitVars();
			return cln;
		}

		/// <summary>
		/// Returning false here and in ShouldSerializeRelations keeps the designer from writing out
		/// the tables and relations, which the constructor rebuilds.
		/// </summary>
		protected override bool ShouldSerializeTables()
		{
			return false;
		}

		protected override bool ShouldSerializeRelations()
		{
			return false;
		}

		/// <summary>
		/// Each table is looked up by name and null-checked, so a missing table leaves its field
		/// null instead of throwing. The cast expects the typed table class.
		/// </summary>
		internal void InitVars()
		{
			tableCases = (CasesDataTable)Tables["Cases"];
			if (tableCases != null)
			{
				tableCases.InitVars();
			}
			tableGraphValues = (GraphValuesDataTable)Tables["GraphValues"];
			if (tableGraphValues != null)
			{
				tableGraphValues.InitVars();
			}
			tablePropertiesInMonth = (PropertiesInMonthDataTable)Tables["PropertiesInMonth"];
			if (tablePropertiesInMonth != null)
			{
				tablePropertiesInMonth.InitVars();
			}
		}

		/// <summary>
		/// The three tables must be added to Tables before the relations that join their columns.
		/// </summary>
		private void InitClass()
		{
			base.DataSetName = "dsPossessionHistory";
			base.Prefix = "";
			base.Namespace = "http://www.tempuri.org/dsPossessionHistory.xsd";
			// Together with CaseSensitive false, this locale governs how strings in these tables
			// compare and sort.
			base.Locale = new CultureInfo("en-GB");
			base.CaseSensitive = false;
			// With constraints on, the primary keys and the two relations' foreign keys are
			// checked on every row add and change.
			base.EnforceConstraints = true;
			tableCases = new CasesDataTable();
			Tables.Add(tableCases);
			tableGraphValues = new GraphValuesDataTable();
			Tables.Add(tableGraphValues);
			tablePropertiesInMonth = new PropertiesInMonthDataTable();
			Tables.Add(tablePropertiesInMonth);
			// Each link row must name a month that exists, and a case that exists unless its
			// PropertyID is null (the month's own placeholder row).
			Relations.Add(new DataRelation("GraphValuesPropertiesInMonth", new DataColumn[1]
			{
				tableGraphValues.IDColumn
			}, new DataColumn[1]
			{
				tablePropertiesInMonth.MonthIDColumn
			}));
			Relations.Add(new DataRelation("CasesPropertiesInMonth", new DataColumn[1]
			{
				tableCases.IDColumn
			}, new DataColumn[1]
			{
				tablePropertiesInMonth.PropertyIDColumn
			}));
		}
	}
}

/*
 * Defines a DataSet with one Cases table that is built column by column in code. CasesRow gives
 * typed properties for PropertyType, Created, CreateUser, LastUpdated and LastUser, and every
 * other column is reached by name. The constructor builds the table through InitClass, then
 * watches the Tables and Relations collections so that a removed table triggers InitVars. Both
 * Clone overrides also call InitVars, which points the cached table and column fields at the
 * objects the copy holds. ID is an auto-incrementing primary key, so a new row gets an ID without
 * the caller setting one.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;

namespace DebtManagerTest
{
	/// <summary>
	/// This typed DataSet holds the Cases table: the open case in MainForm (one row, filled by
	/// ID), a new or deleted case in a temporary copy, and every active case for the reports.
	/// </summary>
	[Serializable]
	[DesignerCategory("code")]
	[ToolboxItem(true)]
	[DebuggerStepThrough]
	public class dsCases : DataSet
	{
		/// <summary>
		/// One row per case, keyed by ID. Every column of the Cases table is here, because the
		/// reports fill it with "Select *". The columns follow the order of daCases' select
		/// command, since RecordConflict matches a row read back from the database with this one
		/// field by field.
		/// </summary>
		[DebuggerStepThrough]
		public class CasesDataTable : DataTable
		{
			/// <summary>
			/// Six cached column references: ID and the five columns that have typed row
			/// properties. Every other Cases column is reached with row["Name"].
			/// </summary>
			private DataColumn columnID;

			private DataColumn columnPropertyType;

			private DataColumn columnCreated;

			private DataColumn columnCreateUser;

			private DataColumn columnLastUpdated;

			private DataColumn columnLastUser;

			/// <summary>
			/// These are internal, so only code in this assembly reaches the cached columns; each
			/// returns whatever InitClass or InitVars last stored.
			/// </summary>
			internal DataColumn IDColumn => columnID;

			internal DataColumn PropertyTypeColumn => columnPropertyType;

			internal DataColumn CreatedColumn => columnCreated;

			internal DataColumn CreateUserColumn => columnCreateUser;

			internal DataColumn LastUpdatedColumn => columnLastUpdated;

			internal DataColumn LastUserColumn => columnLastUser;

			/// <summary>
			/// Outside code gets this table through dsCases.Cases rather than creating one;
			/// InitClass adds all 56 columns and the key.
			/// </summary>
			internal CasesDataTable()
				: base("Cases")
			{
				InitClass();
			}

			public override DataTable Clone()
			{
				// base.Clone builds the copy through CreateInstance, so the cast holds. InitVars
				// then rebinds the six cached fields by name, so they refer to columns the copy
				// actually holds.
				CasesDataTable casesDataTable = (CasesDataTable)base.Clone();
				casesDataTable.InitVars();
				return casesDataTable;
			}

			/// <summary>
			/// Lets DataTable cloning and copying create a CasesDataTable rather than a plain
			/// DataTable, so the copy keeps the typed row factory.
			/// </summary>
			protected override DataTable CreateInstance()
			{
				return new CasesDataTable();
			}

			/// <summary>
			/// Looks the six cached columns up by name. A name missing from Columns leaves its
			/// field null, and the typed property that reads that field then fails.
			/// </summary>
			internal void InitVars()
			{
				columnID = Columns["ID"];
				columnPropertyType = Columns["PropertyType"];
				columnCreated = Columns["Created"];
				columnCreateUser = Columns["CreateUser"];
				columnLastUpdated = Columns["LastUpdated"];
				columnLastUser = Columns["LastUser"];
			}

			/// <summary>
			/// The add order fixes each column's index: AccountNumber is 0 and ID is 22, while
			/// Archived and IndemnityClaimDate come last, at 54 and 55.
			/// </summary>
			private void InitClass()
			{
				Columns.Add("AccountNumber", typeof(string));
				Columns.Add("AccountSalutation", typeof(string));
				Columns.Add("AccountTitle", typeof(string));
				Columns.Add("AmountOfArrears", typeof(decimal));
				Columns.Add("AmountWrittenOff", typeof(decimal));
				Columns.Add("BancruptcyOrder", typeof(bool));
				Columns.Add("BranchRef", typeof(string));
				Columns.Add("CapitalBalance", typeof(decimal));
				Columns.Add("CapitalBalanceDate", typeof(DateTime));
				Columns.Add("CauseOfArrears", typeof(string));
				columnCreated = Columns.Add("Created", typeof(DateTime));
				columnCreateUser = Columns.Add("CreateUser", typeof(string));
				Columns.Add("DateInstructed", typeof(DateTime));
				Columns.Add("DateMarketed", typeof(DateTime));
				Columns.Add("DateSold", typeof(DateTime));
				Columns.Add("DebtOnSale", typeof(decimal));
				Columns.Add("DeferredInterest", typeof(decimal));
				Columns.Add("Degree", typeof(int));
				Columns.Add("DegreeDate", typeof(DateTime));
				Columns.Add("DSS", typeof(bool));
				Columns.Add("EstateAgent", typeof(string));
				Columns.Add("HousingAssociation", typeof(string));
				columnID = Columns.Add("ID", typeof(int));
				Columns.Add("IndemnityAmount", typeof(decimal));
				Columns.Add("IndemnityClaimed", typeof(decimal));
				Columns.Add("IndemnityCo", typeof(string));
				Columns.Add("IndemnityInsurance", typeof(bool));
				Columns.Add("IndemnityPayout", typeof(decimal));
				Columns.Add("IndemnityPayoutDate", typeof(DateTime));
				Columns.Add("IndemnityScheme", typeof(string));
				Columns.Add("LastContactDate", typeof(DateTime));
				columnLastUpdated = Columns.Add("LastUpdated", typeof(DateTime));
				columnLastUser = Columns.Add("LastUser", typeof(string));
				Columns.Add("ManualProvision", typeof(bool));
				Columns.Add("MarketPrice", typeof(decimal));
				Columns.Add("MarketPriceDate", typeof(DateTime));
				Columns.Add("Notes", typeof(string));
				Columns.Add("OtherDebts", typeof(bool));
				Columns.Add("PaymentAmount", typeof(decimal));
				Columns.Add("PaymentAmountDate", typeof(DateTime));
				Columns.Add("PaymentProtection", typeof(bool));
				// The two percentage columns are float and keep about seven significant digits,
				// unlike the decimal amount columns.
				Columns.Add("PercentageAdvance", typeof(float));
				Columns.Add("PercentageShare", typeof(float));
				Columns.Add("PossessionDate", typeof(DateTime));
				Columns.Add("PossessionOrder", typeof(string));
				Columns.Add("PropertyAddress", typeof(string));
				Columns.Add("PropertyPostCode", typeof(string));
				Columns.Add("PropertyTelephone", typeof(string));
				columnPropertyType = Columns.Add("PropertyType", typeof(string));
				Columns.Add("Provision", typeof(decimal));
				Columns.Add("SalePrice", typeof(decimal));
				Columns.Add("SharedOwnership", typeof(bool));
				Columns.Add("WeeklyDSS", typeof(decimal));
				Columns.Add("WithinEarlyRepaymentPeriod", typeof(bool));
				Columns.Add("Archived", typeof(bool));
				Columns.Add("IndemnityClaimDate", typeof(DateTime));
				// Making ID the primary key lets Rows.Find look a case up by ID. Because
				// EnforceConstraints is on, adding a second row with an ID already present throws
				// ConstraintException.
				Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[1]
				{
					columnID
				}, isPrimaryKey: true));
				// A new case gets a temporary ID from the auto-increment until the insert's
				// identity is written back over it (MainForm.daCases_RowUpdated), so the column
				// stays writable.
				columnID.AutoIncrement = true;
				// With AutoIncrement, a row added without an ID still passes this rule because it
				// receives the next counter value; in an empty table that is 0, then 1, from the
				// default seed and step.
				columnID.AllowDBNull = false;
				columnID.Unique = true;
			}

			/// <summary>
			/// Returns a detached row whose ID already holds the next counter value. It joins the
			/// table, and meets the key constraint, only after Rows.Add.
			/// </summary>
			public CasesRow NewCasesRow()
			{
				return (CasesRow)NewRow();
			}

			/// <summary>
			/// Every row this table creates comes from here, whether through NewRow or a fill, so
			/// the cast in NewCasesRow cannot fail.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new CasesRow(builder);
			}

			/// <summary>
			/// Tells DataTable which row class this table produces.
			/// </summary>
			protected override Type GetRowType()
			{
				return typeof(CasesRow);
			}
		}

		/// <summary>
		/// Each typed getter throws StrongTypingException when its column holds DBNull.
		/// </summary>
		[DebuggerStepThrough]
		public class CasesRow : DataRow
		{
			/// <summary>
			/// Set once from the owning table in the constructor; the typed properties find their
			/// cached columns through it.
			/// </summary>
			private CasesDataTable tableCases;

			public string PropertyType
			{
				get
				{
					try
					{
						// A DBNull cell fails the cast to string with InvalidCastException, and
						// the rethrow keeps that exception as the inner one.
						return (string)base[tableCases.PropertyTypeColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					// This setter takes only a string; to store DBNull, use row["PropertyType"] =
					// DBNull.Value.
					base[tableCases.PropertyTypeColumn] = value;
				}
			}

			public DateTime Created
			{
				get
				{
					try
					{
						// Unboxing DBNull to DateTime also throws InvalidCastException, so a row
						// whose Created was never filled cannot be read here.
						return (DateTime)base[tableCases.CreatedColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableCases.CreatedColumn] = value;
				}
			}

			public string CreateUser
			{
				get
				{
					try
					{
						return (string)base[tableCases.CreateUserColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableCases.CreateUserColumn] = value;
				}
			}

			public DateTime LastUpdated
			{
				get
				{
					try
					{
						return (DateTime)base[tableCases.LastUpdatedColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableCases.LastUpdatedColumn] = value;
				}
			}

			public string LastUser
			{
				get
				{
					try
					{
						return (string)base[tableCases.LastUserColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableCases.LastUserColumn] = value;
				}
			}

			internal CasesRow(DataRowBuilder rb)
				: base(rb)
			{
				// The builder has already tied the row to its table, so base.Table is the
				// CasesDataTable that called NewRowFromBuilder.
				tableCases = (CasesDataTable)base.Table;
			}
		}

		/// <summary>
		/// Bound in InitClass and rebound by InitVars; it becomes null once a table named Cases is
		/// no longer in Tables.
		/// </summary>
		private CasesDataTable tableCases;

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public CasesDataTable Cases => tableCases;

		/// <summary>
		/// The schema is built before the handler is attached, so the constructor's own Tables.Add
		/// causes no rebind.
		/// </summary>
		public dsCases()
		{
			InitClass();
			// One handler serves both the table and the relation collections.
			CollectionChangeEventHandler schemaChangedHandler = SchemaChanged;
			Tables.CollectionChanged += schemaChangedHandler;
			Relations.CollectionChanged += schemaChangedHandler;
		}

		public override DataSet Clone()
		{
			// GetChanges works on a clone, whose table field is unset until InitVars binds it by
			// name.
			dsCases cln = (dsCases)base.Clone();
			cln.InitVars();
			return cln;
		}

		/// <summary>
		/// Returning false keeps the Windows Forms designer from writing the Tables and Relations
		/// collections into generated code, because the constructor already builds them.
		/// </summary>
		protected override bool ShouldSerializeTables()
		{
			return false;
		}

		protected override bool ShouldSerializeRelations()
		{
			return false;
		}

		internal void InitVars()
		{
			tableCases = (CasesDataTable)Tables["Cases"];
			// The null check lets InitVars run after the Cases table has been removed; the column
			// fields are then left as they were.
			if (tableCases != null)
			{
				tableCases.InitVars();
			}
		}

		private void InitClass()
		{
			base.DataSetName = "dsCases";
			base.Prefix = "";
			base.Namespace = "http://www.tempuri.org/dsCases.xsd";
			base.Locale = new CultureInfo("en-GB");
			// String comparisons in sorts, filters and the key ignore case and follow en-GB rules,
			// so "abc" and "ABC" compare equal.
			base.CaseSensitive = false;
			base.EnforceConstraints = true;
			tableCases = new CasesDataTable();
			Tables.Add(tableCases);
		}

		private void SchemaChanged(object sender, CollectionChangeEventArgs e)
		{
			// Only a removal changes what the table field should hold; additions and refreshes are
			// ignored.
			if (e.Action == CollectionChangeAction.Remove)
			{
				InitVars();
			}
		}
	}
}

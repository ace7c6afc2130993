/*
 * Defines a strongly typed DataSet with one People table of twenty-one columns, where ID is an
 * auto-incremented primary key. The table builds its columns in InitClass and caches six of them
 * in fields, which the row's typed properties read. InitVars re-binds those fields by column name
 * after Clone or after a table or relation is removed, because a copy owns different DataColumn
 * objects. Rows are made through NewRowFromBuilder, so each one is a PeopleRow that holds its
 * table. ID and the columns without a cached field have no typed row property and are read through
 * the DataRow indexer.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;

namespace DebtManagerTest
{
	/// <summary>
	/// This typed DataSet holds the People table: the one borrower, guarantor or tenant that
	/// frmPerson adds, edits or deletes.
	/// </summary>
	[Serializable]
	[DesignerCategory("code")]
	[ToolboxItem(true)]
	[DebuggerStepThrough]
	public class dsPeople : DataSet
	{
		/// <summary>
		/// One row per person, keyed by an auto-incremented ID.
		/// </summary>
		[DebuggerStepThrough]
		public class PeopleDataTable : DataTable
		{
			/// <summary>
			/// These cached references belong to one table instance only; a copy must run InitVars
			/// so they point at its own columns.
			/// </summary>
			private DataColumn columnID;

			private DataColumn columnCaseID;

			private DataColumn columnPersonType;

			private DataColumn columnAddressAsProperty;

			private DataColumn columnCreated;

			private DataColumn columnCreateUser;

			internal DataColumn IDColumn => columnID;

			internal DataColumn CaseIDColumn => columnCaseID;

			internal DataColumn PersonTypeColumn => columnPersonType;

			internal DataColumn AddressAsPropertyColumn => columnAddressAsProperty;

			internal DataColumn CreatedColumn => columnCreated;

			internal DataColumn CreateUserColumn => columnCreateUser;

			internal PeopleDataTable()
				: base("People")
			{
				InitClass();
			}

			/// <summary>
			/// The row must come from NewPeopleRow on this table. A row already in a table is
			/// refused.
			/// </summary>
			public void AddPeopleRow(PeopleRow row)
			{
				// Rows.Add also checks the ID primary key and throws ConstraintException if a row
				// with the same ID is already present.
				Rows.Add(row);
			}

			public PeopleRow FindByID(int ID)
			{
				// The lookup uses the primary key on ID and returns null when no row has that ID.
				return (PeopleRow)Rows.Find(new object[1]
				{
					ID
				});
			}

			public override DataTable Clone()
			{
				// The copy owns its own DataColumn objects, so the cached fields are bound again
				// by name.
				PeopleDataTable peopleDataTable = (PeopleDataTable)base.Clone();
				peopleDataTable.InitVars();
				return peopleDataTable;
			}

			protected override DataTable CreateInstance()
			{
				// Lets DataTable.Clone and Copy build this typed subclass rather than a plain
				// DataTable.
				return new PeopleDataTable();
			}

			internal void InitVars()
			{
				// A lookup by a name that is not present returns null and leaves that field null.
				columnID = Columns["ID"];
				columnCaseID = Columns["CaseID"];
				columnPersonType = Columns["PersonType"];
				columnAddressAsProperty = Columns["AddressAsProperty"];
				columnCreated = Columns["Created"];
				columnCreateUser = Columns["CreateUser"];
			}

			private void InitClass()
			{
				columnID = Columns.Add("ID", typeof(int));
				columnCaseID = Columns.Add("CaseID", typeof(int));
				columnPersonType = Columns.Add("PersonType", typeof(string));
				Columns.Add("Title", typeof(string));
				Columns.Add("Initials", typeof(string));
				Columns.Add("Surname", typeof(string));
				Columns.Add("Address", typeof(string));
				Columns.Add("PostCode", typeof(string));
				columnAddressAsProperty = Columns.Add("AddressAsProperty", typeof(bool));
				Columns.Add("SameAsPropertyTelephone", typeof(bool));
				Columns.Add("TelephoneHome", typeof(string));
				Columns.Add("TelephoneWork", typeof(string));
				Columns.Add("MaritalStatus", typeof(string));
				Columns.Add("Employer", typeof(string));
				Columns.Add("EmploymentDetails", typeof(string));
				Columns.Add("EarningsAfterTax", typeof(decimal));
				Columns.Add("Notes", typeof(string));
				columnCreated = Columns.Add("Created", typeof(DateTime));
				columnCreateUser = Columns.Add("CreateUser", typeof(string));
				Columns.Add("LastUpdated", typeof(DateTime));
				Columns.Add("LastUser", typeof(string));
				// Making ID the primary key is what allows FindByID to use Rows.Find.
				Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[1]
				{
					columnID
				}, isPrimaryKey: true));
				// With AutoIncrementSeed and AutoIncrementStep left at their defaults of 0 and 1,
				// new rows get IDs 0, 1, 2 and so on.
				columnID.AutoIncrement = true;
				columnID.AllowDBNull = false;
				columnID.Unique = true;
			}

			public PeopleRow NewPeopleRow()
			{
				// NewRow goes through NewRowFromBuilder, so the cast succeeds; the row stays
				// detached until AddPeopleRow adds it.
				return (PeopleRow)NewRow();
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new PeopleRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(PeopleRow);
			}
		}

		/// <summary>
		/// Each typed getter throws StrongTypingException when its column holds DBNull.
		/// </summary>
		[DebuggerStepThrough]
		public class PeopleRow : DataRow
		{
			/// <summary>
			/// Set once in the constructor so that every accessor reads the cached columns of the
			/// row's own table.
			/// </summary>
			private PeopleDataTable tablePeople;

			public int CaseID
			{
				get
				{
					try
					{
						// DBNull fails the unboxing cast with InvalidCastException, which is
						// rethrown as StrongTypingException; the other getters follow the same
						// pattern.
						return (int)base[tablePeople.CaseIDColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tablePeople.CaseIDColumn] = value;
				}
			}

			public string PersonType
			{
				get
				{
					try
					{
						// Casting DBNull to string also fails, so an empty PersonType throws
						// instead of returning null.
						return (string)base[tablePeople.PersonTypeColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tablePeople.PersonTypeColumn] = value;
				}
			}

			public bool AddressAsProperty
			{
				get
				{
					try
					{
						// The column has no DefaultValue, so on a new row this getter throws until
						// the value is set.
						return (bool)base[tablePeople.AddressAsPropertyColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tablePeople.AddressAsPropertyColumn] = value;
				}
			}

			public DateTime Created
			{
				get
				{
					try
					{
						return (DateTime)base[tablePeople.CreatedColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tablePeople.CreatedColumn] = value;
				}
			}

			public string CreateUser
			{
				get
				{
					try
					{
						return (string)base[tablePeople.CreateUserColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tablePeople.CreateUserColumn] = value;
				}
			}

			internal PeopleRow(DataRowBuilder rb)
				: base(rb)
			{
				// The builder supplies the table, and the cast holds because only PeopleDataTable
				// creates these rows.
				tablePeople = (PeopleDataTable)base.Table;
			}
		}

		private PeopleDataTable tablePeople;

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public PeopleDataTable People => tablePeople;

		public dsPeople()
		{
			InitClass();
			// Removing a table or relation runs InitVars again, which makes the cached table null
			// if People itself was removed.
			CollectionChangeEventHandler schemaChangedHandler = SchemaChanged;
			Tables.CollectionChanged += schemaChangedHandler;
			Relations.CollectionChanged += schemaChangedHandler;
		}

		public override DataSet Clone()
		{
			dsPeople cln = (dsPeople)base.Clone();
			// InitVars re-binds the copy's cached table and columns to the objects the copy owns,
			// looking them up by name.
			cln.InitVars();
			return cln;
		}

		protected override bool ShouldSerializeTables()
		{
			// Keeps Tables and Relations from being serialized as properties, since the
			// constructor builds them itself.
			return false;
		}

		protected override bool ShouldSerializeRelations()
		{
			return false;
		}

		internal void InitVars()
		{
			tablePeople = (PeopleDataTable)Tables["People"];
			if (tablePeople != null)
			{
				tablePeople.InitVars();
			}
		}

		private void InitClass()
		{
			base.DataSetName = "dsPeople";
			base.Prefix = "";
			base.Namespace = "http://www.tempuri.org/dsPeople.xsd";
			base.Locale = new CultureInfo("en-GB");
			// Case-insensitive string comparison applies to Select filters, sorting and unique
			// checks on string columns.
			base.CaseSensitive = false;
			// With constraints on, the ID primary key is checked on every add or change rather
			// than only when constraints are switched back on.
			base.EnforceConstraints = true;
			tablePeople = new PeopleDataTable();
			Tables.Add(tablePeople);
		}

		private void SchemaChanged(object sender, CollectionChangeEventArgs e)
		{
			// Only removals trigger a re-bind; additions leave the cached fields unchanged.
			if (e.Action == CollectionChangeAction.Remove)
			{
				InitVars();
			}
		}
	}
}

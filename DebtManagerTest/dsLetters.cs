/*
 * Defines a DataSet with one Letters table of twelve columns, built by LettersDataTable.InitClass
 * when the DataSet's InitClass adds it. LettersRow gives typed access to CaseID, Edited and
 * Filename, and the other nine columns are read by name. The table can be indexed by position and
 * enumerated directly. Both Clone methods call InitVars, so the cached table and column fields
 * match the copy's objects. ID is the auto-increment primary key, and Saved and Edited default to
 * false.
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
	/// This typed DataSet holds the one Letters row that frmLetters adds or edits.
	/// </summary>
	[Serializable]
	[DesignerCategory("code")]
	[ToolboxItem(true)]
	[DebuggerStepThrough]
	public class dsLetters : DataSet
	{
		/// <summary>
		/// One row per letter, keyed by an auto-incremented ID.
		/// </summary>
		[DebuggerStepThrough]
		public class LettersDataTable : DataTable, IEnumerable
		{
			/// <summary>
			/// One cached field per column, set in InitClass and rebound by name in InitVars; only
			/// three of them have internal accessors.
			/// </summary>
			private DataColumn columnCaseID;

			private DataColumn columnCreated;

			private DataColumn columnCreateUser;

			private DataColumn columnDirectory;

			private DataColumn columnEdited;

			private DataColumn columnFilename;

			private DataColumn columnID;

			private DataColumn columnLastUpdated;

			private DataColumn columnLastUser;

			private DataColumn columnLetterDate;

			private DataColumn columnLetterType;

			private DataColumn columnSaved;

			/// <summary>
			/// Internal accessors used by the LettersRow properties; Directory, LetterDate,
			/// LetterType, Saved and the audit columns have none.
			/// </summary>
			internal DataColumn CaseIDColumn => columnCaseID;

			internal DataColumn EditedColumn => columnEdited;

			internal DataColumn FilenameColumn => columnFilename;

			/// <summary>
			/// Casts the row at a position from 0 to Rows.Count - 1; an index outside that range
			/// throws from the Rows collection.
			/// </summary>
			public LettersRow this[int index] => (LettersRow)Rows[index];

			internal LettersDataTable()
				: base("Letters")
			{
				// InitClass creates and adds all twelve columns, the key and the two defaults.
				InitClass();
			}

			public IEnumerator GetEnumerator()
			{
				// foreach over the table yields each entry of Rows, typed as object. Rows marked
				// Deleted but not yet accepted are still yielded, and reading their fields throws
				// DeletedRowInaccessibleException.
				return Rows.GetEnumerator();
			}

			public override DataTable Clone()
			{
				// CreateInstance makes the copy a LettersDataTable, and InitVars rebinds its
				// twelve fields to the copy's own columns by name.
				LettersDataTable lettersDataTable = (LettersDataTable)base.Clone();
				lettersDataTable.InitVars();
				return lettersDataTable;
			}

			protected override DataTable CreateInstance()
			{
				// Gives cloning and copying a LettersDataTable, so rows in the copy are still
				// built by NewRowFromBuilder as LettersRow.
				return new LettersDataTable();
			}

			internal void InitVars()
			{
				// A name that does not match a column leaves that field null; only CaseID, Edited
				// and Filename are read through typed properties, so those three must match.
				columnCaseID = Columns["CaseID"];
				columnCreated = Columns["Created"];
				columnCreateUser = Columns["CreateUser"];
				columnDirectory = Columns["Directory"];
				columnEdited = Columns["Edited"];
				columnFilename = Columns["Filename"];
				columnID = Columns["ID"];
				columnLastUpdated = Columns["LastUpdated"];
				columnLastUser = Columns["LastUser"];
				columnLetterDate = Columns["LetterDate"];
				columnLetterType = Columns["LetterType"];
				columnSaved = Columns["Saved"];
			}

			private void InitClass()
			{
				// Each column is created, cached in its field and then added, so no lookup by name
				// is needed here. The add order makes CaseID index 0, ID index 6 and Saved index
				// 11.
				columnCaseID = new DataColumn("CaseID", typeof(int), null, MappingType.Element);
				Columns.Add(columnCaseID);
				columnCreated = new DataColumn("Created", typeof(DateTime), null, MappingType.Element);
				Columns.Add(columnCreated);
				columnCreateUser = new DataColumn("CreateUser", typeof(string), null, MappingType.Element);
				Columns.Add(columnCreateUser);
				columnDirectory = new DataColumn("Directory", typeof(string), null, MappingType.Element);
				Columns.Add(columnDirectory);
				columnEdited = new DataColumn("Edited", typeof(bool), null, MappingType.Element);
				Columns.Add(columnEdited);
				columnFilename = new DataColumn("Filename", typeof(string), null, MappingType.Element);
				Columns.Add(columnFilename);
				columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
				Columns.Add(columnID);
				columnLastUpdated = new DataColumn("LastUpdated", typeof(DateTime), null, MappingType.Element);
				Columns.Add(columnLastUpdated);
				columnLastUser = new DataColumn("LastUser", typeof(string), null, MappingType.Element);
				Columns.Add(columnLastUser);
				columnLetterDate = new DataColumn("LetterDate", typeof(DateTime), null, MappingType.Element);
				Columns.Add(columnLetterDate);
				columnLetterType = new DataColumn("LetterType", typeof(int), null, MappingType.Element);
				Columns.Add(columnLetterType);
				columnSaved = new DataColumn("Saved", typeof(bool), null, MappingType.Element);
				Columns.Add(columnSaved);
				Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[1]
				{
					columnID
				}, isPrimaryKey: true));
				// A new letter takes a temporary ID here; daLetters_RowUpdated puts the stored one
				// in its place after the insert.
				columnID.AutoIncrement = true;
				columnID.AllowDBNull = false;
				columnID.Unique = true;
				// Yes/No columns are never null, so the check boxes bound to them start unticked
				// on a new letter.
				columnSaved.DefaultValue = false;
				// Example: a fresh row reads Edited as false at once, while Filename still throws
				// until it is assigned.
				columnEdited.DefaultValue = false;
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				// Every row this table makes is a LettersRow, so the casts in the indexer and the
				// typed access succeed.
				return new LettersRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(LettersRow);
			}
		}

		/// <summary>
		/// Each typed getter throws StrongTypingException when its column holds DBNull.
		/// </summary>
		[DebuggerStepThrough]
		public class LettersRow : DataRow
		{
			/// <summary>
			/// Taken from the owning table in the constructor; the three typed properties locate
			/// their columns through it.
			/// </summary>
			private LettersDataTable tableLetters;

			public int CaseID
			{
				get
				{
					try
					{
						// Unboxing a DBNull CaseID throws, while a stored 0 is returned as 0, so
						// an unset CaseID and a CaseID of 0 are told apart here.
						return (int)base[tableLetters.CaseIDColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					// Only an int can be given here; storing DBNull needs row["CaseID"] =
					// DBNull.Value.
					base[tableLetters.CaseIDColumn] = value;
				}
			}

			public bool Edited
			{
				get
				{
					try
					{
						// Because of the false default, this reads without error on a new row; it
						// throws only if DBNull was stored explicitly.
						return (bool)base[tableLetters.EditedColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableLetters.EditedColumn] = value;
				}
			}

			public string Filename
			{
				get
				{
					try
					{
						// Filename has no default, so on a new row this throws until a name is
						// set; Directory is a separate column read with row["Directory"].
						return (string)base[tableLetters.FilenameColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableLetters.FilenameColumn] = value;
				}
			}

			internal LettersRow(DataRowBuilder rb)
				: base(rb)
			{
				// The builder has already attached the row, so base.Table is the LettersDataTable
				// that created it.
				tableLetters = (LettersDataTable)base.Table;
			}
		}

		/// <summary>
		/// Set in InitClass and again by InitVars on a clone.
		/// </summary>
		private LettersDataTable tableLetters;

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public LettersDataTable Letters => tableLetters;

		public dsLetters()
		{
			// Builds the table through InitClass; no schema-change handler is attached here.
			InitClass();
		}

		public override DataSet Clone()
		{
			// InitVars rebinds the table field, and through it the column fields, to the copy's
			// Letters table by name.
			dsLetters cln = (dsLetters)base.Clone();
			cln.InitVars();
			return cln;
		}

		protected override bool ShouldSerializeTables()
		{
			// Stops the Windows Forms designer from emitting the Tables and Relations collections
			// as code, since the constructor recreates them.
			return false;
		}

		protected override bool ShouldSerializeRelations()
		{
			return false;
		}

		internal void InitVars()
		{
			// Returns null when no table is named Letters; the check then skips rebinding the
			// columns.
			tableLetters = (LettersDataTable)Tables["Letters"];
			if (tableLetters != null)
			{
				tableLetters.InitVars();
			}
		}

		private void InitClass()
		{
			base.DataSetName = "dsLetters";
			base.Prefix = "";
			base.Namespace = "http://www.tempuri.org/dsLetters.xsd";
			base.Locale = new CultureInfo("en-GB");
			// A case-insensitive comparison under en-GB rules applies to sorting and filtering the
			// Letters strings.
			base.CaseSensitive = false;
			base.EnforceConstraints = true;
			tableLetters = new LettersDataTable();
			Tables.Add(tableLetters);
		}
	}
}

/*
 * Defines one Users table with six columns. ID, UserLevel, UserName and Description have typed
 * accessors on UsersRow; Password and Manager are reached only through the base row indexer. The
 * DataSet constructor builds the table with constraints enforced, but no key or unique constraint
 * is declared, so duplicate or null IDs are accepted. The typed getters throw
 * StrongTypingException on DBNull, and the Is...Null methods let callers test first.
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
	/// This typed DataSet holds the Users table with the Description of each user's level, taken
	/// from UserLevelLookup by the select of frmUsers.
	/// </summary>
	[DesignerCategory("code")]
	[ToolboxItem(true)]
	[DebuggerStepThrough]
	public class dsUsers : DataSet
	{
		/// <summary>
		/// No primary key is set, so Rows.Find on this table throws MissingPrimaryKeyException.
		/// </summary>
		[DebuggerStepThrough]
		public class UsersDataTable : DataTable, IEnumerable
		{
			private DataColumn columnID;

			private DataColumn columnUserLevel;

			private DataColumn columnUserName;

			private DataColumn columnDescription;

			internal DataColumn IDColumn => columnID;

			internal DataColumn UserLevelColumn => columnUserLevel;

			internal DataColumn UserNameColumn => columnUserName;

			internal DataColumn DescriptionColumn => columnDescription;

			/// <summary>
			/// The cast holds because NewRowFromBuilder creates every row of this table as a
			/// UsersRow.
			/// </summary>
			public UsersRow this[int index] => (UsersRow)Rows[index];

			internal UsersDataTable()
				: base("Users")
			{
				InitClass();
			}

			public IEnumerator GetEnumerator()
			{
				return Rows.GetEnumerator();
			}

			/// <summary>
			/// Password and Manager get no cached field, so they are read as row["Password"] and
			/// row["Manager"].
			/// </summary>
			private void InitClass()
			{
				columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
				Columns.Add(columnID);
				columnUserLevel = new DataColumn("UserLevel", typeof(int), null, MappingType.Element);
				Columns.Add(columnUserLevel);
				columnUserName = new DataColumn("UserName", typeof(string), null, MappingType.Element);
				Columns.Add(columnUserName);
				Columns.Add(new DataColumn("Password", typeof(string), null, MappingType.Element));
				Columns.Add(new DataColumn("Manager", typeof(int), null, MappingType.Element));
				columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
				Columns.Add(columnDescription);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new UsersRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(UsersRow);
			}
		}

		[DebuggerStepThrough]
		public class UsersRow : DataRow
		{
			private UsersDataTable tableUsers;

			/// <summary>
			/// The ID column allows DBNull and this class offers no null test for it, so reading ID
			/// from a row without one throws StrongTypingException.
			/// </summary>
			public int ID
			{
				get
				{
					try
					{
						return (int)base[tableUsers.IDColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableUsers.IDColumn] = value;
				}
			}

			public int UserLevel
			{
				get
				{
					try
					{
						return (int)base[tableUsers.UserLevelColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableUsers.UserLevelColumn] = value;
				}
			}

			/// <summary>
			/// Call IsUserNameNull first, since casting DBNull to string throws and is rethrown as
			/// StrongTypingException.
			/// </summary>
			public string UserName
			{
				get
				{
					try
					{
						return (string)base[tableUsers.UserNameColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableUsers.UserNameColumn] = value;
				}
			}

			public string Description
			{
				get
				{
					try
					{
						return (string)base[tableUsers.DescriptionColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableUsers.DescriptionColumn] = value;
				}
			}

			internal UsersRow(DataRowBuilder rb)
				: base(rb)
			{
				tableUsers = (UsersDataTable)base.Table;
			}

			public bool IsUserLevelNull()
			{
				return IsNull(tableUsers.UserLevelColumn);
			}

			/// <summary>
			/// After this, IsUserLevelNull returns true and UserLevel throws until a value is set
			/// again.
			/// </summary>
			public void SetUserLevelNull()
			{
				base[tableUsers.UserLevelColumn] = Convert.DBNull;
			}

			public bool IsUserNameNull()
			{
				return IsNull(tableUsers.UserNameColumn);
			}

			public bool IsDescriptionNull()
			{
				return IsNull(tableUsers.DescriptionColumn);
			}
		}

		private UsersDataTable tableUsers;

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public UsersDataTable Users => tableUsers;

		public dsUsers()
		{
			InitClass();
		}

		/// <summary>
		/// CaseSensitive false makes Select and filter comparisons ignore case, so a UserName
		/// filter for 'smith' also matches 'Smith'.
		/// </summary>
		private void InitClass()
		{
			base.DataSetName = "dsUsers";
			base.Prefix = "";
			base.Namespace = "http://www.tempuri.org/dsUsers.xsd";
			base.Locale = new CultureInfo("en-GB");
			base.CaseSensitive = false;
			base.EnforceConstraints = true;
			tableUsers = new UsersDataTable();
			Tables.Add(tableUsers);
		}
	}
}

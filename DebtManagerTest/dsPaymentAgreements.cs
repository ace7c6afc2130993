/*
 * Holds payment agreements and their scheduled payments in memory as a two-table ADO.NET DataSet
 * with typed access to rows and columns. The outer set builds both tables and links them with a
 * named relation and a cascading foreign key from each payment's PaymentAgreementID to an
 * agreement's ID. Each table subclass creates its columns and ID primary key and caches references
 * to those columns, and its row subclass reads and writes values through those cached references.
 * After any step that rebuilds the schema (cloning, binary deserialization, XML reading or
 * removing a table or relation) InitVars must run so the cached table, column and relation
 * references point at the live objects again. Typed events on each table are raised right after
 * the base DataTable events for the same change.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;

namespace DebtManagerTest
{
	/// <summary>
	/// Root typed set. Its constructors, Clone and XML reading all end by binding the table and
	/// relation fields that the public table properties return, so those properties are only
	/// meaningful once one of those paths has finished.
	/// </summary>
	[Serializable]
	[DesignerCategory("code")]
	[ToolboxItem(true)]
	[DebuggerStepThrough]
	public class dsPaymentAgreements : DataSet
	{
		/// <summary>
		/// Signature for handlers of the four typed agreement-row events raised by
		/// PaymentAgreementsDataTable.
		/// </summary>
		public delegate void PaymentAgreementsRowChangeEventHandler(object sender, PaymentAgreementsRowChangeEvent e);

		/// <summary>
		/// Signature for handlers of the four typed payment-row events raised by
		/// PaymentAgreementPaymentsDataTable.
		/// </summary>
		public delegate void PaymentAgreementPaymentsRowChangeEventHandler(object sender, PaymentAgreementPaymentsRowChangeEvent e);

		/// <summary>
		/// Agreements table with thirteen columns and an auto-numbered ID primary key. Its column
		/// fields are set either by InitClass for a fresh table or by InitVars for a table whose
		/// columns came from another source.
		/// </summary>
		[DebuggerStepThrough]
		public class PaymentAgreementsDataTable : DataTable, IEnumerable
		{
			/// <summary>
			/// Cached column references used by every row accessor; they go stale if Columns is
			/// rebuilt without a following InitVars call.
			/// </summary>
			private DataColumn columnLastUser;

			private DataColumn columnLastUpdated;

			private DataColumn columnLastPaymentID;

			private DataColumn columnLastChecked;

			private DataColumn columnIncludingRegularPayment;

			private DataColumn columnID;

			private DataColumn columnEffectiveDate;

			private DataColumn columnCreateUser;

			private DataColumn columnCreated;

			private DataColumn columnComments;

			private DataColumn columnCaseID;

			private DataColumn columnAmountToPay;

			private DataColumn columnAgreementBreached;

			/// <summary>
			/// Hidden from property grids; it equals Rows.Count, so rows marked deleted but not yet
			/// accepted are still counted.
			/// </summary>
			[Browsable(false)]
			public int Count
			{
				get
				{
					return Rows.Count;
				}
			}

			internal DataColumn LastUserColumn => columnLastUser;

			internal DataColumn LastUpdatedColumn => columnLastUpdated;

			internal DataColumn LastPaymentIDColumn => columnLastPaymentID;

			internal DataColumn LastCheckedColumn => columnLastChecked;

			internal DataColumn IncludingRegularPaymentColumn => columnIncludingRegularPayment;

			internal DataColumn IDColumn => columnID;

			internal DataColumn EffectiveDateColumn => columnEffectiveDate;

			internal DataColumn CreateUserColumn => columnCreateUser;

			internal DataColumn CreatedColumn => columnCreated;

			internal DataColumn CommentsColumn => columnComments;

			internal DataColumn CaseIDColumn => columnCaseID;

			internal DataColumn AmountToPayColumn => columnAmountToPay;

			internal DataColumn AgreementBreachedColumn => columnAgreementBreached;

			/// <summary>
			/// Casts the row at a position to the typed row class; an index outside 0 to Count
			/// minus 1 throws from the underlying collection.
			/// </summary>
			public PaymentAgreementsRow this[int index] => (PaymentAgreementsRow)Rows[index];

			/// <summary>
			/// Typed change events; each is raised from the matching On... override only when at
			/// least one handler is attached.
			/// </summary>
			public event PaymentAgreementsRowChangeEventHandler PaymentAgreementsRowChanged;

			public event PaymentAgreementsRowChangeEventHandler PaymentAgreementsRowChanging;

			public event PaymentAgreementsRowChangeEventHandler PaymentAgreementsRowDeleted;

			public event PaymentAgreementsRowChangeEventHandler PaymentAgreementsRowDeleting;

			/// <summary>
			/// Builds a complete empty table with its own columns and constraints; used by the
			/// set's InitClass and by CreateInstance.
			/// </summary>
			internal PaymentAgreementsDataTable()
				: base("PaymentAgreements")
			{
				InitClass();
			}

			/// <summary>
			/// Wraps the settings of an untyped table without creating any columns; columns arrive
			/// later when the owning set merges the source set, and InitVars must then bind the
			/// column fields. The source table must belong to a DataSet, because its settings are
			/// compared with that set's.
			/// </summary>
			internal PaymentAgreementsDataTable(DataTable table)
				: base(table.TableName)
			{
				// Case sensitivity, locale and namespace are copied only when the source table
				// overrides its set's value, so otherwise this table keeps following the set it is
				// added to. Locales are compared through their ToString names.
				if (table.CaseSensitive != table.DataSet.CaseSensitive)
				{
					base.CaseSensitive = table.CaseSensitive;
				}
				if (table.Locale.ToString() != table.DataSet.Locale.ToString())
				{
					base.Locale = table.Locale;
				}
				if (table.Namespace != table.DataSet.Namespace)
				{
					base.Namespace = table.Namespace;
				}
				// Prefix, minimum capacity and display expression are copied unconditionally.
				Prefix = table.Prefix;
				MinimumCapacity = table.MinimumCapacity;
				DisplayExpression = table.DisplayExpression;
			}

			/// <summary>
			/// Appends a row made by NewPaymentAgreementsRow; the collection rejects a row that
			/// belongs to another table or is already added.
			/// </summary>
			public void AddPaymentAgreementsRow(PaymentAgreementsRow row)
			{
				Rows.Add(row);
			}

			/// <summary>
			/// Builds, fills and appends a row in one call and returns it with its generated ID.
			/// Every column except ID is written from the arguments, so none of them is left DBNull
			/// by this overload.
			/// </summary>
			public PaymentAgreementsRow AddPaymentAgreementsRow(string LastUser, DateTime LastUpdated, int LastPaymentID, DateTime LastChecked, bool IncludingRegularPayment, DateTime EffectiveDate, string CreateUser, DateTime Created, string Comments, int CaseID, Decimal AmountToPay, bool AgreementBreached)
			{
				PaymentAgreementsRow paymentAgreementsRow = (PaymentAgreementsRow)NewRow();
				// Slots follow the column order set in InitClass. Slot 5 is ID and stays null so
				// the column's auto-increment supplies it; with the default seed 0 and step 1 the
				// first row of an empty table gets ID 0, the next 1.
				object[] itemArray = new object[13]
				{
					LastUser,
					LastUpdated,
					LastPaymentID,
					LastChecked,
					IncludingRegularPayment,
					null,
					EffectiveDate,
					CreateUser,
					Created,
					Comments,
					CaseID,
					null,
					null
				};
				// AmountToPay and AgreementBreached fill the last two slots after the initializer;
				// the resulting array is the same as if they were written inline.
				itemArray[11] = AmountToPay;
				itemArray[12] = AgreementBreached;
				// Assigning ItemArray writes all columns at once in order; a null slot leaves that
				// column's own value, which is how ID keeps its generated number.
				paymentAgreementsRow.ItemArray = itemArray;
				// Adding checks the ID primary key and raises the row-changing and row-changed
				// events, typed ones included.
				Rows.Add(paymentAgreementsRow);
				return paymentAgreementsRow;
			}

			/// <summary>
			/// Looks the row up by primary key through Rows.Find, which depends on Constraint1
			/// being the primary key; returns null when no row has that ID.
			/// </summary>
			public PaymentAgreementsRow FindByID(int ID)
			{
				return (PaymentAgreementsRow)Rows.Find(new object[1]
				{
					ID
				});
			}

			/// <summary>
			/// Enumerates the underlying rows as plain objects, each of which is a
			/// PaymentAgreementsRow.
			/// </summary>
			public IEnumerator GetEnumerator()
			{
				return Rows.GetEnumerator();
			}

			/// <summary>
			/// base.Clone creates the copy through CreateInstance and copies the schema; InitVars
			/// then binds the copy's column fields by name to the copy's own columns, not this
			/// table's.
			/// </summary>
			public override DataTable Clone()
			{
				PaymentAgreementsDataTable paymentAgreementsDataTable = (PaymentAgreementsDataTable)base.Clone();
				paymentAgreementsDataTable.InitVars();
				return paymentAgreementsDataTable;
			}

			/// <summary>
			/// Lets DataTable create copies of this subclass rather than a plain DataTable when
			/// cloning.
			/// </summary>
			protected override DataTable CreateInstance()
			{
				return new PaymentAgreementsDataTable();
			}

			/// <summary>
			/// Rebinds each column field by name; a name missing from Columns leaves that field
			/// null, and the row accessors using it then fail.
			/// </summary>
			internal void InitVars()
			{
				columnLastUser = Columns["LastUser"];
				columnLastUpdated = Columns["LastUpdated"];
				columnLastPaymentID = Columns["LastPaymentID"];
				columnLastChecked = Columns["LastChecked"];
				columnIncludingRegularPayment = Columns["IncludingRegularPayment"];
				columnID = Columns["ID"];
				columnEffectiveDate = Columns["EffectiveDate"];
				columnCreateUser = Columns["CreateUser"];
				columnCreated = Columns["Created"];
				columnComments = Columns["Comments"];
				columnCaseID = Columns["CaseID"];
				columnAmountToPay = Columns["AmountToPay"];
				columnAgreementBreached = Columns["AgreementBreached"];
			}

			/// <summary>
			/// Creates the thirteen columns in a fixed order that the item array in
			/// AddPaymentAgreementsRow relies on; reordering here requires changing that array too.
			/// </summary>
			private void InitClass()
			{
				columnLastUser = new DataColumn("LastUser", typeof(string), null, MappingType.Element);
				Columns.Add(columnLastUser);
				columnLastUpdated = new DataColumn("LastUpdated", typeof(DateTime), null, MappingType.Element);
				Columns.Add(columnLastUpdated);
				columnLastPaymentID = new DataColumn("LastPaymentID", typeof(int), null, MappingType.Element);
				Columns.Add(columnLastPaymentID);
				columnLastChecked = new DataColumn("LastChecked", typeof(DateTime), null, MappingType.Element);
				Columns.Add(columnLastChecked);
				columnIncludingRegularPayment = new DataColumn("IncludingRegularPayment", typeof(bool), null, MappingType.Element);
				Columns.Add(columnIncludingRegularPayment);
				columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
				Columns.Add(columnID);
				columnEffectiveDate = new DataColumn("EffectiveDate", typeof(DateTime), null, MappingType.Element);
				Columns.Add(columnEffectiveDate);
				columnCreateUser = new DataColumn("CreateUser", typeof(string), null, MappingType.Element);
				Columns.Add(columnCreateUser);
				columnCreated = new DataColumn("Created", typeof(DateTime), null, MappingType.Element);
				Columns.Add(columnCreated);
				columnComments = new DataColumn("Comments", typeof(string), null, MappingType.Element);
				Columns.Add(columnComments);
				columnCaseID = new DataColumn("CaseID", typeof(int), null, MappingType.Element);
				Columns.Add(columnCaseID);
				columnAmountToPay = new DataColumn("AmountToPay", typeof(decimal), null, MappingType.Element);
				Columns.Add(columnAmountToPay);
				columnAgreementBreached = new DataColumn("AgreementBreached", typeof(bool), null, MappingType.Element);
				Columns.Add(columnAgreementBreached);
				// Marks ID as the primary key under the name Constraint1, which FindByID needs.
				Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[1]
				{
					columnID
				}, isPrimaryKey: true));
				// ID values are generated for new rows, may not be DBNull and must differ between
				// rows.
				columnID.AutoIncrement = true;
				columnID.AllowDBNull = false;
				columnID.Unique = true;
				// New rows start with AgreementBreached false instead of DBNull, so its getter
				// does not throw for rows that never set it.
				columnAgreementBreached.DefaultValue = false;
			}

			/// <summary>
			/// Creates a detached typed row with column defaults and a generated ID; it joins the
			/// table only when passed to AddPaymentAgreementsRow.
			/// </summary>
			public PaymentAgreementsRow NewPaymentAgreementsRow()
			{
				return (PaymentAgreementsRow)NewRow();
			}

			/// <summary>
			/// Factory DataTable calls for every new row, so every row in this table is a
			/// PaymentAgreementsRow.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new PaymentAgreementsRow(builder);
			}

			/// <summary>
			/// Reports the row class so row arrays built for this table, such as the child-row
			/// arrays returned through the relation, are of the typed class and can be cast.
			/// </summary>
			protected override Type GetRowType()
			{
				return typeof(PaymentAgreementsRow);
			}

			/// <summary>
			/// Base handling runs first, then the typed event is raised with the row cast to
			/// PaymentAgreementsRow and the same action; the three overrides below follow the same
			/// order.
			/// </summary>
			protected override void OnRowChanged(DataRowChangeEventArgs e)
			{
				base.OnRowChanged(e);
				if (this.PaymentAgreementsRowChanged != null)
				{
					this.PaymentAgreementsRowChanged(this, new PaymentAgreementsRowChangeEvent((PaymentAgreementsRow)e.Row, e.Action));
				}
			}

			protected override void OnRowChanging(DataRowChangeEventArgs e)
			{
				base.OnRowChanging(e);
				if (this.PaymentAgreementsRowChanging != null)
				{
					this.PaymentAgreementsRowChanging(this, new PaymentAgreementsRowChangeEvent((PaymentAgreementsRow)e.Row, e.Action));
				}
			}

			protected override void OnRowDeleted(DataRowChangeEventArgs e)
			{
				base.OnRowDeleted(e);
				if (this.PaymentAgreementsRowDeleted != null)
				{
					this.PaymentAgreementsRowDeleted(this, new PaymentAgreementsRowChangeEvent((PaymentAgreementsRow)e.Row, e.Action));
				}
			}

			protected override void OnRowDeleting(DataRowChangeEventArgs e)
			{
				base.OnRowDeleting(e);
				if (this.PaymentAgreementsRowDeleting != null)
				{
					this.PaymentAgreementsRowDeleting(this, new PaymentAgreementsRowChangeEvent((PaymentAgreementsRow)e.Row, e.Action));
				}
			}

			/// <summary>
			/// Rows.Remove is the same as Delete followed by AcceptChanges on this row, so the row
			/// leaves the collection instead of staying marked deleted.
			/// </summary>
			public void RemovePaymentAgreementsRow(PaymentAgreementsRow row)
			{
				Rows.Remove(row);
			}
		}

		/// <summary>
		/// Typed row over one agreement. Each nullable getter casts the stored value and turns a
		/// failed cast of DBNull into StrongTypingException, so callers test the matching Is...Null
		/// method first.
		/// </summary>
		[DebuggerStepThrough]
		public class PaymentAgreementsRow : DataRow
		{
			/// <summary>
			/// Owning table, captured at construction so every accessor can reach its column
			/// fields.
			/// </summary>
			private PaymentAgreementsDataTable tablePaymentAgreements;

			public string LastUser
			{
				get
				{
					try
					{
						return (string)base[tablePaymentAgreements.LastUserColumn];
					}
					catch (InvalidCastException ex)
					{
						// Rewraps the cast failure with the original as inner exception; every
						// nullable getter below repeats this pattern.
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tablePaymentAgreements.LastUserColumn] = value;
				}
			}

			public DateTime LastUpdated
			{
				get
				{
					try
					{
						return (DateTime)base[tablePaymentAgreements.LastUpdatedColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tablePaymentAgreements.LastUpdatedColumn] = value;
				}
			}

			public int LastPaymentID
			{
				get
				{
					try
					{
						return (int)base[tablePaymentAgreements.LastPaymentIDColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tablePaymentAgreements.LastPaymentIDColumn] = value;
				}
			}

			public DateTime LastChecked
			{
				get
				{
					try
					{
						return (DateTime)base[tablePaymentAgreements.LastCheckedColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tablePaymentAgreements.LastCheckedColumn] = value;
				}
			}

			public bool IncludingRegularPayment
			{
				get
				{
					try
					{
						return (bool)base[tablePaymentAgreements.IncludingRegularPaymentColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tablePaymentAgreements.IncludingRegularPaymentColumn] = value;
				}
			}

			/// <summary>
			/// No DBNull wrapper because the column disallows DBNull. Setting it changes the key,
			/// and through the cascade update rule the PaymentAgreementID of linked payments
			/// follows, for example from 7 to 9.
			/// </summary>
			public int ID
			{
				get
				{
					return (int)base[tablePaymentAgreements.IDColumn];
				}
				set
				{
					base[tablePaymentAgreements.IDColumn] = value;
				}
			}

			public DateTime EffectiveDate
			{
				get
				{
					try
					{
						return (DateTime)base[tablePaymentAgreements.EffectiveDateColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tablePaymentAgreements.EffectiveDateColumn] = value;
				}
			}

			public string CreateUser
			{
				get
				{
					try
					{
						return (string)base[tablePaymentAgreements.CreateUserColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tablePaymentAgreements.CreateUserColumn] = value;
				}
			}

			public DateTime Created
			{
				get
				{
					try
					{
						return (DateTime)base[tablePaymentAgreements.CreatedColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tablePaymentAgreements.CreatedColumn] = value;
				}
			}

			public string Comments
			{
				get
				{
					try
					{
						return (string)base[tablePaymentAgreements.CommentsColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tablePaymentAgreements.CommentsColumn] = value;
				}
			}

			public int CaseID
			{
				get
				{
					try
					{
						return (int)base[tablePaymentAgreements.CaseIDColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tablePaymentAgreements.CaseIDColumn] = value;
				}
			}

			public Decimal AmountToPay
			{
				get
				{
					try
					{
						return (Decimal)base[tablePaymentAgreements.AmountToPayColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tablePaymentAgreements.AmountToPayColumn] = value;
				}
			}

			/// <summary>
			/// Because the column defaults to false, this getter throws only when DBNull was
			/// stored, for example by SetAgreementBreachedNull or by loaded data.
			/// </summary>
			public bool AgreementBreached
			{
				get
				{
					try
					{
						return (bool)base[tablePaymentAgreements.AgreementBreachedColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tablePaymentAgreements.AgreementBreachedColumn] = value;
				}
			}

			/// <summary>
			/// Built only through the table's NewRowFromBuilder, which is why the cast of Table to
			/// PaymentAgreementsDataTable holds.
			/// </summary>
			internal PaymentAgreementsRow(DataRowBuilder rb)
				: base(rb)
			{
				tablePaymentAgreements = (PaymentAgreementsDataTable)base.Table;
			}

			/// <summary>
			/// The Is...Null and Set...Null pairs below test or store DBNull in one column each;
			/// every one of those columns allows DBNull, while ID has no such pair.
			/// </summary>
			public bool IsLastUserNull()
			{
				return IsNull(tablePaymentAgreements.LastUserColumn);
			}

			public void SetLastUserNull()
			{
				base[tablePaymentAgreements.LastUserColumn] = Convert.DBNull;
			}

			public bool IsLastUpdatedNull()
			{
				return IsNull(tablePaymentAgreements.LastUpdatedColumn);
			}

			public void SetLastUpdatedNull()
			{
				base[tablePaymentAgreements.LastUpdatedColumn] = Convert.DBNull;
			}

			public bool IsLastPaymentIDNull()
			{
				return IsNull(tablePaymentAgreements.LastPaymentIDColumn);
			}

			public void SetLastPaymentIDNull()
			{
				base[tablePaymentAgreements.LastPaymentIDColumn] = Convert.DBNull;
			}

			public bool IsLastCheckedNull()
			{
				return IsNull(tablePaymentAgreements.LastCheckedColumn);
			}

			public void SetLastCheckedNull()
			{
				base[tablePaymentAgreements.LastCheckedColumn] = Convert.DBNull;
			}

			public bool IsIncludingRegularPaymentNull()
			{
				return IsNull(tablePaymentAgreements.IncludingRegularPaymentColumn);
			}

			public void SetIncludingRegularPaymentNull()
			{
				base[tablePaymentAgreements.IncludingRegularPaymentColumn] = Convert.DBNull;
			}

			public bool IsEffectiveDateNull()
			{
				return IsNull(tablePaymentAgreements.EffectiveDateColumn);
			}

			public void SetEffectiveDateNull()
			{
				base[tablePaymentAgreements.EffectiveDateColumn] = Convert.DBNull;
			}

			public bool IsCreateUserNull()
			{
				return IsNull(tablePaymentAgreements.CreateUserColumn);
			}

			public void SetCreateUserNull()
			{
				base[tablePaymentAgreements.CreateUserColumn] = Convert.DBNull;
			}

			public bool IsCreatedNull()
			{
				return IsNull(tablePaymentAgreements.CreatedColumn);
			}

			public void SetCreatedNull()
			{
				base[tablePaymentAgreements.CreatedColumn] = Convert.DBNull;
			}

			public bool IsCommentsNull()
			{
				return IsNull(tablePaymentAgreements.CommentsColumn);
			}

			public void SetCommentsNull()
			{
				base[tablePaymentAgreements.CommentsColumn] = Convert.DBNull;
			}

			public bool IsCaseIDNull()
			{
				return IsNull(tablePaymentAgreements.CaseIDColumn);
			}

			public void SetCaseIDNull()
			{
				base[tablePaymentAgreements.CaseIDColumn] = Convert.DBNull;
			}

			public bool IsAmountToPayNull()
			{
				return IsNull(tablePaymentAgreements.AmountToPayColumn);
			}

			public void SetAmountToPayNull()
			{
				base[tablePaymentAgreements.AmountToPayColumn] = Convert.DBNull;
			}

			public bool IsAgreementBreachedNull()
			{
				return IsNull(tablePaymentAgreements.AgreementBreachedColumn);
			}

			public void SetAgreementBreachedNull()
			{
				base[tablePaymentAgreements.AgreementBreachedColumn] = Convert.DBNull;
			}

			/// <summary>
			/// Returns the payments whose PaymentAgreementID equals this row's ID, found by
			/// relation name; an agreement with no payments gives an empty array. The cast depends
			/// on the child table's GetRowType override.
			/// </summary>
			public PaymentAgreementPaymentsRow[] GetPaymentAgreementPaymentsRows()
			{
				return (PaymentAgreementPaymentsRow[])GetChildRows(base.Table.ChildRelations["PaymentAgreementsPaymentAgreementPayments"]);
			}
		}

		/// <summary>
		/// Event arguments pairing the affected agreement row with the DataRowAction reported by
		/// the base event, such as Add, Change or Delete.
		/// </summary>
		[DebuggerStepThrough]
		public class PaymentAgreementsRowChangeEvent : EventArgs
		{
			private PaymentAgreementsRow eventRow;

			private DataRowAction eventAction;

			public PaymentAgreementsRow Row => eventRow;

			public DataRowAction Action => eventAction;

			public PaymentAgreementsRowChangeEvent(PaymentAgreementsRow row, DataRowAction action)
			{
				eventRow = row;
				eventAction = action;
			}
		}

		/// <summary>
		/// Payments table with nine columns and an auto-numbered ID key; its PaymentAgreementID
		/// column is the child side of the set's relation to agreements. It follows the same
		/// structure and binding rules as the agreements table.
		/// </summary>
		[DebuggerStepThrough]
		public class PaymentAgreementPaymentsDataTable : DataTable, IEnumerable
		{
			private DataColumn columnAmount;

			private DataColumn columnCreated;

			private DataColumn columnCreateUser;

			private DataColumn columnDate;

			private DataColumn columnID;

			private DataColumn columnLastUpdated;

			private DataColumn columnLastUser;

			private DataColumn columnPaymentAgreementID;

			private DataColumn columnPaymentMade;

			[Browsable(false)]
			public int Count
			{
				get
				{
					return Rows.Count;
				}
			}

			internal DataColumn AmountColumn => columnAmount;

			internal DataColumn CreatedColumn => columnCreated;

			internal DataColumn CreateUserColumn => columnCreateUser;

			internal DataColumn DateColumn => columnDate;

			internal DataColumn IDColumn => columnID;

			internal DataColumn LastUpdatedColumn => columnLastUpdated;

			internal DataColumn LastUserColumn => columnLastUser;

			internal DataColumn PaymentAgreementIDColumn => columnPaymentAgreementID;

			internal DataColumn PaymentMadeColumn => columnPaymentMade;

			public PaymentAgreementPaymentsRow this[int index] => (PaymentAgreementPaymentsRow)Rows[index];

			public event PaymentAgreementPaymentsRowChangeEventHandler PaymentAgreementPaymentsRowChanged;

			public event PaymentAgreementPaymentsRowChangeEventHandler PaymentAgreementPaymentsRowChanging;

			public event PaymentAgreementPaymentsRowChangeEventHandler PaymentAgreementPaymentsRowDeleted;

			public event PaymentAgreementPaymentsRowChangeEventHandler PaymentAgreementPaymentsRowDeleting;

			/// <summary>
			/// Builds a complete empty payments table; used by the set's InitClass and by
			/// CreateInstance.
			/// </summary>
			internal PaymentAgreementPaymentsDataTable()
				: base("PaymentAgreementPayments")
			{
				InitClass();
			}

			/// <summary>
			/// Wraps an untyped table's settings without columns; columns come from the later
			/// merge, and InitVars must then bind the fields. Settings are copied only where they
			/// differ from the source table's set.
			/// </summary>
			internal PaymentAgreementPaymentsDataTable(DataTable table)
				: base(table.TableName)
			{
				if (table.CaseSensitive != table.DataSet.CaseSensitive)
				{
					base.CaseSensitive = table.CaseSensitive;
				}
				if (table.Locale.ToString() != table.DataSet.Locale.ToString())
				{
					base.Locale = table.Locale;
				}
				if (table.Namespace != table.DataSet.Namespace)
				{
					base.Namespace = table.Namespace;
				}
				Prefix = table.Prefix;
				MinimumCapacity = table.MinimumCapacity;
				DisplayExpression = table.DisplayExpression;
			}

			public void AddPaymentAgreementPaymentsRow(PaymentAgreementPaymentsRow row)
			{
				Rows.Add(row);
			}

			/// <summary>
			/// Builds and appends a payment linked to the given agreement. The parent is read at
			/// index 5, the position of ID in the agreements column order, so the new row's
			/// PaymentAgreementID equals that agreement's ID; a parent with ID 7 gives
			/// PaymentAgreementID 7. A parent argument is therefore required, and while constraints
			/// are enforced that parent's ID must exist in the agreements table when the row is
			/// added.
			/// </summary>
			public PaymentAgreementPaymentsRow AddPaymentAgreementPaymentsRow(Decimal Amount, DateTime Created, string CreateUser, DateTime Date, DateTime LastUpdated, string LastUser, PaymentAgreementsRow parentPaymentAgreementsRowByPaymentAgreementsPaymentAgreementPayments, bool PaymentMade)
			{
				PaymentAgreementPaymentsRow paymentAgreementPaymentsRow = (PaymentAgreementPaymentsRow)NewRow();
				// Slots follow the column order from InitClass; slot 4 is ID and stays null so
				// auto-increment fills it.
				paymentAgreementPaymentsRow.ItemArray = new object[9]
				{
					Amount,
					Created,
					CreateUser,
					Date,
					null,
					LastUpdated,
					LastUser,
					parentPaymentAgreementsRowByPaymentAgreementsPaymentAgreementPayments[5],
					PaymentMade
				};
				// Adding checks both the ID primary key and the foreign key to agreements.
				Rows.Add(paymentAgreementPaymentsRow);
				return paymentAgreementPaymentsRow;
			}

			/// <summary>
			/// Looks the payment up by primary key; returns null when no row has that ID.
			/// </summary>
			public PaymentAgreementPaymentsRow FindByID(int ID)
			{
				return (PaymentAgreementPaymentsRow)Rows.Find(new object[1]
				{
					ID
				});
			}

			public IEnumerator GetEnumerator()
			{
				return Rows.GetEnumerator();
			}

			/// <summary>
			/// The copy's column fields are rebound to the copy's own columns after base.Clone
			/// copies the schema.
			/// </summary>
			public override DataTable Clone()
			{
				PaymentAgreementPaymentsDataTable paymentAgreementPaymentsDataTable = (PaymentAgreementPaymentsDataTable)base.Clone();
				paymentAgreementPaymentsDataTable.InitVars();
				return paymentAgreementPaymentsDataTable;
			}

			protected override DataTable CreateInstance()
			{
				return new PaymentAgreementPaymentsDataTable();
			}

			/// <summary>
			/// Rebinds column fields by name; a missing name leaves that field null.
			/// </summary>
			internal void InitVars()
			{
				columnAmount = Columns["Amount"];
				columnCreated = Columns["Created"];
				columnCreateUser = Columns["CreateUser"];
				columnDate = Columns["Date"];
				columnID = Columns["ID"];
				columnLastUpdated = Columns["LastUpdated"];
				columnLastUser = Columns["LastUser"];
				columnPaymentAgreementID = Columns["PaymentAgreementID"];
				columnPaymentMade = Columns["PaymentMade"];
			}

			/// <summary>
			/// Creates the nine columns in the order that the item array in
			/// AddPaymentAgreementPaymentsRow relies on.
			/// </summary>
			private void InitClass()
			{
				columnAmount = new DataColumn("Amount", typeof(decimal), null, MappingType.Element);
				Columns.Add(columnAmount);
				columnCreated = new DataColumn("Created", typeof(DateTime), null, MappingType.Element);
				Columns.Add(columnCreated);
				columnCreateUser = new DataColumn("CreateUser", typeof(string), null, MappingType.Element);
				Columns.Add(columnCreateUser);
				columnDate = new DataColumn("Date", typeof(DateTime), null, MappingType.Element);
				Columns.Add(columnDate);
				columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
				Columns.Add(columnID);
				columnLastUpdated = new DataColumn("LastUpdated", typeof(DateTime), null, MappingType.Element);
				Columns.Add(columnLastUpdated);
				columnLastUser = new DataColumn("LastUser", typeof(string), null, MappingType.Element);
				Columns.Add(columnLastUser);
				columnPaymentAgreementID = new DataColumn("PaymentAgreementID", typeof(int), null, MappingType.Element);
				Columns.Add(columnPaymentAgreementID);
				columnPaymentMade = new DataColumn("PaymentMade", typeof(bool), null, MappingType.Element);
				Columns.Add(columnPaymentMade);
				// Marks ID as the primary key under the name Constraint1, which FindByID needs.
				Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[1]
				{
					columnID
				}, isPrimaryKey: true));
				columnID.AutoIncrement = true;
				columnID.AllowDBNull = false;
				columnID.Unique = true;
				// New payments start with PaymentMade false instead of DBNull.
				columnPaymentMade.DefaultValue = false;
			}

			public PaymentAgreementPaymentsRow NewPaymentAgreementPaymentsRow()
			{
				return (PaymentAgreementPaymentsRow)NewRow();
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new PaymentAgreementPaymentsRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(PaymentAgreementPaymentsRow);
			}

			/// <summary>
			/// Base handling runs first, then the typed event is raised with the cast row; the
			/// three overrides below follow the same order.
			/// </summary>
			protected override void OnRowChanged(DataRowChangeEventArgs e)
			{
				base.OnRowChanged(e);
				if (this.PaymentAgreementPaymentsRowChanged != null)
				{
					this.PaymentAgreementPaymentsRowChanged(this, new PaymentAgreementPaymentsRowChangeEvent((PaymentAgreementPaymentsRow)e.Row, e.Action));
				}
			}

			protected override void OnRowChanging(DataRowChangeEventArgs e)
			{
				base.OnRowChanging(e);
				if (this.PaymentAgreementPaymentsRowChanging != null)
				{
					this.PaymentAgreementPaymentsRowChanging(this, new PaymentAgreementPaymentsRowChangeEvent((PaymentAgreementPaymentsRow)e.Row, e.Action));
				}
			}

			protected override void OnRowDeleted(DataRowChangeEventArgs e)
			{
				base.OnRowDeleted(e);
				if (this.PaymentAgreementPaymentsRowDeleted != null)
				{
					this.PaymentAgreementPaymentsRowDeleted(this, new PaymentAgreementPaymentsRowChangeEvent((PaymentAgreementPaymentsRow)e.Row, e.Action));
				}
			}

			protected override void OnRowDeleting(DataRowChangeEventArgs e)
			{
				base.OnRowDeleting(e);
				if (this.PaymentAgreementPaymentsRowDeleting != null)
				{
					this.PaymentAgreementPaymentsRowDeleting(this, new PaymentAgreementPaymentsRowChangeEvent((PaymentAgreementPaymentsRow)e.Row, e.Action));
				}
			}

			/// <summary>
			/// Removes the row outright, the same as Delete followed by AcceptChanges on this row.
			/// </summary>
			public void RemovePaymentAgreementPaymentsRow(PaymentAgreementPaymentsRow row)
			{
				Rows.Remove(row);
			}
		}

		/// <summary>
		/// Typed row over one payment; nullable getters throw StrongTypingException on DBNull, so
		/// callers test the matching Is...Null method first.
		/// </summary>
		[DebuggerStepThrough]
		public class PaymentAgreementPaymentsRow : DataRow
		{
			private PaymentAgreementPaymentsDataTable tablePaymentAgreementPayments;

			public Decimal Amount
			{
				get
				{
					try
					{
						return (Decimal)base[tablePaymentAgreementPayments.AmountColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tablePaymentAgreementPayments.AmountColumn] = value;
				}
			}

			public DateTime Created
			{
				get
				{
					try
					{
						return (DateTime)base[tablePaymentAgreementPayments.CreatedColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tablePaymentAgreementPayments.CreatedColumn] = value;
				}
			}

			public string CreateUser
			{
				get
				{
					try
					{
						return (string)base[tablePaymentAgreementPayments.CreateUserColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tablePaymentAgreementPayments.CreateUserColumn] = value;
				}
			}

			public DateTime Date
			{
				get
				{
					try
					{
						return (DateTime)base[tablePaymentAgreementPayments.DateColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tablePaymentAgreementPayments.DateColumn] = value;
				}
			}

			/// <summary>
			/// No DBNull wrapper because the column disallows DBNull.
			/// </summary>
			public int ID
			{
				get
				{
					return (int)base[tablePaymentAgreementPayments.IDColumn];
				}
				set
				{
					base[tablePaymentAgreementPayments.IDColumn] = value;
				}
			}

			public DateTime LastUpdated
			{
				get
				{
					try
					{
						return (DateTime)base[tablePaymentAgreementPayments.LastUpdatedColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tablePaymentAgreementPayments.LastUpdatedColumn] = value;
				}
			}

			public string LastUser
			{
				get
				{
					try
					{
						return (string)base[tablePaymentAgreementPayments.LastUserColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tablePaymentAgreementPayments.LastUserColumn] = value;
				}
			}

			/// <summary>
			/// While constraints are enforced, setting a value with no matching agreement ID is
			/// rejected by the foreign key; DBNull is accepted and leaves the payment without a
			/// parent.
			/// </summary>
			public int PaymentAgreementID
			{
				get
				{
					try
					{
						return (int)base[tablePaymentAgreementPayments.PaymentAgreementIDColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tablePaymentAgreementPayments.PaymentAgreementIDColumn] = value;
				}
			}

			public bool PaymentMade
			{
				get
				{
					try
					{
						return (bool)base[tablePaymentAgreementPayments.PaymentMadeColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tablePaymentAgreementPayments.PaymentMadeColumn] = value;
				}
			}

			/// <summary>
			/// Navigates to the owning agreement through the relation name. The getter returns null
			/// when PaymentAgreementID is DBNull or matches no agreement; the setter copies the
			/// given agreement's ID into PaymentAgreementID.
			/// </summary>
			public PaymentAgreementsRow PaymentAgreementsRow
			{
				get
				{
					return (PaymentAgreementsRow)GetParentRow(base.Table.ParentRelations["PaymentAgreementsPaymentAgreementPayments"]);
				}
				set
				{
					SetParentRow(value, base.Table.ParentRelations["PaymentAgreementsPaymentAgreementPayments"]);
				}
			}

			/// <summary>
			/// Built only through the payments table's NewRowFromBuilder, so the cast of Table
			/// holds.
			/// </summary>
			internal PaymentAgreementPaymentsRow(DataRowBuilder rb)
				: base(rb)
			{
				tablePaymentAgreementPayments = (PaymentAgreementPaymentsDataTable)base.Table;
			}

			/// <summary>
			/// The Is...Null and Set...Null pairs below test or store DBNull in one column each;
			/// all of those columns allow DBNull.
			/// </summary>
			public bool IsAmountNull()
			{
				return IsNull(tablePaymentAgreementPayments.AmountColumn);
			}

			public void SetAmountNull()
			{
				base[tablePaymentAgreementPayments.AmountColumn] = Convert.DBNull;
			}

			public bool IsCreatedNull()
			{
				return IsNull(tablePaymentAgreementPayments.CreatedColumn);
			}

			public void SetCreatedNull()
			{
				base[tablePaymentAgreementPayments.CreatedColumn] = Convert.DBNull;
			}

			public bool IsCreateUserNull()
			{
				return IsNull(tablePaymentAgreementPayments.CreateUserColumn);
			}

			public void SetCreateUserNull()
			{
				base[tablePaymentAgreementPayments.CreateUserColumn] = Convert.DBNull;
			}

			public bool IsDateNull()
			{
				return IsNull(tablePaymentAgreementPayments.DateColumn);
			}

			public void SetDateNull()
			{
				base[tablePaymentAgreementPayments.DateColumn] = Convert.DBNull;
			}

			public bool IsLastUpdatedNull()
			{
				return IsNull(tablePaymentAgreementPayments.LastUpdatedColumn);
			}

			public void SetLastUpdatedNull()
			{
				base[tablePaymentAgreementPayments.LastUpdatedColumn] = Convert.DBNull;
			}

			public bool IsLastUserNull()
			{
				return IsNull(tablePaymentAgreementPayments.LastUserColumn);
			}

			public void SetLastUserNull()
			{
				base[tablePaymentAgreementPayments.LastUserColumn] = Convert.DBNull;
			}

			public bool IsPaymentAgreementIDNull()
			{
				return IsNull(tablePaymentAgreementPayments.PaymentAgreementIDColumn);
			}

			public void SetPaymentAgreementIDNull()
			{
				base[tablePaymentAgreementPayments.PaymentAgreementIDColumn] = Convert.DBNull;
			}

			public bool IsPaymentMadeNull()
			{
				return IsNull(tablePaymentAgreementPayments.PaymentMadeColumn);
			}

			public void SetPaymentMadeNull()
			{
				base[tablePaymentAgreementPayments.PaymentMadeColumn] = Convert.DBNull;
			}
		}

		/// <summary>
		/// Event arguments pairing the affected payment row with the DataRowAction reported by the
		/// base event.
		/// </summary>
		[DebuggerStepThrough]
		public class PaymentAgreementPaymentsRowChangeEvent : EventArgs
		{
			private PaymentAgreementPaymentsRow eventRow;

			private DataRowAction eventAction;

			public PaymentAgreementPaymentsRow Row => eventRow;

			public DataRowAction Action => eventAction;

			public PaymentAgreementPaymentsRowChangeEvent(PaymentAgreementPaymentsRow row, DataRowAction action)
			{
				eventRow = row;
				eventAction = action;
			}
		}

		/// <summary>
		/// Cached table and relation references, set by InitClass or InitVars; they are null
		/// whenever the named table or relation is absent from the set.
		/// </summary>
		private PaymentAgreementsDataTable tablePaymentAgreements;

		private PaymentAgreementPaymentsDataTable tablePaymentAgreementPayments;

		private DataRelation relationPaymentAgreementsPaymentAgreementPayments;

		/// <summary>
		/// Returns the cached field rather than looking up Tables, so it reflects the last InitVars
		/// or InitClass call; the attributes hide it from the property grid while letting its
		/// contents be serialized.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public PaymentAgreementsDataTable PaymentAgreements => tablePaymentAgreements;

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public PaymentAgreementPaymentsDataTable PaymentAgreementPayments => tablePaymentAgreementPayments;

		/// <summary>
		/// New empty set with the full default schema.
		/// </summary>
		public dsPaymentAgreements()
		{
			InitClass();
			// Subscribes SchemaChanged to table and relation collection changes so removing either
			// one refreshes the cached references.
			CollectionChangeEventHandler schemaChangedHandler = SchemaChanged;
			Tables.CollectionChanged += schemaChangedHandler;
			Relations.CollectionChanged += schemaChangedHandler;
		}

		/// <summary>
		/// Binary deserialization constructor; it rebuilds the schema, then the data, then hooks
		/// schema changes.
		/// </summary>
		protected dsPaymentAgreements(SerializationInfo info, StreamingContext context)
		{
			// The schema string saved under XmlSchema; when present the tables are rebuilt from it
			// rather than from InitClass, so columns beyond the default ones survive through the
			// merge.
			string strSchema = (string)info.GetValue("XmlSchema", typeof(string));
			if (strSchema != null)
			{
				DataSet dataSet = new DataSet();
				dataSet.ReadXmlSchema(new XmlTextReader(new StringReader(strSchema)));
				// Each typed table is created only if the saved schema contains it; a missing
				// table leaves its field null after InitVars.
				if (dataSet.Tables["PaymentAgreements"] != null)
				{
					Tables.Add(new PaymentAgreementsDataTable(dataSet.Tables["PaymentAgreements"]));
				}
				if (dataSet.Tables["PaymentAgreementPayments"] != null)
				{
					Tables.Add(new PaymentAgreementPaymentsDataTable(dataSet.Tables["PaymentAgreementPayments"]));
				}
				// Set-level settings are copied from the schema before merging so the merge runs
				// under the same rules.
				base.DataSetName = dataSet.DataSetName;
				base.Prefix = dataSet.Prefix;
				base.Namespace = dataSet.Namespace;
				base.Locale = dataSet.Locale;
				base.CaseSensitive = dataSet.CaseSensitive;
				base.EnforceConstraints = dataSet.EnforceConstraints;
				// Merge brings the columns, constraints and relations of the schema-only set into
				// the typed tables, matched by table name, adding whatever is missing.
				Merge(dataSet, preserveChanges: false, MissingSchemaAction.Add);
				// Binds the cached fields now that the columns exist; before this call the row
				// accessors would fail.
				InitVars();
			}
			else
			{
				// No schema was saved, so the default schema is built instead.
				InitClass();
			}
			// Loads the row data stored in the serialization info into the tables just built.
			GetSerializationData(info, context);
			CollectionChangeEventHandler schemaChangedHandler = SchemaChanged;
			Tables.CollectionChanged += schemaChangedHandler;
			Relations.CollectionChanged += schemaChangedHandler;
		}

		/// <summary>
		/// base.Clone copies the schema only, without rows; InitVars then binds the copy's cached
		/// tables, columns and relation to its own objects.
		/// </summary>
		public override DataSet Clone()
		{
			dsPaymentAgreements cln = (dsPaymentAgreements)base.Clone();
			cln.InitVars();
			return cln;
		}

		/// <summary>
		/// Returning false keeps Tables out of design-time property serialization, since the
		/// constructor recreates them.
		/// </summary>
		protected override bool ShouldSerializeTables()
		{
			return false;
		}

		/// <summary>
		/// Returning false keeps Relations out of design-time property serialization for the same
		/// reason.
		/// </summary>
		protected override bool ShouldSerializeRelations()
		{
			return false;
		}

		/// <summary>
		/// Replaces the whole schema and data with what the XML reader supplies.
		/// </summary>
		protected override void ReadXmlSerializable(XmlReader reader)
		{
			// Reset empties the set so only the tables read from the XML remain.
			Reset();
			// Reads into a plain set first, taking an inline schema or inferring one from the
			// elements, so the typed tables can wrap what was found.
			DataSet dataSet = new DataSet();
			dataSet.ReadXml(reader);
			if (dataSet.Tables["PaymentAgreements"] != null)
			{
				Tables.Add(new PaymentAgreementsDataTable(dataSet.Tables["PaymentAgreements"]));
			}
			if (dataSet.Tables["PaymentAgreementPayments"] != null)
			{
				Tables.Add(new PaymentAgreementPaymentsDataTable(dataSet.Tables["PaymentAgreementPayments"]));
			}
			base.DataSetName = dataSet.DataSetName;
			base.Prefix = dataSet.Prefix;
			base.Namespace = dataSet.Namespace;
			base.Locale = dataSet.Locale;
			base.CaseSensitive = dataSet.CaseSensitive;
			base.EnforceConstraints = dataSet.EnforceConstraints;
			// Merges the read schema and rows into the typed tables, then binds the cached fields;
			// the tables without the read columns would otherwise leave those fields null.
			Merge(dataSet, preserveChanges: false, MissingSchemaAction.Add);
			InitVars();
		}

		/// <summary>
		/// Produces the set's schema as an XmlSchema object by writing it out and reading it back.
		/// </summary>
		protected override XmlSchema GetSchemaSerializable()
		{
			MemoryStream memoryStream = new MemoryStream();
			WriteXmlSchema(new XmlTextWriter(memoryStream, null));
			// Rewinds the stream after writing so XmlSchema.Read starts at the beginning instead
			// of the end.
			memoryStream.Position = 0L;
			return XmlSchema.Read(new XmlTextReader(memoryStream), null);
		}

		/// <summary>
		/// Rebinds the cached table, column and relation references by name. A table under one of
		/// these names that is not the typed subclass makes the cast throw; a missing table or
		/// relation leaves the field null.
		/// </summary>
		internal void InitVars()
		{
			tablePaymentAgreements = (PaymentAgreementsDataTable)Tables["PaymentAgreements"];
			if (tablePaymentAgreements != null)
			{
				tablePaymentAgreements.InitVars();
			}
			tablePaymentAgreementPayments = (PaymentAgreementPaymentsDataTable)Tables["PaymentAgreementPayments"];
			if (tablePaymentAgreementPayments != null)
			{
				tablePaymentAgreementPayments.InitVars();
			}
			relationPaymentAgreementsPaymentAgreementPayments = Relations["PaymentAgreementsPaymentAgreementPayments"];
		}

		/// <summary>
		/// Builds the default schema: set settings, both tables, the foreign key and the relation,
		/// in that order since the key and relation need both tables' columns.
		/// </summary>
		private void InitClass()
		{
			base.DataSetName = "dsPaymentAgreements";
			base.Prefix = "";
			base.Namespace = "http://www.tempuri.org/dsPaymentAgreements.xsd";
			// The en-GB culture governs the set's culture-sensitive comparisons and formatting.
			base.Locale = new CultureInfo("en-GB");
			base.CaseSensitive = false;
			// Constraints are enforced from the start, so the primary and foreign keys are checked
			// on every add and change.
			base.EnforceConstraints = true;
			tablePaymentAgreements = new PaymentAgreementsDataTable();
			Tables.Add(tablePaymentAgreements);
			tablePaymentAgreementPayments = new PaymentAgreementPaymentsDataTable();
			Tables.Add(tablePaymentAgreementPayments);
			// Foreign key from agreements ID to payments PaymentAgreementID; a payment whose
			// PaymentAgreementID is DBNull is not checked against agreements.
			ForeignKeyConstraint foreignKeyConstraint = new ForeignKeyConstraint("PaymentAgreementsPaymentAgreementPayments", new DataColumn[1]
			{
				tablePaymentAgreements.IDColumn
			}, new DataColumn[1]
			{
				tablePaymentAgreementPayments.PaymentAgreementIDColumn
			});
			// The constraint is owned by the child table, which is where it checks inserted and
			// changed payments.
			tablePaymentAgreementPayments.Constraints.Add(foreignKeyConstraint);
			// AcceptRejectRule None means AcceptChanges or RejectChanges on an agreement is not
			// carried over to its payments.
			foreignKeyConstraint.AcceptRejectRule = AcceptRejectRule.None;
			// Deleting an agreement deletes its payments, and renumbering its ID rewrites their
			// PaymentAgreementID; agreement 7 renumbered to 9 moves every payment with 7 to 9.
			foreignKeyConstraint.DeleteRule = Rule.Cascade;
			foreignKeyConstraint.UpdateRule = Rule.Cascade;
			// createConstraints is false because the foreign key above already exists; the
			// relation supplies the parent and child navigation that the rows look up by this
			// name.
			relationPaymentAgreementsPaymentAgreementPayments = new DataRelation("PaymentAgreementsPaymentAgreementPayments", new DataColumn[1]
			{
				tablePaymentAgreements.IDColumn
			}, new DataColumn[1]
			{
				tablePaymentAgreementPayments.PaymentAgreementIDColumn
			}, createConstraints: false);
			Relations.Add(relationPaymentAgreementsPaymentAgreementPayments);
		}

		/// <summary>
		/// Returning false keeps the PaymentAgreements property out of design-time serialization.
		/// </summary>
		private bool ShouldSerializePaymentAgreements()
		{
			return false;
		}

		/// <summary>
		/// Returning false keeps the PaymentAgreementPayments property out of design-time
		/// serialization.
		/// </summary>
		private bool ShouldSerializePaymentAgreementPayments()
		{
			return false;
		}

		/// <summary>
		/// Only a removal triggers a refresh: InitVars rebinds everything, leaving null for the
		/// removed table or relation so the typed properties stop returning it.
		/// </summary>
		private void SchemaChanged(object sender, CollectionChangeEventArgs e)
		{
			if (e.Action == CollectionChangeAction.Remove)
			{
				InitVars();
			}
		}
	}
}

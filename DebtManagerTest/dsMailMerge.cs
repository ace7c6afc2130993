/*
 * Defines a DataSet with one MailMergeData table of 44 columns, all built in
 * MailMergeDataDataTable.InitClass. Each column has a cached field, an internal column accessor
 * and a typed property on MailMergeDataRow. A caller creates rows through NewMailMergeDataRow,
 * sets the properties it has values for, and adds the rows with Rows.Add; the table can then be
 * indexed by position or enumerated. No column is a key, has a default or refuses DBNull, so a new
 * row starts with every field DBNull. Clone, at both table and DataSet level, calls InitVars so
 * the cached fields refer to the copy's own columns.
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
	/// This typed DataSet holds the mail-merge records, one row per letter recipient. Its column
	/// names, in this order, are the merge fields: cMyDB.OutputRTF writes them as the header row of
	/// the data file (MailMergeData.rtf) and, from an empty set, as the shared header file
	/// DebtHeader.rtf that the letter templates are linked to.
	/// </summary>
	[Serializable]
	[DesignerCategory("code")]
	[ToolboxItem(true)]
	[DebuggerStepThrough]
	public class dsMailMerge : DataSet
	{
		/// <summary>
		/// The 44 columns mix string, decimal, DateTime, bool, one int and two float columns. No
		/// constraint is declared, so duplicate rows and rows with every field empty are both
		/// accepted.
		/// </summary>
		[DebuggerStepThrough]
		public class MailMergeDataDataTable : DataTable, IEnumerable
		{
			/// <summary>
			/// Fields are declared in alphabetical order, ignoring case, the same order in which
			/// InitClass adds the columns. Each is set in InitClass and reset by name in InitVars.
			/// </summary>
			private DataColumn columnAccount_Number;

			private DataColumn columnAmount_Of_Arrears;

			private DataColumn columnBranch_Ref;

			private DataColumn columnCapital_Balance;

			private DataColumn columnCapital_Balance_Date;

			private DataColumn columnCause_Of_Arrears;

			/// <summary>
			/// The four Contact_ columns and Same_As_Property have no column of a similar name in
			/// the Cases table of this program.
			/// </summary>
			private DataColumn columnContact_Address;

			private DataColumn columnContact_Post_Code;

			private DataColumn columnContact_Telephone_Home;

			private DataColumn columnContact_Telephone_Work;

			private DataColumn columnDate_Instructed;

			private DataColumn columnDate_Marketed;

			private DataColumn columnDate_Sold;

			private DataColumn columnDebt_On_Sale;

			private DataColumn columnDegree;

			private DataColumn columnDegree_Date;

			private DataColumn columnDSS;

			private DataColumn columnIndemnity_Amount;

			private DataColumn columnIndemnity_Claimed;

			private DataColumn columnIndemnity_Co;

			private DataColumn columnIndemnity_Insurance;

			private DataColumn columnIndemnity_Payout;

			private DataColumn columnIndemnity_Payout_Date;

			private DataColumn columnIndemnity_Scheme;

			private DataColumn columnLast_Contact_Date;

			private DataColumn columnMarket_Price;

			private DataColumn columnMarket_Price_Date;

			private DataColumn columnPayment_Amount;

			private DataColumn columnPayment_Amount_Date;

			private DataColumn columnPayment_Protection;

			private DataColumn columnPercentage_Advance;

			private DataColumn columnPercentage_Share;

			private DataColumn columnPossession_Date;

			private DataColumn columnPossession_Order;

			private DataColumn columnProperty_Address;

			private DataColumn columnProperty_Post_Code;

			private DataColumn columnProperty_Telephone;

			private DataColumn columnSale_Price;

			private DataColumn columnSalutation;

			private DataColumn columnSame_As_Property;

			private DataColumn columnShared_Ownership;

			private DataColumn columnTitle;

			private DataColumn columnWeekly_DSS;

			private DataColumn columnWithin_Early_Repayment_Period;

			/// <summary>
			/// Internal accessors return the cached fields; each MailMergeDataRow property reaches
			/// its column only through one of these, so a field left null by InitVars makes that
			/// property fail.
			/// </summary>
			internal DataColumn Account_NumberColumn => columnAccount_Number;

			internal DataColumn Amount_Of_ArrearsColumn => columnAmount_Of_Arrears;

			internal DataColumn Branch_RefColumn => columnBranch_Ref;

			internal DataColumn Capital_BalanceColumn => columnCapital_Balance;

			internal DataColumn Capital_Balance_DateColumn => columnCapital_Balance_Date;

			internal DataColumn Cause_Of_ArrearsColumn => columnCause_Of_Arrears;

			internal DataColumn Contact_AddressColumn => columnContact_Address;

			internal DataColumn Contact_Post_CodeColumn => columnContact_Post_Code;

			internal DataColumn Contact_Telephone_HomeColumn => columnContact_Telephone_Home;

			internal DataColumn Contact_Telephone_WorkColumn => columnContact_Telephone_Work;

			internal DataColumn Date_InstructedColumn => columnDate_Instructed;

			internal DataColumn Date_MarketedColumn => columnDate_Marketed;

			internal DataColumn Date_SoldColumn => columnDate_Sold;

			internal DataColumn Debt_On_SaleColumn => columnDebt_On_Sale;

			internal DataColumn DegreeColumn => columnDegree;

			internal DataColumn Degree_DateColumn => columnDegree_Date;

			internal DataColumn DSSColumn => columnDSS;

			internal DataColumn Indemnity_AmountColumn => columnIndemnity_Amount;

			internal DataColumn Indemnity_ClaimedColumn => columnIndemnity_Claimed;

			internal DataColumn Indemnity_CoColumn => columnIndemnity_Co;

			internal DataColumn Indemnity_InsuranceColumn => columnIndemnity_Insurance;

			internal DataColumn Indemnity_PayoutColumn => columnIndemnity_Payout;

			internal DataColumn Indemnity_Payout_DateColumn => columnIndemnity_Payout_Date;

			internal DataColumn Indemnity_SchemeColumn => columnIndemnity_Scheme;

			internal DataColumn Last_Contact_DateColumn => columnLast_Contact_Date;

			internal DataColumn Market_PriceColumn => columnMarket_Price;

			internal DataColumn Market_Price_DateColumn => columnMarket_Price_Date;

			internal DataColumn Payment_AmountColumn => columnPayment_Amount;

			internal DataColumn Payment_Amount_DateColumn => columnPayment_Amount_Date;

			internal DataColumn Payment_ProtectionColumn => columnPayment_Protection;

			internal DataColumn Percentage_AdvanceColumn => columnPercentage_Advance;

			internal DataColumn Percentage_ShareColumn => columnPercentage_Share;

			internal DataColumn Possession_DateColumn => columnPossession_Date;

			internal DataColumn Possession_OrderColumn => columnPossession_Order;

			internal DataColumn Property_AddressColumn => columnProperty_Address;

			internal DataColumn Property_Post_CodeColumn => columnProperty_Post_Code;

			internal DataColumn Property_TelephoneColumn => columnProperty_Telephone;

			internal DataColumn Sale_PriceColumn => columnSale_Price;

			internal DataColumn SalutationColumn => columnSalutation;

			internal DataColumn Same_As_PropertyColumn => columnSame_As_Property;

			internal DataColumn Shared_OwnershipColumn => columnShared_Ownership;

			internal DataColumn TitleColumn => columnTitle;

			internal DataColumn Weekly_DSSColumn => columnWeekly_DSS;

			internal DataColumn Within_Early_Repayment_PeriodColumn => columnWithin_Early_Repayment_Period;

			/// <summary>
			/// Positions run from 0 to Rows.Count - 1; outside that range the Rows collection
			/// throws, and otherwise the cast always succeeds because every row is built by
			/// NewRowFromBuilder.
			/// </summary>
			public MailMergeDataRow this[int index] => (MailMergeDataRow)Rows[index];

			/// <summary>
			/// The constructor is internal, so code outside this assembly gets the table only
			/// through dsMailMerge.MailMergeData.
			/// </summary>
			internal MailMergeDataDataTable()
				: base("MailMergeData")
			{
				InitClass();
			}

			/// <summary>
			/// Enumerating the table walks Rows in insertion order and yields each row as object. A
			/// row deleted but not yet accepted still appears, and reading its fields throws
			/// DeletedRowInaccessibleException.
			/// </summary>
			public IEnumerator GetEnumerator()
			{
				return Rows.GetEnumerator();
			}

			public override DataTable Clone()
			{
				// The copy comes from CreateInstance, so the cast holds. InitVars then binds the
				// 44 fields to the columns the copy holds, matching them by name.
				MailMergeDataDataTable mailMergeDataDataTable = (MailMergeDataDataTable)base.Clone();
				mailMergeDataDataTable.InitVars();
				return mailMergeDataDataTable;
			}

			protected override DataTable CreateInstance()
			{
				// Makes DataTable cloning and copying produce this typed table, so copied rows are
				// MailMergeDataRow objects too.
				return new MailMergeDataDataTable();
			}

			internal void InitVars()
			{
				// Each lookup must match the name given in InitClass, underscores included. A name
				// that matches no column leaves its field null, and the matching typed property
				// then fails.
				columnAccount_Number = Columns["Account_Number"];
				columnAmount_Of_Arrears = Columns["Amount_Of_Arrears"];
				columnBranch_Ref = Columns["Branch_Ref"];
				columnCapital_Balance = Columns["Capital_Balance"];
				columnCapital_Balance_Date = Columns["Capital_Balance_Date"];
				columnCause_Of_Arrears = Columns["Cause_Of_Arrears"];
				columnContact_Address = Columns["Contact_Address"];
				columnContact_Post_Code = Columns["Contact_Post_Code"];
				columnContact_Telephone_Home = Columns["Contact_Telephone_Home"];
				columnContact_Telephone_Work = Columns["Contact_Telephone_Work"];
				columnDate_Instructed = Columns["Date_Instructed"];
				columnDate_Marketed = Columns["Date_Marketed"];
				columnDate_Sold = Columns["Date_Sold"];
				columnDebt_On_Sale = Columns["Debt_On_Sale"];
				columnDegree = Columns["Degree"];
				columnDegree_Date = Columns["Degree_Date"];
				columnDSS = Columns["DSS"];
				columnIndemnity_Amount = Columns["Indemnity_Amount"];
				columnIndemnity_Claimed = Columns["Indemnity_Claimed"];
				columnIndemnity_Co = Columns["Indemnity_Co"];
				columnIndemnity_Insurance = Columns["Indemnity_Insurance"];
				columnIndemnity_Payout = Columns["Indemnity_Payout"];
				columnIndemnity_Payout_Date = Columns["Indemnity_Payout_Date"];
				columnIndemnity_Scheme = Columns["Indemnity_Scheme"];
				columnLast_Contact_Date = Columns["Last_Contact_Date"];
				columnMarket_Price = Columns["Market_Price"];
				columnMarket_Price_Date = Columns["Market_Price_Date"];
				columnPayment_Amount = Columns["Payment_Amount"];
				columnPayment_Amount_Date = Columns["Payment_Amount_Date"];
				columnPayment_Protection = Columns["Payment_Protection"];
				columnPercentage_Advance = Columns["Percentage_Advance"];
				columnPercentage_Share = Columns["Percentage_Share"];
				columnPossession_Date = Columns["Possession_Date"];
				columnPossession_Order = Columns["Possession_Order"];
				columnProperty_Address = Columns["Property_Address"];
				columnProperty_Post_Code = Columns["Property_Post_Code"];
				columnProperty_Telephone = Columns["Property_Telephone"];
				columnSale_Price = Columns["Sale_Price"];
				columnSalutation = Columns["Salutation"];
				columnSame_As_Property = Columns["Same_As_Property"];
				columnShared_Ownership = Columns["Shared_Ownership"];
				columnTitle = Columns["Title"];
				columnWeekly_DSS = Columns["Weekly_DSS"];
				columnWithin_Early_Repayment_Period = Columns["Within_Early_Repayment_Period"];
			}

			/// <summary>
			/// The add order fixes each column's index: Account_Number is 0, Degree is 14 and
			/// Within_Early_Repayment_Period is 43, the last of the 44.
			/// </summary>
			private void InitClass()
			{
				// MappingType.Element makes each column a child element, not an attribute, when
				// the DataSet is written as XML.
				columnAccount_Number = new DataColumn("Account_Number", typeof(string), null, MappingType.Element);
				Columns.Add(columnAccount_Number);
				// The decimal columns keep two-place amounts such as 1234.56 exactly, with no
				// binary rounding.
				columnAmount_Of_Arrears = new DataColumn("Amount_Of_Arrears", typeof(decimal), null, MappingType.Element);
				Columns.Add(columnAmount_Of_Arrears);
				columnBranch_Ref = new DataColumn("Branch_Ref", typeof(string), null, MappingType.Element);
				Columns.Add(columnBranch_Ref);
				columnCapital_Balance = new DataColumn("Capital_Balance", typeof(decimal), null, MappingType.Element);
				Columns.Add(columnCapital_Balance);
				// The DateTime columns have no empty value of their own, so a date that is not
				// known stays DBNull.
				columnCapital_Balance_Date = new DataColumn("Capital_Balance_Date", typeof(DateTime), null, MappingType.Element);
				Columns.Add(columnCapital_Balance_Date);
				columnCause_Of_Arrears = new DataColumn("Cause_Of_Arrears", typeof(string), null, MappingType.Element);
				Columns.Add(columnCause_Of_Arrears);
				columnContact_Address = new DataColumn("Contact_Address", typeof(string), null, MappingType.Element);
				Columns.Add(columnContact_Address);
				columnContact_Post_Code = new DataColumn("Contact_Post_Code", typeof(string), null, MappingType.Element);
				Columns.Add(columnContact_Post_Code);
				columnContact_Telephone_Home = new DataColumn("Contact_Telephone_Home", typeof(string), null, MappingType.Element);
				Columns.Add(columnContact_Telephone_Home);
				columnContact_Telephone_Work = new DataColumn("Contact_Telephone_Work", typeof(string), null, MappingType.Element);
				Columns.Add(columnContact_Telephone_Work);
				columnDate_Instructed = new DataColumn("Date_Instructed", typeof(DateTime), null, MappingType.Element);
				Columns.Add(columnDate_Instructed);
				columnDate_Marketed = new DataColumn("Date_Marketed", typeof(DateTime), null, MappingType.Element);
				Columns.Add(columnDate_Marketed);
				columnDate_Sold = new DataColumn("Date_Sold", typeof(DateTime), null, MappingType.Element);
				Columns.Add(columnDate_Sold);
				columnDebt_On_Sale = new DataColumn("Debt_On_Sale", typeof(decimal), null, MappingType.Element);
				Columns.Add(columnDebt_On_Sale);
				// Degree is the only int column; a Degree of 0 is a stored value and differs from
				// DBNull.
				columnDegree = new DataColumn("Degree", typeof(int), null, MappingType.Element);
				Columns.Add(columnDegree);
				columnDegree_Date = new DataColumn("Degree_Date", typeof(DateTime), null, MappingType.Element);
				Columns.Add(columnDegree_Date);
				// The bool columns take no default, so they stay DBNull rather than false until
				// set.
				columnDSS = new DataColumn("DSS", typeof(bool), null, MappingType.Element);
				Columns.Add(columnDSS);
				columnIndemnity_Amount = new DataColumn("Indemnity_Amount", typeof(decimal), null, MappingType.Element);
				Columns.Add(columnIndemnity_Amount);
				columnIndemnity_Claimed = new DataColumn("Indemnity_Claimed", typeof(decimal), null, MappingType.Element);
				Columns.Add(columnIndemnity_Claimed);
				columnIndemnity_Co = new DataColumn("Indemnity_Co", typeof(string), null, MappingType.Element);
				Columns.Add(columnIndemnity_Co);
				columnIndemnity_Insurance = new DataColumn("Indemnity_Insurance", typeof(bool), null, MappingType.Element);
				Columns.Add(columnIndemnity_Insurance);
				columnIndemnity_Payout = new DataColumn("Indemnity_Payout", typeof(decimal), null, MappingType.Element);
				Columns.Add(columnIndemnity_Payout);
				columnIndemnity_Payout_Date = new DataColumn("Indemnity_Payout_Date", typeof(DateTime), null, MappingType.Element);
				Columns.Add(columnIndemnity_Payout_Date);
				columnIndemnity_Scheme = new DataColumn("Indemnity_Scheme", typeof(string), null, MappingType.Element);
				Columns.Add(columnIndemnity_Scheme);
				columnLast_Contact_Date = new DataColumn("Last_Contact_Date", typeof(DateTime), null, MappingType.Element);
				Columns.Add(columnLast_Contact_Date);
				columnMarket_Price = new DataColumn("Market_Price", typeof(decimal), null, MappingType.Element);
				Columns.Add(columnMarket_Price);
				columnMarket_Price_Date = new DataColumn("Market_Price_Date", typeof(DateTime), null, MappingType.Element);
				Columns.Add(columnMarket_Price_Date);
				columnPayment_Amount = new DataColumn("Payment_Amount", typeof(decimal), null, MappingType.Element);
				Columns.Add(columnPayment_Amount);
				columnPayment_Amount_Date = new DataColumn("Payment_Amount_Date", typeof(DateTime), null, MappingType.Element);
				Columns.Add(columnPayment_Amount_Date);
				columnPayment_Protection = new DataColumn("Payment_Protection", typeof(bool), null, MappingType.Element);
				Columns.Add(columnPayment_Protection);
				// The two percentage columns are float and keep about seven significant digits, so
				// 12.3456789 is stored as about 12.34568.
				columnPercentage_Advance = new DataColumn("Percentage_Advance", typeof(float), null, MappingType.Element);
				Columns.Add(columnPercentage_Advance);
				columnPercentage_Share = new DataColumn("Percentage_Share", typeof(float), null, MappingType.Element);
				Columns.Add(columnPercentage_Share);
				columnPossession_Date = new DataColumn("Possession_Date", typeof(DateTime), null, MappingType.Element);
				Columns.Add(columnPossession_Date);
				columnPossession_Order = new DataColumn("Possession_Order", typeof(string), null, MappingType.Element);
				Columns.Add(columnPossession_Order);
				columnProperty_Address = new DataColumn("Property_Address", typeof(string), null, MappingType.Element);
				Columns.Add(columnProperty_Address);
				columnProperty_Post_Code = new DataColumn("Property_Post_Code", typeof(string), null, MappingType.Element);
				Columns.Add(columnProperty_Post_Code);
				columnProperty_Telephone = new DataColumn("Property_Telephone", typeof(string), null, MappingType.Element);
				Columns.Add(columnProperty_Telephone);
				columnSale_Price = new DataColumn("Sale_Price", typeof(decimal), null, MappingType.Element);
				Columns.Add(columnSale_Price);
				// Salutation and Title, like every underscore name here, differ from the Cases
				// column names (AccountSalutation, AccountTitle, AccountNumber), so values cannot
				// pass between the two tables by matching column names.
				columnSalutation = new DataColumn("Salutation", typeof(string), null, MappingType.Element);
				Columns.Add(columnSalutation);
				columnSame_As_Property = new DataColumn("Same_As_Property", typeof(bool), null, MappingType.Element);
				Columns.Add(columnSame_As_Property);
				columnShared_Ownership = new DataColumn("Shared_Ownership", typeof(bool), null, MappingType.Element);
				Columns.Add(columnShared_Ownership);
				columnTitle = new DataColumn("Title", typeof(string), null, MappingType.Element);
				Columns.Add(columnTitle);
				columnWeekly_DSS = new DataColumn("Weekly_DSS", typeof(decimal), null, MappingType.Element);
				Columns.Add(columnWeekly_DSS);
				columnWithin_Early_Repayment_Period = new DataColumn("Within_Early_Repayment_Period", typeof(bool), null, MappingType.Element);
				Columns.Add(columnWithin_Early_Repayment_Period);
			}

			/// <summary>
			/// Returns a detached row with every field DBNull. It is not counted in Rows,
			/// enumerated or indexed until it is passed to Rows.Add.
			/// </summary>
			public MailMergeDataRow NewMailMergeDataRow()
			{
				return (MailMergeDataRow)NewRow();
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				// Every row this table creates, whether through NewRow or a load, is a
				// MailMergeDataRow.
				return new MailMergeDataRow(builder);
			}

			protected override Type GetRowType()
			{
				// Tells DataTable which row class this table produces.
				return typeof(MailMergeDataRow);
			}
		}

		/// <summary>
		/// Each typed getter throws StrongTypingException when its column holds DBNull; a field
		/// never set stays DBNull and is written as an empty cell (a Yes/No field as "No").
		/// </summary>
		[DebuggerStepThrough]
		public class MailMergeDataRow : DataRow
		{
			/// <summary>
			/// Captured in the constructor; every typed property reaches its column accessor
			/// through this reference.
			/// </summary>
			private MailMergeDataDataTable tableMailMergeData;

			public string Account_Number
			{
				get
				{
					try
					{
						// The value read is the row's current one; a row taken from
						// NewMailMergeDataRow but not yet added can still be read and written
						// through these properties.
						return (string)base[tableMailMergeData.Account_NumberColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					// The setter takes a string and stores it as given; an empty string is a real
					// value, so after Account_Number = "" the getter returns "" instead of
					// throwing.
					base[tableMailMergeData.Account_NumberColumn] = value;
				}
			}

			public decimal Amount_Of_Arrears
			{
				get
				{
					try
					{
						// Unboxing to decimal succeeds only because the column stores decimal;
						// values put in through row["Amount_Of_Arrears"] are converted to decimal
						// by the column first.
						return (decimal)base[tableMailMergeData.Amount_Of_ArrearsColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					// The setter takes a decimal, so a double must be converted by the caller
					// first; a value such as 250.10 is then kept exactly.
					base[tableMailMergeData.Amount_Of_ArrearsColumn] = value;
				}
			}

			public string Branch_Ref
			{
				get
				{
					try
					{
						return (string)base[tableMailMergeData.Branch_RefColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.Branch_RefColumn] = value;
				}
			}

			public decimal Capital_Balance
			{
				get
				{
					try
					{
						return (decimal)base[tableMailMergeData.Capital_BalanceColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.Capital_BalanceColumn] = value;
				}
			}

			public DateTime Capital_Balance_Date
			{
				get
				{
					try
					{
						// A DateTime property cannot express "no date"; to leave the date blank,
						// do not set it, or store DBNull.Value through the untyped indexer.
						return (DateTime)base[tableMailMergeData.Capital_Balance_DateColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.Capital_Balance_DateColumn] = value;
				}
			}

			public string Cause_Of_Arrears
			{
				get
				{
					try
					{
						return (string)base[tableMailMergeData.Cause_Of_ArrearsColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.Cause_Of_ArrearsColumn] = value;
				}
			}

			public string Contact_Address
			{
				get
				{
					try
					{
						// Contact_Address is a single string, so any line breaks in an address are
						// kept inside the one value.
						return (string)base[tableMailMergeData.Contact_AddressColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.Contact_AddressColumn] = value;
				}
			}

			public string Contact_Post_Code
			{
				get
				{
					try
					{
						return (string)base[tableMailMergeData.Contact_Post_CodeColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.Contact_Post_CodeColumn] = value;
				}
			}

			public string Contact_Telephone_Home
			{
				get
				{
					try
					{
						// Home and work telephone numbers are separate string columns and each may
						// be set without the other.
						return (string)base[tableMailMergeData.Contact_Telephone_HomeColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.Contact_Telephone_HomeColumn] = value;
				}
			}

			public string Contact_Telephone_Work
			{
				get
				{
					try
					{
						return (string)base[tableMailMergeData.Contact_Telephone_WorkColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.Contact_Telephone_WorkColumn] = value;
				}
			}

			public DateTime Date_Instructed
			{
				get
				{
					try
					{
						return (DateTime)base[tableMailMergeData.Date_InstructedColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.Date_InstructedColumn] = value;
				}
			}

			public DateTime Date_Marketed
			{
				get
				{
					try
					{
						return (DateTime)base[tableMailMergeData.Date_MarketedColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.Date_MarketedColumn] = value;
				}
			}

			public DateTime Date_Sold
			{
				get
				{
					try
					{
						return (DateTime)base[tableMailMergeData.Date_SoldColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.Date_SoldColumn] = value;
				}
			}

			public decimal Debt_On_Sale
			{
				get
				{
					try
					{
						return (decimal)base[tableMailMergeData.Debt_On_SaleColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.Debt_On_SaleColumn] = value;
				}
			}

			public int Degree
			{
				get
				{
					try
					{
						// A stored 0 reads back as 0 while an unset Degree throws, so a caller
						// that cannot tell which it has should test row.IsNull("Degree") first.
						return (int)base[tableMailMergeData.DegreeColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					// The setter takes only an int; clearing the field back to DBNull needs
					// row["Degree"] = DBNull.Value.
					base[tableMailMergeData.DegreeColumn] = value;
				}
			}

			public DateTime Degree_Date
			{
				get
				{
					try
					{
						return (DateTime)base[tableMailMergeData.Degree_DateColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.Degree_DateColumn] = value;
				}
			}

			public bool DSS
			{
				get
				{
					try
					{
						// A flag never set is DBNull, not false, so this getter throws rather than
						// returning false; test row.IsNull("DSS") first when the flag may be
						// unset.
						return (bool)base[tableMailMergeData.DSSColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.DSSColumn] = value;
				}
			}

			public decimal Indemnity_Amount
			{
				get
				{
					try
					{
						return (decimal)base[tableMailMergeData.Indemnity_AmountColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.Indemnity_AmountColumn] = value;
				}
			}

			public decimal Indemnity_Claimed
			{
				get
				{
					try
					{
						return (decimal)base[tableMailMergeData.Indemnity_ClaimedColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.Indemnity_ClaimedColumn] = value;
				}
			}

			public string Indemnity_Co
			{
				get
				{
					try
					{
						// Indemnity_Co is text held as given, with no check against any list of
						// companies in this table.
						return (string)base[tableMailMergeData.Indemnity_CoColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.Indemnity_CoColumn] = value;
				}
			}

			public bool Indemnity_Insurance
			{
				get
				{
					try
					{
						return (bool)base[tableMailMergeData.Indemnity_InsuranceColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.Indemnity_InsuranceColumn] = value;
				}
			}

			public decimal Indemnity_Payout
			{
				get
				{
					try
					{
						return (decimal)base[tableMailMergeData.Indemnity_PayoutColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.Indemnity_PayoutColumn] = value;
				}
			}

			public DateTime Indemnity_Payout_Date
			{
				get
				{
					try
					{
						// Like each date here, Indemnity_Payout_Date is separate from its amount
						// column, so either can be set while the other stays DBNull.
						return (DateTime)base[tableMailMergeData.Indemnity_Payout_DateColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.Indemnity_Payout_DateColumn] = value;
				}
			}

			public string Indemnity_Scheme
			{
				get
				{
					try
					{
						return (string)base[tableMailMergeData.Indemnity_SchemeColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.Indemnity_SchemeColumn] = value;
				}
			}

			public DateTime Last_Contact_Date
			{
				get
				{
					try
					{
						// Setting this property replaces any earlier value in the row; there is no
						// history kept in this table.
						return (DateTime)base[tableMailMergeData.Last_Contact_DateColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.Last_Contact_DateColumn] = value;
				}
			}

			public decimal Market_Price
			{
				get
				{
					try
					{
						return (decimal)base[tableMailMergeData.Market_PriceColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.Market_PriceColumn] = value;
				}
			}

			public DateTime Market_Price_Date
			{
				get
				{
					try
					{
						return (DateTime)base[tableMailMergeData.Market_Price_DateColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.Market_Price_DateColumn] = value;
				}
			}

			public decimal Payment_Amount
			{
				get
				{
					try
					{
						return (decimal)base[tableMailMergeData.Payment_AmountColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.Payment_AmountColumn] = value;
				}
			}

			public DateTime Payment_Amount_Date
			{
				get
				{
					try
					{
						return (DateTime)base[tableMailMergeData.Payment_Amount_DateColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.Payment_Amount_DateColumn] = value;
				}
			}

			public bool Payment_Protection
			{
				get
				{
					try
					{
						return (bool)base[tableMailMergeData.Payment_ProtectionColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.Payment_ProtectionColumn] = value;
				}
			}

			public float Percentage_Advance
			{
				get
				{
					try
					{
						// The cast succeeds only because the column type is float; a double put in
						// through row["Percentage_Advance"] is narrowed to float by the column on
						// the way in.
						return (float)base[tableMailMergeData.Percentage_AdvanceColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					// A double argument needs an explicit cast, e.g. (float)0.755, and the stored
					// value is then the nearest float to it.
					base[tableMailMergeData.Percentage_AdvanceColumn] = value;
				}
			}

			public float Percentage_Share
			{
				get
				{
					try
					{
						return (float)base[tableMailMergeData.Percentage_ShareColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.Percentage_ShareColumn] = value;
				}
			}

			public DateTime Possession_Date
			{
				get
				{
					try
					{
						return (DateTime)base[tableMailMergeData.Possession_DateColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.Possession_DateColumn] = value;
				}
			}

			public string Possession_Order
			{
				get
				{
					try
					{
						return (string)base[tableMailMergeData.Possession_OrderColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.Possession_OrderColumn] = value;
				}
			}

			public string Property_Address
			{
				get
				{
					try
					{
						// Property_Address and Contact_Address are separate columns, so setting
						// one never fills the other.
						return (string)base[tableMailMergeData.Property_AddressColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.Property_AddressColumn] = value;
				}
			}

			public string Property_Post_Code
			{
				get
				{
					try
					{
						return (string)base[tableMailMergeData.Property_Post_CodeColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.Property_Post_CodeColumn] = value;
				}
			}

			public string Property_Telephone
			{
				get
				{
					try
					{
						return (string)base[tableMailMergeData.Property_TelephoneColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.Property_TelephoneColumn] = value;
				}
			}

			public decimal Sale_Price
			{
				get
				{
					try
					{
						return (decimal)base[tableMailMergeData.Sale_PriceColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.Sale_PriceColumn] = value;
				}
			}

			public string Salutation
			{
				get
				{
					try
					{
						return (string)base[tableMailMergeData.SalutationColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.SalutationColumn] = value;
				}
			}

			public bool Same_As_Property
			{
				get
				{
					try
					{
						// Same_As_Property is just a stored bool; nothing in this table copies or
						// compares the two addresses.
						return (bool)base[tableMailMergeData.Same_As_PropertyColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.Same_As_PropertyColumn] = value;
				}
			}

			public bool Shared_Ownership
			{
				get
				{
					try
					{
						return (bool)base[tableMailMergeData.Shared_OwnershipColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.Shared_OwnershipColumn] = value;
				}
			}

			public string Title
			{
				get
				{
					try
					{
						return (string)base[tableMailMergeData.TitleColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.TitleColumn] = value;
				}
			}

			public decimal Weekly_DSS
			{
				get
				{
					try
					{
						// Weekly_DSS is decimal, held exactly like the other amount columns.
						return (decimal)base[tableMailMergeData.Weekly_DSSColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.Weekly_DSSColumn] = value;
				}
			}

			public bool Within_Early_Repayment_Period
			{
				get
				{
					try
					{
						// The last column; a new typed property for an added column would follow
						// this same getter and setter pattern, with its field, accessor and
						// InitVars line.
						return (bool)base[tableMailMergeData.Within_Early_Repayment_PeriodColumn];
					}
					catch (InvalidCastException ex)
					{
						throw new StrongTypingException("Cannot get value because it is DBNull.", ex);
					}
				}
				set
				{
					base[tableMailMergeData.Within_Early_Repayment_PeriodColumn] = value;
				}
			}

			internal MailMergeDataRow(DataRowBuilder rb)
				: base(rb)
			{
				// The builder has already tied the row to its table, so base.Table is the
				// MailMergeDataDataTable that called NewRowFromBuilder.
				tableMailMergeData = (MailMergeDataDataTable)base.Table;
			}
		}

		/// <summary>
		/// Set by InitClass and rebound by InitVars on a clone; null if no table named
		/// MailMergeData is found.
		/// </summary>
		private MailMergeDataDataTable tableMailMergeData;

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public MailMergeDataDataTable MailMergeData => tableMailMergeData;

		public dsMailMerge()
		{
			// Builds the single table through InitClass; no handler watches for the table being
			// removed.
			InitClass();
		}

		public override DataSet Clone()
		{
			// InitVars looks the table up by name in the copy and rebinds its 44 column fields.
			dsMailMerge cln = (dsMailMerge)base.Clone();
			cln.InitVars();
			return cln;
		}

		protected override bool ShouldSerializeTables()
		{
			// Returning false keeps the Windows Forms designer from writing the Tables and
			// Relations collections into generated code, since the constructor rebuilds them.
			return false;
		}

		protected override bool ShouldSerializeRelations()
		{
			return false;
		}

		internal void InitVars()
		{
			// The cast needs the found table to be a MailMergeDataDataTable, which CreateInstance
			// ensures for copies made by Clone.
			tableMailMergeData = (MailMergeDataDataTable)Tables["MailMergeData"];
			if (tableMailMergeData != null)
			{
				tableMailMergeData.InitVars();
			}
		}

		private void InitClass()
		{
			base.DataSetName = "dsMailMerge";
			base.Prefix = "";
			base.Namespace = "http://www.tempuri.org/dsMailMerge.xsd";
			base.Locale = new CultureInfo("en-GB");
			// String comparisons in sorts and filters ignore case and follow en-GB rules, so a
			// filter on Title = 'mr' also matches 'Mr'.
			base.CaseSensitive = false;
			base.EnforceConstraints = true;
			tableMailMergeData = new MailMergeDataDataTable();
			Tables.Add(tableMailMergeData);
		}
	}
}

/*
 * Holds the settings for one editable lookup table and turns them into SQL text and form layout
 * for listing, adding, editing and deleting its rows. LookupType picks how rows are keyed: type 1
 * by quoted Description, type 2 by quoted ID, and types 3 and 4 by a numeric ID normalised with
 * FormatNumericID; each builder that switches on it throws ApplicationException for other values.
 * AdditionalCheckField and AdditionalCheckValue, when set, narrow the listing, the insert, the
 * composite lookup and the type 4 duplicate check to one subset of the table. Dependents must be
 * assigned before DependentsCount, CleanUp or the dependent builders are used, since each reads it
 * directly.
 */
using System ;
using System.Data ;
using System.Data.SqlClient;
using System.Globalization;

namespace DebtManagerTest
{
	public class LookupConfig 
	{
		private string mID;	
		private string mLookupTable; 
		private string mAdditionalCheckField;
		private string mAdditionalCheckValue;
		private bool mAdditionalCheckIsString;
		/// <summary>
		/// Selects the keying scheme used by every SQL builder and by FormatForm; types 1 and 4
		/// hide the ID box, types 2 and 3 show it.
		/// </summary>
		private int mLookupType;
		private string mExtraField;
		private bool mUpdateable;
		private int mSecurityLevel;
		/// <summary>
		/// SQL expression selected as CompositeValue by SQL and GetCompositeValueSQL; empty text
		/// leaves the column out.
		/// </summary>
		private string mComposite;
		private string mIDCaption;   
		private string mDescriptionCaption;
		private string mAdditionalCaption;
		/// <summary>
		/// "FILE" or "COMBO" picks the extra-field editor in FormatForm; any other non-empty value
		/// leaves that editor as the LookupType branch set it.
		/// </summary>
		private string mAdditionalSpecial;
		private string mAdditionalSpecialParameter;
		/// <summary>
		/// A value of 0 or less leaves the matching form control's MaxLength unchanged.
		/// </summary>
		private int mMaxIDLength;
		private int mMaxDescriptionLength;
		private int mMaxAdditionalLength;
		/// <summary>
		/// Each row names a TableName and FieldName that hold this lookup's value elsewhere;
		/// DependentNo in the dependent builders is a row index into it.
		/// </summary>
		private DataTable mDependents;
		/// <summary>
		/// Disposes the assigned Dependents table, and throws NullReferenceException if Dependents
		/// was never set.
		/// </summary>
		public void CleanUp()
		{
			mDependents.Dispose();
		}

		public LookupConfig(){}

		/// <summary>
		/// The three length limits go straight to their fields and every other argument goes
		/// through its property setter; AdditionalCheckValue is stored unquoted, because quoting is
		/// added when it is read.
		/// </summary>
		public LookupConfig(string xID, string xLookupTable, string xAdditionalCheckField, string xAdditionalCheckValue, bool xAdditionalCheckIsString, int xLookupType, string xExtraField, bool xUpdateable, int xSecurityLevel, string xComposite, string xIDCaption, string xDescriptionCaption, string xAdditionalCaption, string xAdditionalSpecial, string xAdditionalSpecialParameter, int xMaxIDLength, int xMaxDescriptionLength, int xMaxAdditionalLength)
		{
			ID = xID;
			LookupTable = xLookupTable; 
			AdditionalCheckField = xAdditionalCheckField;
			AdditionalCheckValue = xAdditionalCheckValue;
			AdditionalCheckIsString = xAdditionalCheckIsString;
			LookupType = xLookupType;
			ExtraField = xExtraField;
			Updateable = xUpdateable;
			SecurityLevel = xSecurityLevel;
			Composite = xComposite;
			IDCaption = xIDCaption;
			DescriptionCaption = xDescriptionCaption;
			AdditionalCaption = xAdditionalCaption;
			AdditionalSpecial = xAdditionalSpecial;
			AdditionalSpecialParameter = xAdditionalSpecialParameter;
			mMaxIDLength = xMaxIDLength;
			mMaxDescriptionLength = xMaxDescriptionLength;
			mMaxAdditionalLength = xMaxAdditionalLength;
		}

		/// <summary>
		/// Doubles single quotes so a value can sit inside a quoted SQL literal, e.g. O'Brien
		/// becomes O''Brien; null is returned unchanged and concatenates as empty text.
		/// </summary>
		private static string EscapeQuotes(string strValue)
		{
			if (strValue == null) {return strValue;}
			return strValue.Replace("'", "''");
		}

		/// <summary>
		/// Parses the text as a 64-bit integer and prints it back in invariant form, e.g. " 007"
		/// becomes "7"; NumberStyles.Integer allows surrounding spaces and a leading sign, and
		/// non-numeric or out-of-range text makes Int64.Parse throw FormatException or
		/// OverflowException.
		/// </summary>
		private static string FormatNumericID(string strValue)
		{
			return Int64.Parse(strValue, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Write-only; the dependent builders read the FieldName and TableName columns from its
		/// rows.
		/// </summary>
		public DataTable Dependents
		{
			set{mDependents = value;}
		}

		public string ID 
		{
			get {return mID;}
			set {mID = value;  }
		}

		public string LookupTable
		{
			get{return mLookupTable;}
			set{mLookupTable = value;}
		}


		public string AdditionalCheckField {get {return mAdditionalCheckField;} set {mAdditionalCheckField = value;}}
		/// <summary>
		/// The getter returns SQL-ready text: with AdditionalCheckIsString set, a stored X comes
		/// back as 'X'. The stored value is not passed through EscapeQuotes, and the setter expects
		/// it unquoted.
		/// </summary>
		public string AdditionalCheckValue {get {if (AdditionalCheckIsString) {return "'" + mAdditionalCheckValue + "'"; } else {return mAdditionalCheckValue;}} set {mAdditionalCheckValue = value;}}
		public bool AdditionalCheckIsString {get {return mAdditionalCheckIsString;} set {mAdditionalCheckIsString = value;}}


		public int LookupType
		{
			get{return mLookupType;}
			set{mLookupType = value;}
		}

		public string ExtraField
		{
			get{return mExtraField;}
			set{mExtraField = value;}
		}

		public bool Updateable
		{
			get{return mUpdateable;}
			set{mUpdateable = value;}
		}

		public int SecurityLevel
		{
			get{return mSecurityLevel;}
			set{mSecurityLevel = value;}
		}

		public string  Composite
		{
			get{return mComposite;}
			set{mComposite = value;}
		}

		public string  IDCaption
		{
			get{return mIDCaption;}
			set{mIDCaption = value;}
		}

		public string  DescriptionCaption
		{
			get{return mDescriptionCaption;}
			set{mDescriptionCaption = value;}
		}

		public string  AdditionalCaption
		{
			get{return mAdditionalCaption;}
			set{mAdditionalCaption = value;}
		}

		public string  AdditionalSpecial
		{
			get{return mAdditionalSpecial;}
			set{mAdditionalSpecial = value;}
		}

		public string AdditionalSpecialParameter
		{
			get{return mAdditionalSpecialParameter;}
			set{mAdditionalSpecialParameter = value;}
		}

		/// <summary>
		/// True for LookupType 2, 3 and 4, and also for any value above 4.
		/// </summary>
		public bool HasIDField
		{
			get{if (LookupType > 1) {return true;} else {return false;}

			}
		}

		/// <summary>
		/// Names the column that duplicates are detected on, matching GetDuplicateCheckSQL: ID for
		/// types 2 and 3, and Description for type 1, type 4 and any other value.
		/// </summary>
		public string DuplicateKeyField
		{
			get{if (LookupType > 1 && LookupType <4) {return "ID";} else {return "Description";}

			}
		}
		/// <summary>
		/// Builds the listing query: optional ExtraField and Composite columns follow Description,
		/// and a Where clause is added when AdditionalCheckField is set. For type 2 with ExtraField
		/// Path and no filter, it yields SELECT ID, Description , Path, LastUpdated, LastUser FROM
		/// the table. GetCurrentValuesSQL appends to this text, so the shape of its Where clause
		/// matters there.
		/// </summary>
		public string SQL
		{
			get
			{
				string strWhere = "";
				string strExtra = "";
				if (ExtraField != ""){strExtra = ", " + ExtraField;}
				if (Composite != "") {strExtra = strExtra + ", " + Composite + " as CompositeValue";}
				if (AdditionalCheckField != ""){strWhere = " Where " + AdditionalCheckField + " = " + AdditionalCheckValue;}
				switch (LookupType)
				{
					case 1:
					{
						return "SELECT Description " + strExtra + ", LastUpdated, LastUser FROM " + LookupTable + strWhere;
					}
					case 2:
					case 3:
					case 4:
					{
						return "SELECT ID, Description " + strExtra + ", LastUpdated, LastUser FROM " + LookupTable + strWhere;
					}
					default:
					{
						throw new System.ApplicationException("LookupType Incorrect");
					}
				}
			}
		}

		/// <summary>
		/// Counts the columns SQL selects without building it: 3 for type 1 (Description,
		/// LastUpdated, LastUser) or 4 when ID is included, plus one each for ExtraField and
		/// Composite, so type 3 with both set gives 6. Unlike SQL, it does not throw for an
		/// out-of-range type.
		/// </summary>
		public int ColumnCount
		{
			get
			{
				int i = 0;
				if (ExtraField != ""){++i;}
				if (Composite != ""){++i;}
				
				if (LookupType > 1)
				{
					return (4 + i);
				}
				else
					return (3 + i);
			}
		}

		/// <summary>
		/// Add mode creates no bindings, so no table is needed.
		/// </summary>
		public void FormatForm(LookupAddAndEditForm frm)
		{FormatForm(frm,false,null);}

		/// <summary>
		/// Sets the title, captions, length limits and which editors are visible, and in edit mode
		/// binds the editors to columns of dt. The LookupType switch runs first and hides
		/// txtAdditional for types 1 and 4, and the later AdditionalSpecial/ExtraField block shows
		/// it again, so the two steps must stay in this order.
		/// </summary>
		public void FormatForm(LookupAddAndEditForm frm,bool edit, DataTable dt)
		{

			//format Heading
			if (!edit){frm.Text = "Enter New " + ID + " Details";}
			else {frm.Text = "Update " + ID + " Details";}

			//Format the Description Control
			frm.lblDescription.Text = DescriptionCaption;

			//Format Lengths
			if (mMaxIDLength > 0){frm.txtID.MaxLength = mMaxIDLength;}
			if (mMaxDescriptionLength > 0){frm.txtDescription.MaxLength = mMaxDescriptionLength;}
			if (mMaxAdditionalLength > 0){frm.txtAdditional.MaxLength = mMaxAdditionalLength;}

			// Types 1 and 4 take no typed ID, so only Description is bound; types 2 and 3 take the
			// ID caption and bind both ID and Description.
			switch(LookupType)
			{
				case 1:
				case 4:
				{
					frm.txtID.Visible = false;
					frm.txtAdditional.Visible = false;
					if (edit){frm.txtDescription.DataBindings.Add("Text",dt,"Description");}
					break;
				}
				case 2:
				case 3:
				{
					frm.lblID.Text = IDCaption;
					frm.lblDescription.Text = DescriptionCaption;
					if (edit)
					{
						frm.txtID.DataBindings.Add("Text",dt,"ID");
						frm.txtDescription.DataBindings.Add("Text",dt,"Description");
					}
					break;
				}
			}
			
			// FILE shows the browse button beside the text box. COMBO moves cboAdditional onto the
			// text box's position and size, hides the text box, sets the combo's LookupID from
			// AdditionalSpecialParameter and binds ComboValue instead of Text. Both bind dt's
			// ExtraField column when editing, so ExtraField must be set for them.
			if (AdditionalSpecial != "")
			{
				switch(AdditionalSpecial)
				{
					case "FILE":
					{
						frm.cmdBrowse.Visible = true;
						frm.txtAdditional.Visible = true;
						if (edit){frm.txtAdditional.DataBindings.Add("Text",dt,ExtraField);}
						break;
					}
					case "COMBO":
					{
						frm.cboAdditional.Location = frm.txtAdditional.Location;
						frm.cboAdditional.Size = frm.txtAdditional.Size;
						frm.txtAdditional.Visible = false;
						frm.cboAdditional.Visible = true;
						frm.cboAdditional.LookupID = AdditionalSpecialParameter;
						if (edit){frm.cboAdditional.DataBindings.Add("ComboValue",dt,ExtraField);}
						break;
					}

				}
			
			}
			else
			{
				// With no special editor, the plain text box is shown only when there is an
				// ExtraField for it to hold.
				if (ExtraField != "")
				{
					frm.txtAdditional.Visible = true;
					if (edit){frm.txtAdditional.DataBindings.Add("Text",dt,ExtraField);}
				}
			}

			//Format Additional Control
			frm.lblAdditional.Text = AdditionalCaption;


		}
		/// <summary>
		/// Reads the extra value from whichever editor FormatForm showed: the combo's SelectedValue
		/// for COMBO, and otherwise the text box, which is also read when ExtraField is empty. The
		/// cast gives null when nothing is selected and throws InvalidCastException if the selected
		/// value is not a string.
		/// </summary>
		public string GetAdditionalValue(LookupAddAndEditForm frm)
		{
			if (ExtraField != "") 
				if (AdditionalSpecial != "COMBO"){return frm.txtAdditional.Text;}
				else {return (string)frm.cboAdditional.SelectedValue;}
			else
				return frm.txtAdditional.Text;
		}

		/// <summary>
		/// Returns a query that yields a row when the key being saved already exists: Description
		/// for types 1 and 4, a quoted ID for type 2 and a numeric ID for type 3. Only type 4 adds
		/// the AdditionalCheckField filter, so a type 4 Description need only be unique within that
		/// subset.
		/// </summary>
		public string GetDuplicateCheckSQL(string strID, string strDescription)
		{
			string strWhere;
			switch(LookupType)
			{
				case 1:
				{
					strWhere = " WHERE Description = '" + EscapeQuotes(strDescription) + "'" ;
					return "SELECT Description FROM " + LookupTable + strWhere;
				}
				case 2:
				{
					strWhere = " WHERE ID = '" + EscapeQuotes(strID) + "'" ;
					return "SELECT ID FROM " + LookupTable + strWhere;
				}
				case 3:
				{
					strWhere = " WHERE ID = " + FormatNumericID(strID);
					return "SELECT ID FROM " + LookupTable + strWhere;
				}
				case 4:
				{
					if (AdditionalCheckField != "")
						strWhere = " WHERE Description = '" + EscapeQuotes(strDescription) + "' AND " + AdditionalCheckField + " = " + AdditionalCheckValue;
					else
						strWhere = " WHERE Description = '" + EscapeQuotes(strDescription) + "'";
					return "SELECT Description FROM " + LookupTable + strWhere;
				}
				default:
				{
					throw new System.ApplicationException("LookupType Incorrect");
				}
			}
		}

		/// <summary>
		/// Builds the UPDATE for an edited row, finding it by its current key (curDescription for
		/// type 1, curID otherwise) and setting the new values; type 4 rewrites Description but
		/// never its ID. When ExtraField is set, strAdditional always overwrites that column, and
		/// LastUser is written from strUsername.
		/// </summary>
		public string GetUpdateSQL(string curID,string newID, string curDescription, string newDescription, string strAdditional)
		{
			string strUsername = "test";
			string strWhere;
			string strAdditionalSQL;
			if (ExtraField != "")
			{ 
				strAdditionalSQL = ", " + ExtraField + " = '" + EscapeQuotes(strAdditional) + "'";
			}
			else
			{strAdditionalSQL = "";}

			switch(LookupType)
			{
				case 1:
				{
					strWhere = " WHERE Description = '" + EscapeQuotes(curDescription) + "'" ;
					return "UPDATE " + LookupTable + " SET Description = '" + EscapeQuotes(newDescription) + "'" + strAdditionalSQL + ",LastUpdated = Now,LastUser = '" + strUsername + "' " + strWhere;
				}
				case 2:
				{
					strWhere = " WHERE ID = '" + EscapeQuotes(curID) + "'" ;
					return "UPDATE " + LookupTable + " SET ID = '" + EscapeQuotes(newID) + "', Description = '" + EscapeQuotes(newDescription) + "'" + strAdditionalSQL + ",LastUpdated = Now,LastUser = '" + strUsername + "' " + strWhere;
				}
				case 3:
				{
					strWhere = " WHERE ID = " + FormatNumericID(curID);
					return "UPDATE " + LookupTable + " SET ID = " + FormatNumericID(newID) + ", Description = '" + EscapeQuotes(newDescription) + "'" + strAdditionalSQL + ",LastUpdated = Now,LastUser = '" + strUsername + "' " + strWhere;
				}
				case 4:
				{
					strWhere = " WHERE ID = " + FormatNumericID(curID);
					return "UPDATE " + LookupTable + " SET Description = '" + EscapeQuotes(newDescription) + "'" + strAdditionalSQL + ",LastUpdated = Now,LastUser = '" + strUsername + "' " + strWhere;
				}
				default:
				{
					throw new System.ApplicationException("LookupType Incorrect");
				}
			}
		}
		/// <summary>
		/// Reads LastUpdated for the row with the given key, keyed as in GetDeleteSQL;
		/// strDescription is used only for type 1 and strID only for the other types.
		/// </summary>
		public string GetCheckUpdateDateSQL(string strID,string strDescription)
		{
			string strWhere;
			switch(LookupType)
			{
				case 1:
				{
					strWhere = " WHERE Description = '" + EscapeQuotes(strDescription) + "'";
					return "SELECT LastUpdated FROM " + LookupTable + strWhere;
				}
				case 2:
				{
					strWhere = " WHERE ID = '" + EscapeQuotes(strID) + "'";
					return "SELECT LastUpdated FROM " + LookupTable + strWhere;
				}
				case 3:
				{
					strWhere = " WHERE ID = " + FormatNumericID(strID);
					return "SELECT LastUpdated FROM " + LookupTable + strWhere;
				}			
				case 4:
				{
					strWhere = " WHERE ID = " + FormatNumericID(strID);
					return "SELECT LastUpdated FROM " + LookupTable + strWhere;
				}			
				default:
				{
					throw new System.ApplicationException("LookupType Incorrect");
				}
			}											
		}

		/// <summary>
		/// Appends a key condition to SQL so that it fetches one row. SQL already ends in a Where
		/// clause when AdditionalCheckField is set, so the condition is then joined with AND; e.g.
		/// with the filter Kind = 2 and a type 3 ID of "07", the tail becomes Where Kind = 2 AND
		/// ID = 7.
		/// </summary>
		public string GetCurrentValuesSQL(string strID,string strDescription)
		{
			string strWhere;
			if (AdditionalCheckField == ""){strWhere = " WHERE ";}
			else {strWhere = " AND ";}
			switch(LookupType)
			{
				case 1:
				{
					strWhere = strWhere + " Description = '" + EscapeQuotes(strDescription) + "'";
					break;
				}
				case 2:
				{
					strWhere = strWhere + " ID = '" + EscapeQuotes(strID) + "'";
					break;

				}
				case 3:
				{
					strWhere = strWhere + " ID = " + FormatNumericID(strID);
					break;
				}
				case 4:
				{
					strWhere = strWhere + " ID = " + FormatNumericID(strID);
					break;
				}
				default:
				{
					throw new System.ApplicationException("LookupType Incorrect");
				}
			}
			return SQL + strWhere;
		}

		/// <summary>
		/// Builds the INSERT for a new row and stamps both the created and the last-updated
		/// columns. The AdditionalCheckField value is written too, so the new row matches the
		/// filter that SQL lists by. Types 1 and 4 supply no ID, type 2 supplies a quoted one and
		/// type 3 a normalised number, e.g. "042" is inserted as 42.
		/// </summary>
		public string GetInsertSQL(string strID, string strDescription, string strAdditional)
		{
			string strUsername = "test";
			string strFields;
			string strValues;
			if (ExtraField != "")
			{ 
				strFields = ", " + ExtraField;
				strValues = ", '" + EscapeQuotes(strAdditional) + "'";		
			}
			else
			{
				strFields = "";
				strValues = "";
			}
			if (AdditionalCheckField != "")
			{
				strFields = strFields + ", " + AdditionalCheckField;
				strValues = strValues + ", " + AdditionalCheckValue;
			}

			switch(LookupType)
			{
				case 1:
				{
					return "INSERT INTO " + LookupTable + " (Description" + strFields + ",LastUpdated,LastUser,Created,CreateUser) Values ('" + EscapeQuotes(strDescription) + "'" + strValues + ",Now,'" + strUsername + "',Now,'" + strUsername + "')";
				}
				case 2:
				{
					return "INSERT INTO " + LookupTable + " (ID,Description" + strFields + ",LastUpdated,LastUser,Created,CreateUser) Values ('" + EscapeQuotes(strID) + "','" + EscapeQuotes(strDescription) + "'" + strValues + ",Now,'" + strUsername + "',Now,'" + strUsername + "')";
				}
				case 3:
				{
					return "INSERT INTO " + LookupTable + " (ID,Description" + strFields + ",LastUpdated,LastUser,Created,CreateUser) Values (" + FormatNumericID(strID) + ",'" + EscapeQuotes(strDescription) + "'" + strValues + ",Now,'" + strUsername + "',Now,'" + strUsername + "')";
				}
				case 4:
				{
					return "INSERT INTO " + LookupTable + " (Description" + strFields + ",LastUpdated,LastUser,Created,CreateUser) Values ('" + EscapeQuotes(strDescription) + "'" + strValues + ",Now,'" + strUsername + "',Now,'" + strUsername + "')";
				}
				default:
				{
					throw new System.ApplicationException("LookupType Incorrect");
				}
			}
		}

		/// <summary>
		/// Deletes by Description for type 1 and by ID otherwise, quoting type 2 IDs and
		/// normalising type 3 and 4 IDs; no AdditionalCheckField filter is applied.
		/// </summary>
		public string GetDeleteSQL(string curID,string curDescription)
		{
			string strWhere;
			switch(LookupType)
			{
				case 1:
				{
					strWhere = " WHERE Description = '" + EscapeQuotes(curDescription) + "'";
					return "DELETE FROM " + LookupTable + strWhere;
				}
				case 2:
				{
					strWhere = " WHERE ID = '" + EscapeQuotes(curID) + "'";
					return "DELETE FROM " + LookupTable + strWhere;
				}
				case 3:
				{
					strWhere = " WHERE ID = " + FormatNumericID(curID);
					return "DELETE FROM " + LookupTable + strWhere;
				}
				case 4:
				{
					strWhere = " WHERE ID = " + FormatNumericID(curID);
					return "DELETE FROM " + LookupTable + strWhere;
				}
				default:
				{
					throw new System.ApplicationException("LookupType Incorrect");
				}
			}
		}
		/// <summary>
		/// Number of dependent definitions; valid DependentNo values run from 0 to this count minus
		/// 1.
		/// </summary>
		public int DependentsCount
		{
			get{return mDependents.Rows.Count;}
		}

		/// <summary>
		/// Finds rows in dependent table DependentNo whose field holds this lookup's key, formatted
		/// as in GetDeleteSQL: a quoted Description for type 1, a quoted ID for type 2 and a
		/// numeric ID for types 3 and 4. An index outside the Dependents rows throws from the row
		/// collection.
		/// </summary>
		public string GetDependentCheckSQL(int DependentNo,string strID, string strDescription)
		{
			string strValue;
			switch(LookupType)
			{
				case 1:
				{
					strValue = "'" + EscapeQuotes(strDescription) + "'";
					break;
				}
				case 2:
				{
					strValue = "'" + EscapeQuotes(strID) + "'";
					break;
				}
				case 3:
				{
					strValue = FormatNumericID(strID);
					break;
				}
				case 4:
				{
					strValue = FormatNumericID(strID);
					break;
				}
				default:
				{
					throw new System.ApplicationException("LookupType Incorrect");
				}
			}
			return "SELECT " + mDependents.Rows[DependentNo]["FieldName"] + " FROM " + mDependents.Rows[DependentNo]["TableName"] + " WHERE " + mDependents.Rows[DependentNo]["FieldName"] + " = " + strValue;
		}
		/// <summary>
		/// Repoints every row of dependent DependentNo from the old key to the new one, formatting
		/// both values as in GetDependentCheckSQL; for types 3 and 4 both IDs must be integers, or
		/// FormatNumericID throws.
		/// </summary>
		public string  GetDependentUpdateSQL(int DependentNo, string strID, string strDescription, string strNewID, string strNewDescription)
		{
			
			string strValue;
			string strNewValue;
			switch(LookupType)
			{
				case 1:
				{
					strValue = "'" + EscapeQuotes(strDescription) + "'";
					strNewValue = "'" + EscapeQuotes(strNewDescription) + "'";
					break;
				}
				case 2:
				{
					strValue = "'" + EscapeQuotes(strID) + "'";
					strNewValue = "'" + EscapeQuotes(strNewID) + "'";
					break;
				}
				case 3:
				{
					strValue = FormatNumericID(strID);
					strNewValue = FormatNumericID(strNewID);
					break;
				}
				case 4:
				{
					strValue = FormatNumericID(strID);
					strNewValue = FormatNumericID(strNewID);
					break;
				}
				default:
				{
					throw new System.ApplicationException("LookupType Incorrect");
				}
			}
			return "UPDATE " + mDependents.Rows[DependentNo]["TableName"] + " SET " + mDependents.Rows[DependentNo]["FieldName"] + " = " + strNewValue + ", LastUpdated = Now, LastUser = 'test' WHERE " + mDependents.Rows[DependentNo]["FieldName"] + " = " + strValue;
		}
		/// <summary>
		/// Looks up the Composite expression for the row with this Description, narrowed by the
		/// AdditionalCheckField filter when one is set; it throws ApplicationException when
		/// Composite is empty, so callers test Composite first.
		/// </summary>
		public string GetCompositeValueSQL(string strDescription)
		{
			if (Composite != "")
			{
				string strWhere;
				if (AdditionalCheckField != ""){strWhere = " AND " + AdditionalCheckField + " = " + AdditionalCheckValue;}
					else {strWhere = "";}

				return "Select " + Composite + " as CompositeValue From " + LookupTable + " Where Description = '" + EscapeQuotes(strDescription) + "' " + strWhere;
			}
			else
				throw new System.ApplicationException("Method called incorrectly. (GetCompositeValueSQL)");
		}

		/// <summary>
		/// Empty text fails only for types 2 and 3, which need a typed ID. Non-empty text passes
		/// for every type except 3, which also needs Convert.ToInt32 to succeed; that accepts only
		/// Int32-range integers, although FormatNumericID reads 64-bit values. For example, "12"
		/// passes and "12a" fails.
		/// </summary>
		public bool ValidateID(string strID)
		{
			if (strID != ""){
				if (LookupType == 3){
					try 
					{
						Int32 n = Convert.ToInt32(strID);
					} 
					catch
					{
						return false;
					}
					return true;
				}
				else
					return true;
			}
				
			else
			{
				if (LookupType > 1 && LookupType < 4) 
					return false;
				else
					return true;
			}
		}

		/// <summary>
		/// Rejects empty text and the literal placeholder &lt;new value&gt;; null passes because it
		/// is not equal to the empty string.
		/// </summary>
		public bool ValidateDescription(string strDescription)
		{
			if (strDescription != "")
			{
				if (strDescription == "<new value>"){return false;}
				return true;
			}
			return false;
		}
	}
}

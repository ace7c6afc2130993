/*
 * Defines a typed ADO.NET DataSet that holds one table, "Diary", with sixteen fixed columns, an
 * auto-numbered ID primary key, strongly typed row accessors and row-change events. The DataSet
 * constructors build or rebuild the "Diary" table, and InitVars caches the table and column
 * references that every typed accessor reads, so InitVars must run again whenever the table or its
 * schema is replaced. DiaryDataTable builds the schema and makes NewRow return DiaryRow instances.
 * DiaryRow casts raw column values to CLR types and turns DBNull read failures into
 * StrongTypingException. Serialization and XML loading go through a temporary untyped DataSet
 * whose schema and data are merged into this instance.
 */
namespace DebtManagerTest.InterfaceComponents
{
    using System;
    using System.ComponentModel;
    using System.Data;

    /// <summary>
    /// Typed container whose single table is exposed through the Diary property; serializable so it
    /// can be rebuilt by the protected (SerializationInfo, StreamingContext) constructor.
    /// </summary>
    [Serializable, global::System.Diagnostics.DebuggerStepThrough, global::System.ComponentModel.DesignerCategory("code"), global::System.ComponentModel.ToolboxItem(true)]
    public class dsDiary : DataSet
    {
        /// <summary>
        /// Cached reference to the "Diary" table in Tables; InitVars resets it and it is null if
        /// that table has been removed.
        /// </summary>
        private DiaryDataTable tableDiary;

        /// <summary>
        /// Builds the schema from scratch, then listens for table and relation removals so the
        /// cached table reference can be refreshed.
        /// </summary>
        public dsDiary()
        {
            this.InitClass();
            // The same handler is attached to both collections; SchemaChanged acts only on
            // removals.
            CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
        }

        /// <summary>
        /// Rebuild path for binary serialization: the schema travels as an XML string under the key
        /// "XmlSchema", and the row data is read afterwards by GetSerializationData, so the schema
        /// must be in place before that call.
        /// </summary>
        protected dsDiary(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // A null schema string sends construction down the InitClass path, giving the default
            // "Diary" table before any data is read.
            string s = (string) info.GetValue("XmlSchema", typeof(string));
            if (s != null)
            {
                DataSet dataSet = new DataSet();
                // Parses only the schema into a throwaway DataSet; no rows are loaded here.
                dataSet.ReadXmlSchema(new System.Xml.XmlTextReader(new System.IO.StringReader(s)));
                if (dataSet.Tables["Diary"] != null)
                {
                    // The typed table is created as a shell that copies table-level settings only;
                    // its columns and constraints arrive through the Merge below.
                    base.Tables.Add(new DiaryDataTable(dataSet.Tables["Diary"]));
                }
                base.DataSetName = dataSet.DataSetName;
                base.Prefix = dataSet.Prefix;
                base.Namespace = dataSet.Namespace;
                base.Locale = dataSet.Locale;
                base.CaseSensitive = dataSet.CaseSensitive;
                base.EnforceConstraints = dataSet.EnforceConstraints;
                // Merge with MissingSchemaAction.Add copies the columns and constraints from the
                // parsed schema into the typed table, and preserveChanges false lets incoming
                // values win.
                base.Merge(dataSet, false, MissingSchemaAction.Add);
                // Runs after Merge so the column fields point at the merged columns instead of
                // staying null.
                this.InitVars();
            }
            else
            {
                // With no schema in the stream, the fixed schema is built exactly as in the public
                // constructor.
                this.InitClass();
            }
            // Loads the serialized rows into whatever tables now exist.
            this.GetSerializationData(info, context);
            // Subscribed only after loading, so the table additions made during rebuilding do not
            // trigger SchemaChanged.
            CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
        }

        /// <summary>
        /// Hidden from property grids; designers serialize the table's contents instead of the
        /// property reference.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DiaryDataTable Diary
        {
            get
            {
                return this.tableDiary;
            }
        }

        /// <summary>
        /// The base clone has the same runtime type, so the cast holds; InitVars then points the
        /// cached field at the clone's own "Diary" table so Diary does not return this instance's
        /// table.
        /// </summary>
        public override DataSet Clone()
        {
            dsDiary cln = (dsDiary) base.Clone();
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Returning false keeps the Tables collection out of designer serialization; the schema is
        /// rebuilt by InitClass instead.
        /// </summary>
        protected override bool ShouldSerializeTables()
        {
            return false;
        }

        /// <summary>
        /// Same as ShouldSerializeTables, for the Relations collection, which this class never
        /// populates.
        /// </summary>
        protected override bool ShouldSerializeRelations()
        {
            return false;
        }

        /// <summary>
        /// Sets DataSet-wide settings and adds a new DiaryDataTable; used by the public constructor
        /// and by the serialization constructor when no schema string is present.
        /// </summary>
        private void InitClass()
        {
            base.DataSetName = "dsDiary";
            base.Prefix = "";
            base.Namespace = "http://www.tempuri.org/dsDiary.xsd";
            // Fixed to the en-GB culture, which affects culture-sensitive string comparison and
            // sorting inside the DataSet.
            base.Locale = new System.Globalization.CultureInfo("en-GB");
            base.CaseSensitive = false;
            // With constraints enforced, adding a row whose ID duplicates an existing one throws.
            base.EnforceConstraints = true;
            // DiaryDataTable's parameterless constructor builds all sixteen columns and the ID
            // primary key.
            this.tableDiary = new DiaryDataTable();
            base.Tables.Add(this.tableDiary);
        }

        /// <summary>
        /// Re-reads the table by name; the cast passes null through when "Diary" is missing, and
        /// the table's own column cache is refreshed only when the table exists.
        /// </summary>
        internal void InitVars()
        {
            this.tableDiary = (DiaryDataTable) base.Tables["Diary"];
            if (this.tableDiary != null)
            {
                this.tableDiary.InitVars();
            }
        }

        /// <summary>
        /// Follows the component-model ShouldSerialize&lt;Property&gt; naming pattern so designers
        /// skip the Diary property.
        /// </summary>
        private bool ShouldSerializeDiary()
        {
            return false;
        }

        /// <summary>
        /// Removing "Diary" from Tables sets tableDiary to null through InitVars; added tables are
        /// ignored.
        /// </summary>
        private void SchemaChanged(object sender, CollectionChangeEventArgs e)
        {
            if (e.Action == CollectionChangeAction.Remove)
            {
                this.InitVars();
            }
        }

        /// <summary>
        /// XML load path: Reset empties this DataSet, then schema and data are read into a
        /// temporary DataSet and merged back.
        /// </summary>
        protected override void ReadXmlSerializable(System.Xml.XmlReader reader)
        {
            // Clears existing tables and settings first, so the "Diary" table built by InitClass
            // is gone before the incoming one is added.
            this.Reset();
            DataSet dataSet = new DataSet();
            // Whatever schema is inline in the XML, or inferred from it, shapes the temporary
            // DataSet, so the resulting columns follow the document and not InitClass.
            dataSet.ReadXml(reader);
            if (dataSet.Tables["Diary"] != null)
            {
                // Only a table named "Diary" gets a typed wrapper; other tables in the XML are
                // added by Merge as plain DataTables.
                base.Tables.Add(new DiaryDataTable(dataSet.Tables["Diary"]));
            }
            this.DataSetName = dataSet.DataSetName;
            this.Prefix = dataSet.Prefix;
            this.Namespace = dataSet.Namespace;
            this.Locale = dataSet.Locale;
            this.CaseSensitive = dataSet.CaseSensitive;
            this.EnforceConstraints = dataSet.EnforceConstraints;
            // Adds the columns and data from the temporary DataSet into the typed table shell and
            // any other tables.
            this.Merge(dataSet, false, MissingSchemaAction.Add);
            // Refreshes tableDiary and its column fields against the merged schema; a column
            // missing from the XML leaves its field null.
            this.InitVars();
        }

        /// <summary>
        /// Produces the schema by writing it to memory and parsing it back as an XmlSchema object.
        /// </summary>
        protected override System.Xml.Schema.XmlSchema GetSchemaSerializable()
        {
            System.IO.MemoryStream memoryStream1 = new System.IO.MemoryStream();
            this.WriteXmlSchema(new System.Xml.XmlTextWriter(memoryStream1, null));
            // Rewinds the stream after writing; reading from the end position would parse no
            // content.
            memoryStream1.Position = 0L;
            return System.Xml.Schema.XmlSchema.Read(new System.Xml.XmlTextReader(memoryStream1), null);
        }

        /// <summary>
        /// Typed "Diary" table; the column fields cache DataColumn objects so row accessors avoid
        /// name lookups, and the rows it creates are DiaryRow instances.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class DiaryDataTable : DataTable, System.Collections.IEnumerable
        {
            /// <summary>
            /// Each column field is set by InitClass for a new table or by InitVars after cloning,
            /// merging or deserializing.
            /// </summary>
            private DataColumn columnActionDate;
            private DataColumn columnActionType;
            private DataColumn columnCaseID;
            private DataColumn columnCompleted;
            private DataColumn columnCreated;
            private DataColumn columnCreateUser;
            private DataColumn columnDateActioned;
            private DataColumn columnDescription;
            private DataColumn columnID;
            private DataColumn columnLastUpdated;
            private DataColumn columnLastUser;
            private DataColumn columnNotes;
            private DataColumn columnUserID;
            private DataColumn columnActionTypeCaption;
            private DataColumn columnCaseCaption;
            private DataColumn columnPicType;
            /// <summary>
            /// Fresh table named "Diary" with the full fixed schema.
            /// </summary>
            internal DiaryDataTable() : 
                    base("Diary")
            {
                this.InitClass();
            }

            /// <summary>
            /// Copies table-level settings from an untyped table; columns are not copied here and
            /// arrive later through Merge. Casing, locale and namespace are copied only when they
            /// differ from the source's DataSet, otherwise they are left to be inherited from the
            /// DataSet this table joins; the source must belong to a DataSet, since its DataSet
            /// property is read.
            /// </summary>
            internal DiaryDataTable(System.Data.DataTable table) : 
                    base(table.TableName)
            {
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by culture name, so en-GB versus en-US counts as a
                // difference and is copied.
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace)
                {
                    this.Namespace = table.Namespace;
                }
                // Prefix, minimum capacity and display expression are copied unconditionally.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }

            /// <summary>
            /// Counts every row in Rows, including rows marked Deleted that have not yet been
            /// accepted.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count
            {
                get
                {
                    return this.Rows.Count;
                }
            }

            /// <summary>
            /// Column accessors are internal, so the cached DataColumn objects are visible only
            /// inside this assembly; DiaryRow reads values through them.
            /// </summary>
            internal DataColumn ActionDateColumn
            {
                get
                {
                    return this.columnActionDate;
                }
            }

            internal DataColumn ActionTypeColumn
            {
                get
                {
                    return this.columnActionType;
                }
            }

            internal DataColumn CaseIDColumn
            {
                get
                {
                    return this.columnCaseID;
                }
            }

            internal DataColumn CompletedColumn
            {
                get
                {
                    return this.columnCompleted;
                }
            }

            internal DataColumn CreatedColumn
            {
                get
                {
                    return this.columnCreated;
                }
            }

            internal DataColumn CreateUserColumn
            {
                get
                {
                    return this.columnCreateUser;
                }
            }

            internal DataColumn DateActionedColumn
            {
                get
                {
                    return this.columnDateActioned;
                }
            }

            internal DataColumn DescriptionColumn
            {
                get
                {
                    return this.columnDescription;
                }
            }

            internal DataColumn IDColumn
            {
                get
                {
                    return this.columnID;
                }
            }

            internal DataColumn LastUpdatedColumn
            {
                get
                {
                    return this.columnLastUpdated;
                }
            }

            internal DataColumn LastUserColumn
            {
                get
                {
                    return this.columnLastUser;
                }
            }

            internal DataColumn NotesColumn
            {
                get
                {
                    return this.columnNotes;
                }
            }

            internal DataColumn UserIDColumn
            {
                get
                {
                    return this.columnUserID;
                }
            }

            internal DataColumn ActionTypeCaptionColumn
            {
                get
                {
                    return this.columnActionTypeCaption;
                }
            }

            internal DataColumn CaseCaptionColumn
            {
                get
                {
                    return this.columnCaseCaption;
                }
            }

            internal DataColumn PicTypeColumn
            {
                get
                {
                    return this.columnPicType;
                }
            }

            /// <summary>
            /// Positional typed access; an index outside 0..Count-1 throws from the underlying row
            /// collection.
            /// </summary>
            public DiaryRow this[int index]
            {
                get
                {
                    return ((DiaryRow) (this.Rows[index]));
                }
            }

            /// <summary>
            /// Typed versions of the DataTable row events, raised after the base events, with the
            /// row already cast to DiaryRow.
            /// </summary>
            public event DiaryRowChangeEventHandler DiaryRowChanged;

            public event DiaryRowChangeEventHandler DiaryRowChanging;

            public event DiaryRowChangeEventHandler DiaryRowDeleted;

            public event DiaryRowChangeEventHandler DiaryRowDeleting;

            /// <summary>
            /// Adds a row made by NewDiaryRow; the unique primary key on ID rejects a duplicate ID.
            /// </summary>
            public void AddDiaryRow(DiaryRow row)
            {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Creates, fills and adds a row in one call; ID is not a parameter because the column
            /// auto-increments.
            /// </summary>
            public DiaryRow AddDiaryRow(System.DateTime ActionDate, int ActionType, int CaseID, bool Completed, System.DateTime Created, string CreateUser, System.DateTime DateActioned, string Description, System.DateTime LastUpdated, string LastUser, string Notes, int UserID, string ActionTypeCaption, string CaseCaption, string PicType)
            {
                DiaryRow diaryRow1 = ((DiaryRow) (this.NewRow()));
                // Values follow the column order set in InitClass; ID is the ninth column (index
                // 8), and null there makes the auto-increment column take its next generated
                // value. With the default seed 0 and step 1, the first row gets ID 0 and the next
                // gets ID 1.
                diaryRow1.ItemArray = new object[] {
                        ActionDate,
                        ActionType,
                        CaseID,
                        Completed,
                        Created,
                        CreateUser,
                        DateActioned,
                        Description,
                        null,
                        LastUpdated,
                        LastUser,
                        Notes,
                        UserID,
                        ActionTypeCaption,
                        CaseCaption,
                        PicType};
                this.Rows.Add(diaryRow1);
                return diaryRow1;
            }

            /// <summary>
            /// Looks up through the primary key defined on ID; returns null when no row matches,
            /// since the cast passes null through.
            /// </summary>
            public DiaryRow FindByID(int ID)
            {
                return ((DiaryRow) (this.Rows.Find(new object[] {
                            ID})));
            }

            /// <summary>
            /// Makes the table enumerable with foreach; the items are DiaryRow objects, including
            /// any rows still marked Deleted.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return this.Rows.GetEnumerator();
            }

            /// <summary>
            /// The base clone is built through CreateInstance, so it is a DiaryDataTable; InitVars
            /// then binds its column fields to the clone's own columns.
            /// </summary>
            public override DataTable Clone()
            {
                DiaryDataTable cln = ((DiaryDataTable) (base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Used by the base Clone and Copy so the copies stay typed.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new DiaryDataTable();
            }

            /// <summary>
            /// Binds each field by column name; a name not present in Columns leaves that field
            /// null, and any DiaryRow accessor that reads it will then fail.
            /// </summary>
            internal void InitVars()
            {
                this.columnActionDate = base.Columns["ActionDate"];
                this.columnActionType = base.Columns["ActionType"];
                this.columnCaseID = base.Columns["CaseID"];
                this.columnCompleted = base.Columns["Completed"];
                this.columnCreated = base.Columns["Created"];
                this.columnCreateUser = base.Columns["CreateUser"];
                this.columnDateActioned = base.Columns["DateActioned"];
                this.columnDescription = base.Columns["Description"];
                this.columnID = base.Columns["ID"];
                this.columnLastUpdated = base.Columns["LastUpdated"];
                this.columnLastUser = base.Columns["LastUser"];
                this.columnNotes = base.Columns["Notes"];
                this.columnUserID = base.Columns["UserID"];
                this.columnActionTypeCaption = base.Columns["ActionTypeCaption"];
                this.columnCaseCaption = base.Columns["CaseCaption"];
                this.columnPicType = base.Columns["PicType"];
            }

            /// <summary>
            /// Builds the fixed schema; column order defines the ItemArray positions used by
            /// AddDiaryRow.
            /// </summary>
            private void InitClass()
            {
                this.columnActionDate = new DataColumn("ActionDate", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnActionDate);
                this.columnActionType = new DataColumn("ActionType", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnActionType);
                this.columnCaseID = new DataColumn("CaseID", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCaseID);
                this.columnCompleted = new DataColumn("Completed", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompleted);
                this.columnCreated = new DataColumn("Created", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreated);
                this.columnCreateUser = new DataColumn("CreateUser", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCreateUser);
                this.columnDateActioned = new DataColumn("DateActioned", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDateActioned);
                this.columnDescription = new DataColumn("Description", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnID = new DataColumn("ID", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnID);
                this.columnLastUpdated = new DataColumn("LastUpdated", typeof(System.DateTime), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastUpdated);
                this.columnLastUser = new DataColumn("LastUser", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastUser);
                this.columnNotes = new DataColumn("Notes", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnNotes);
                this.columnUserID = new DataColumn("UserID", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserID);
                this.columnActionTypeCaption = new DataColumn("ActionTypeCaption", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnActionTypeCaption);
                this.columnCaseCaption = new DataColumn("CaseCaption", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnCaseCaption);
                this.columnPicType = new DataColumn("PicType", typeof(string), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPicType);
                // The final true marks this unique constraint as the primary key, which is what
                // lets FindByID use Rows.Find.
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] {
                                this.columnID}, true));
                // Auto-increment uses the default seed and step, as none are set here; together
                // with AllowDBNull false, every row always gets an ID value.
                this.columnID.AutoIncrement = true;
                this.columnID.AllowDBNull = false;
                this.columnID.Unique = true;
            }

            /// <summary>
            /// Creates a detached DiaryRow with the table's schema and a generated ID; it joins the
            /// table only when passed to AddDiaryRow.
            /// </summary>
            public DiaryRow NewDiaryRow()
            {
                return ((DiaryRow) (this.NewRow()));
            }

            /// <summary>
            /// Override hook that makes NewRow and row loading produce DiaryRow instead of plain
            /// DataRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DiaryRow(builder);
            }

            /// <summary>
            /// Lets the base class allocate DiaryRow arrays where it needs them.
            /// </summary>
            protected override System.Type GetRowType()
            {
                return typeof(DiaryRow);
            }

            /// <summary>
            /// Base event first, then the typed event; the cast holds because NewRowFromBuilder
            /// creates all rows in this table.
            /// </summary>
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if ((this.DiaryRowChanged != null))
                {
                    this.DiaryRowChanged(this, new DiaryRowChangeEvent(((DiaryRow) (e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Raised before a change is committed; exceptions from subscribers propagate and can
            /// stop the change.
            /// </summary>
            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if ((this.DiaryRowChanging != null))
                {
                    this.DiaryRowChanging(this, new DiaryRowChangeEvent(((DiaryRow) (e.Row)), e.Action));
                }
            }

            /// <summary>
            /// After deletion the row's current values are no longer readable, so handlers should
            /// not read its typed properties.
            /// </summary>
            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if ((this.DiaryRowDeleted != null))
                {
                    this.DiaryRowDeleted(this, new DiaryRowChangeEvent(((DiaryRow) (e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Raised before deletion, while the row's values can still be read.
            /// </summary>
            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if ((this.DiaryRowDeleting != null))
                {
                    this.DiaryRowDeleting(this, new DiaryRowChangeEvent(((DiaryRow) (e.Row)), e.Action));
                }
            }

            /// <summary>
            /// Removes the row from the collection outright instead of marking it Deleted, so it
            /// leaves no pending delete behind.
            /// </summary>
            public void RemoveDiaryRow(DiaryRow row)
            {
                this.Rows.Remove(row);
            }
        }

        /// <summary>
        /// Typed row; each property reads its column through the field cached in the owning
        /// DiaryDataTable.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class DiaryRow : DataRow
        {
            /// <summary>
            /// Owning table, cast once at construction so property accessors can reach its column
            /// fields.
            /// </summary>
            private DiaryDataTable tableDiary;

            internal DiaryRow(DataRowBuilder rb) : 
                    base(rb)
            {
                // Table is set by the row builder, and the cast holds because only DiaryDataTable
                // creates these rows.
                this.tableDiary = ((DiaryDataTable) (this.Table));
            }

            /// <summary>
            /// Getters in this class cast the stored object; a DBNull value fails the cast, and the
            /// InvalidCastException is rethrown as StrongTypingException. Check IsActionDateNull
            /// before reading when the value may be missing.
            /// </summary>
            public System.DateTime ActionDate
            {
                get
                {
                    try
                    {
                        return ((System.DateTime) (this[this.tableDiary.ActionDateColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDiary.ActionDateColumn] = value;
                }
            }

            public int ActionType
            {
                get
                {
                    try
                    {
                        return ((int) (this[this.tableDiary.ActionTypeColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDiary.ActionTypeColumn] = value;
                }
            }

            public int CaseID
            {
                get
                {
                    try
                    {
                        return ((int) (this[this.tableDiary.CaseIDColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDiary.CaseIDColumn] = value;
                }
            }

            public bool Completed
            {
                get
                {
                    try
                    {
                        return ((bool) (this[this.tableDiary.CompletedColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDiary.CompletedColumn] = value;
                }
            }

            public System.DateTime Created
            {
                get
                {
                    try
                    {
                        return ((System.DateTime) (this[this.tableDiary.CreatedColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDiary.CreatedColumn] = value;
                }
            }

            public string CreateUser
            {
                get
                {
                    try
                    {
                        return ((string) (this[this.tableDiary.CreateUserColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDiary.CreateUserColumn] = value;
                }
            }

            public System.DateTime DateActioned
            {
                get
                {
                    try
                    {
                        return ((System.DateTime) (this[this.tableDiary.DateActionedColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDiary.DateActionedColumn] = value;
                }
            }

            public string Description
            {
                get
                {
                    try
                    {
                        return ((string) (this[this.tableDiary.DescriptionColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDiary.DescriptionColumn] = value;
                }
            }

            /// <summary>
            /// No DBNull guard here: the ID column does not allow nulls and auto-increments, so a
            /// failing cast would surface as a plain InvalidCastException.
            /// </summary>
            public int ID
            {
                get
                {
                    return ((int) (this[this.tableDiary.IDColumn]));
                }
                set
                {
                    this[this.tableDiary.IDColumn] = value;
                }
            }

            /// <summary>
            /// Same DBNull-to-StrongTypingException pattern as the other getters;
            /// SetLastUpdatedNull stores DBNull here.
            /// </summary>
            public System.DateTime LastUpdated
            {
                get
                {
                    try
                    {
                        return ((System.DateTime) (this[this.tableDiary.LastUpdatedColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDiary.LastUpdatedColumn] = value;
                }
            }

            public string LastUser
            {
                get
                {
                    try
                    {
                        return ((string) (this[this.tableDiary.LastUserColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDiary.LastUserColumn] = value;
                }
            }

            public string Notes
            {
                get
                {
                    try
                    {
                        return ((string) (this[this.tableDiary.NotesColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDiary.NotesColumn] = value;
                }
            }

            public int UserID
            {
                get
                {
                    try
                    {
                        return ((int) (this[this.tableDiary.UserIDColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDiary.UserIDColumn] = value;
                }
            }

            public string ActionTypeCaption
            {
                get
                {
                    try
                    {
                        return ((string) (this[this.tableDiary.ActionTypeCaptionColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDiary.ActionTypeCaptionColumn] = value;
                }
            }

            public string CaseCaption
            {
                get
                {
                    try
                    {
                        return ((string) (this[this.tableDiary.CaseCaptionColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDiary.CaseCaptionColumn] = value;
                }
            }

            public string PicType
            {
                get
                {
                    try
                    {
                        return ((string) (this[this.tableDiary.PicTypeColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("Cannot get value because it is DBNull.", e);
                    }
                }
                set
                {
                    this[this.tableDiary.PicTypeColumn] = value;
                }
            }

            /// <summary>
            /// Each IsXNull/SetXNull pair tests for or stores DBNull in one column; the setters go
            /// through the row indexer, so row-changing events fire.
            /// </summary>
            public bool IsActionDateNull()
            {
                return this.IsNull(this.tableDiary.ActionDateColumn);
            }

            /// <summary>
            /// Stores DBNull, after which ActionDate's getter throws StrongTypingException until a
            /// real value is assigned.
            /// </summary>
            public void SetActionDateNull()
            {
                this[this.tableDiary.ActionDateColumn] = System.Convert.DBNull;
            }

            public bool IsActionTypeNull()
            {
                return this.IsNull(this.tableDiary.ActionTypeColumn);
            }

            public void SetActionTypeNull()
            {
                this[this.tableDiary.ActionTypeColumn] = System.Convert.DBNull;
            }

            public bool IsCaseIDNull()
            {
                return this.IsNull(this.tableDiary.CaseIDColumn);
            }

            public void SetCaseIDNull()
            {
                this[this.tableDiary.CaseIDColumn] = System.Convert.DBNull;
            }

            public bool IsCompletedNull()
            {
                return this.IsNull(this.tableDiary.CompletedColumn);
            }

            public void SetCompletedNull()
            {
                this[this.tableDiary.CompletedColumn] = System.Convert.DBNull;
            }

            public bool IsCreatedNull()
            {
                return this.IsNull(this.tableDiary.CreatedColumn);
            }

            public void SetCreatedNull()
            {
                this[this.tableDiary.CreatedColumn] = System.Convert.DBNull;
            }

            public bool IsCreateUserNull()
            {
                return this.IsNull(this.tableDiary.CreateUserColumn);
            }

            public void SetCreateUserNull()
            {
                this[this.tableDiary.CreateUserColumn] = System.Convert.DBNull;
            }

            public bool IsDateActionedNull()
            {
                return this.IsNull(this.tableDiary.DateActionedColumn);
            }

            public void SetDateActionedNull()
            {
                this[this.tableDiary.DateActionedColumn] = System.Convert.DBNull;
            }

            public bool IsDescriptionNull()
            {
                return this.IsNull(this.tableDiary.DescriptionColumn);
            }

            public void SetDescriptionNull()
            {
                this[this.tableDiary.DescriptionColumn] = System.Convert.DBNull;
            }

            public bool IsLastUpdatedNull()
            {
                return this.IsNull(this.tableDiary.LastUpdatedColumn);
            }

            public void SetLastUpdatedNull()
            {
                this[this.tableDiary.LastUpdatedColumn] = System.Convert.DBNull;
            }

            public bool IsLastUserNull()
            {
                return this.IsNull(this.tableDiary.LastUserColumn);
            }

            public void SetLastUserNull()
            {
                this[this.tableDiary.LastUserColumn] = System.Convert.DBNull;
            }

            public bool IsNotesNull()
            {
                return this.IsNull(this.tableDiary.NotesColumn);
            }

            public void SetNotesNull()
            {
                this[this.tableDiary.NotesColumn] = System.Convert.DBNull;
            }

            /// <summary>
            /// UserID is nullable like every column except ID, which therefore has no Is/Set null
            /// pair.
            /// </summary>
            public bool IsUserIDNull()
            {
                return this.IsNull(this.tableDiary.UserIDColumn);
            }

            public void SetUserIDNull()
            {
                this[this.tableDiary.UserIDColumn] = System.Convert.DBNull;
            }

            public bool IsActionTypeCaptionNull()
            {
                return this.IsNull(this.tableDiary.ActionTypeCaptionColumn);
            }

            public void SetActionTypeCaptionNull()
            {
                this[this.tableDiary.ActionTypeCaptionColumn] = System.Convert.DBNull;
            }

            public bool IsCaseCaptionNull()
            {
                return this.IsNull(this.tableDiary.CaseCaptionColumn);
            }

            public void SetCaseCaptionNull()
            {
                this[this.tableDiary.CaseCaptionColumn] = System.Convert.DBNull;
            }

            public bool IsPicTypeNull()
            {
                return this.IsNull(this.tableDiary.PicTypeColumn);
            }

            public void SetPicTypeNull()
            {
                this[this.tableDiary.PicTypeColumn] = System.Convert.DBNull;
            }
        }

        /// <summary>
        /// Event data for the typed row events: the affected DiaryRow and the DataRowAction that
        /// the base event reported.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class DiaryRowChangeEvent : EventArgs
        {
            private DiaryRow eventRow;

            private DataRowAction eventAction;

            public DiaryRowChangeEvent(DiaryRow row, DataRowAction action)
            {
                this.eventRow = row;
                this.eventAction = action;
            }

            public DiaryRow Row
            {
                get
                {
                    return this.eventRow;
                }
            }

            public DataRowAction Action
            {
                get
                {
                    return this.eventAction;
                }
            }
        }

        /// <summary>
        /// Handler signature shared by the four typed row events on DiaryDataTable.
        /// </summary>
        public delegate void DiaryRowChangeEventHandler(object sender, DiaryRowChangeEvent e);
    }
}

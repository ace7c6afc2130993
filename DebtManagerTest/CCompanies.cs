/*
 * Provides static helpers for the Companies table: filtered loading, lookup by short name, and
 * add, edit and delete dialogs. FillData and the dialog-free saves all go through one lazily built
 * OleDbDataAdapter. The UPDATE and DELETE commands of that adapter match rows on the original
 * ShortName and LastUpdated. When a save hits a concurrency clash, the RowUpdated handler reloads
 * the stored row, shows the RecordConflict dialog, and on OK writes the local values over the
 * reloaded row through the same adapter. DeleteCompany uses its own queries. Before deleting, it
 * checks that LastUpdated has not changed and that no field listed in LookupFields still refers to
 * the company.
 */
using System;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;

namespace DebtManagerTest
{
    /// <summary>
    /// Shared code for list of companies accessed from all classes in the test harness.
    /// </summary>
    public class CCompanies
    {
        #region Data Members
        /// <summary>
        /// Created on first read of DataAdapter and shared by every caller for the life of the
        /// process.
        /// </summary>
        private static OleDbDataAdapter mDaCompanies;
        #endregion

        #region Public Methods.
        /// <summary>
        /// Fills the Companies public DataTable with a list of companies that 
        /// conform to the supplied filter parameters.
        /// </summary>
        public static void FillData(dsCompanies dsCompanies1, bool Housing, bool Endowment, bool Indemnity, bool Valuer,
            bool SecondCharge, bool Creditor, bool EstateAgent, bool InvoiceSource, bool Employer)
        {
            // The SELECT uses positional ? markers, so the order in which the parameters were
            // added decides which flag fills which marker; the names only locate them here. A true
            // flag admits every company with that ValidFor column set. The results are combined
            // with OR, so with all flags false no rows are returned. For example, Housing=true
            // with all other flags false returns only companies whose ValidForHousingAssociation
            // is true.
            DataAdapter.SelectCommand.Parameters["ValidForHousingAssociation"].Value = Housing;
            DataAdapter.SelectCommand.Parameters["ValidForEndowmentCompany"].Value = Endowment;
            DataAdapter.SelectCommand.Parameters["ValidForIndemnityCompany"].Value = Indemnity;
            DataAdapter.SelectCommand.Parameters["ValidForValuer"].Value = Valuer;
            DataAdapter.SelectCommand.Parameters["ValidForSecondCharge"].Value = SecondCharge;
            DataAdapter.SelectCommand.Parameters["ValidForCreditor"].Value = Creditor;
            DataAdapter.SelectCommand.Parameters["ValidForEstateAgent"].Value = EstateAgent;
            DataAdapter.SelectCommand.Parameters["ValidForInvoiceSource"].Value = InvoiceSource;
            DataAdapter.SelectCommand.Parameters["ValidForEmployer"].Value = Employer;
            // Fill does not clear the target table first, so rows already in dsCompanies1's
            // Companies table are kept alongside the fetched rows.
            DataAdapter.Fill(dsCompanies1, "Companies");
        }

        /// <summary>
        /// Retrieves a company record with a short name equal to that supplied.
        /// </summary>
        public static dsCompanies GetRowFromShortName(string ShortName)
        {
            // Returns a new dataset each call; the caller owns it and should dispose it, as the
            // RowUpdated handler does.
            dsCompanies ds = new dsCompanies();
            OleDbDataAdapter da = new OleDbDataAdapter();
            da.SelectCommand = new OleDbCommand();
            da.SelectCommand.CommandText = "Select * From Companies Where ShortName = ?";
            // A null ShortName is sent as an empty string rather than as a null parameter.
            da.SelectCommand.Parameters.AddWithValue("ShortName", (object)ShortName ?? string.Empty);
            // The command is built without a connection and is handed to cMyDB.FillDS together
            // with the target table name.
            cMyDB.FillDS(ds, "Companies", da);
            return ds;
        }

        /// <summary>
        /// On first use, builds the adapter's four commands and attaches the RowUpdated handler;
        /// every later read returns the same instance. OleDb parameters are positional. For each
        /// command, the order of the Parameters.Add calls must match the order of the ? markers in
        /// its SQL text, or values land in the wrong columns.
        /// </summary>
        public static OleDbDataAdapter DataAdapter
        {
            get
            {
                if (mDaCompanies == null)
                {
                    mDaCompanies = new OleDbDataAdapter();
                    mDaCompanies.DeleteCommand = new System.Data.OleDb.OleDbCommand();
                    mDaCompanies.InsertCommand = new System.Data.OleDb.OleDbCommand();
                    mDaCompanies.SelectCommand = new System.Data.OleDb.OleDbCommand();
                    mDaCompanies.UpdateCommand = new System.Data.OleDb.OleDbCommand();
                    mDaCompanies.InsertCommand.CommandText = @"INSERT INTO Companies(Address, Created, CreateUser, Email, FullName, LastUpdated, 
                      LastUser, Notes, PostCode, ShortName, TelephoneNo, ValidForCreditor, ValidForEmployer, ValidForEndowmentCompany, ValidForEstateAgent, 
                      ValidForHousingAssociation, ValidForIndemnityCompany, ValidForInvoiceSource, ValidForSecondCharge, ValidForValuer) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 
                      ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                    // One connection from cMyDB.NewConnection is created here and shared by the
                    // update, delete and select commands set up below.
                    mDaCompanies.InsertCommand.Connection = cMyDB.NewConnection();
                    mDaCompanies.InsertCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("Address", System.Data.OleDb.OleDbType.VarWChar, 255, "Address"));
                    mDaCompanies.InsertCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.Date, 0, "Created"));
                    mDaCompanies.InsertCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
                    mDaCompanies.InsertCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("Email", System.Data.OleDb.OleDbType.VarWChar, 255, "Email"));
                    mDaCompanies.InsertCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("FullName", System.Data.OleDb.OleDbType.VarWChar, 50, "FullName"));
                    mDaCompanies.InsertCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
                    mDaCompanies.InsertCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
                    mDaCompanies.InsertCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("Notes", System.Data.OleDb.OleDbType.VarWChar, 0, "Notes"));
                    mDaCompanies.InsertCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("PostCode", System.Data.OleDb.OleDbType.VarWChar, 12, "PostCode"));
                    mDaCompanies.InsertCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("ShortName", System.Data.OleDb.OleDbType.VarWChar, 10, "ShortName"));
                    mDaCompanies.InsertCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("TelephoneNo", System.Data.OleDb.OleDbType.VarWChar, 15, "TelephoneNo"));
                    mDaCompanies.InsertCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("ValidForCreditor", System.Data.OleDb.OleDbType.Boolean, 2, "ValidForCreditor"));
                    mDaCompanies.InsertCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("ValidForEmployer", System.Data.OleDb.OleDbType.Boolean, 2, "ValidForEmployer"));
                    mDaCompanies.InsertCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("ValidForEndowmentCompany", System.Data.OleDb.OleDbType.Boolean, 2, "ValidForEndowmentCompany"));
                    mDaCompanies.InsertCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("ValidForEstateAgent", System.Data.OleDb.OleDbType.Boolean, 2, "ValidForEstateAgent"));
                    mDaCompanies.InsertCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("ValidForHousingAssociation", System.Data.OleDb.OleDbType.Boolean, 2, "ValidForHousingAssociation"));
                    mDaCompanies.InsertCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("ValidForIndemnityCompany", System.Data.OleDb.OleDbType.Boolean, 2, "ValidForIndemnityCompany"));
                    mDaCompanies.InsertCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("ValidForInvoiceSource", System.Data.OleDb.OleDbType.Boolean, 2, "ValidForInvoiceSource"));
                    mDaCompanies.InsertCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("ValidForSecondCharge", System.Data.OleDb.OleDbType.Boolean, 2, "ValidForSecondCharge"));
                    mDaCompanies.InsertCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("ValidForValuer", System.Data.OleDb.OleDbType.Boolean, 2, "ValidForValuer"));
                    // The WHERE clause makes updates optimistic. A row is changed only if its
                    // stored ShortName and LastUpdated still equal the values originally loaded.
                    // The "LastUpdated IS NULL AND ? IS NULL" part lets a row whose LastUpdated
                    // was null on both sides still match.
                    mDaCompanies.UpdateCommand.CommandText = @"UPDATE Companies SET Address = ?, Created = ?, CreateUser = ?, Email = ?, FullName = ?, 
                      LastUpdated = ?, LastUser = ?, Notes = ?, PostCode = ?, ShortName = ?, TelephoneNo = ?, ValidForCreditor = ?, ValidForEmployer = ?, ValidForEndowmentCompany = ?, 
                      ValidForEstateAgent = ?, ValidForHousingAssociation = ?, ValidForIndemnityCompany = ?, ValidForInvoiceSource = ?, ValidForSecondCharge = ?, 
                      ValidForValuer = ? WHERE (ShortName = ?) AND (LastUpdated = ? OR LastUpdated IS NULL AND ? IS NULL)";
                    mDaCompanies.UpdateCommand.Connection = mDaCompanies.InsertCommand.Connection;
                    mDaCompanies.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("Address", System.Data.OleDb.OleDbType.VarWChar, 255, "Address"));
                    mDaCompanies.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.Date, 0, "Created"));
                    mDaCompanies.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
                    mDaCompanies.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("Email", System.Data.OleDb.OleDbType.VarWChar, 255, "Email"));
                    mDaCompanies.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("FullName", System.Data.OleDb.OleDbType.VarWChar, 50, "FullName"));
                    mDaCompanies.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
                    mDaCompanies.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
                    mDaCompanies.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("Notes", System.Data.OleDb.OleDbType.VarWChar, 0, "Notes"));
                    mDaCompanies.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("PostCode", System.Data.OleDb.OleDbType.VarWChar, 12, "PostCode"));
                    mDaCompanies.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("ShortName", System.Data.OleDb.OleDbType.VarWChar, 10, "ShortName"));
                    mDaCompanies.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("TelephoneNo", System.Data.OleDb.OleDbType.VarWChar, 15, "TelephoneNo"));
                    mDaCompanies.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("ValidForCreditor", System.Data.OleDb.OleDbType.Boolean, 2, "ValidForCreditor"));
                    mDaCompanies.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("ValidForEmployer", System.Data.OleDb.OleDbType.Boolean, 2, "ValidForEmployer"));
                    mDaCompanies.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("ValidForEndowmentCompany", System.Data.OleDb.OleDbType.Boolean, 2, "ValidForEndowmentCompany"));
                    mDaCompanies.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("ValidForEstateAgent", System.Data.OleDb.OleDbType.Boolean, 2, "ValidForEstateAgent"));
                    mDaCompanies.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("ValidForHousingAssociation", System.Data.OleDb.OleDbType.Boolean, 2, "ValidForHousingAssociation"));
                    mDaCompanies.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("ValidForIndemnityCompany", System.Data.OleDb.OleDbType.Boolean, 2, "ValidForIndemnityCompany"));
                    mDaCompanies.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("ValidForInvoiceSource", System.Data.OleDb.OleDbType.Boolean, 2, "ValidForInvoiceSource"));
                    mDaCompanies.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("ValidForSecondCharge", System.Data.OleDb.OleDbType.Boolean, 2, "ValidForSecondCharge"));
                    mDaCompanies.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("ValidForValuer", System.Data.OleDb.OleDbType.Boolean, 2, "ValidForValuer"));
                    // These three parameters read DataRowVersion.Original, so the WHERE clause
                    // sees the values as loaded, not as edited. The two LastUpdated parameters
                    // feed the two LastUpdated markers in the WHERE clause.
                    mDaCompanies.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_ShortName", System.Data.OleDb.OleDbType.VarWChar, 10, System.Data.ParameterDirection.Input, false, 0, 0, "ShortName", System.Data.DataRowVersion.Original, null));
                    mDaCompanies.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, 0, 0, "LastUpdated", System.Data.DataRowVersion.Original, null));
                    mDaCompanies.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_LastUpdated1", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, 0, 0, "LastUpdated", System.Data.DataRowVersion.Original, null));
                    mDaCompanies.DeleteCommand.CommandText = "DELETE FROM Companies WHERE (ShortName = ?) AND (LastUpdated = ? OR LastUpdated " +
                        "IS NULL AND ? IS NULL)";
                    mDaCompanies.DeleteCommand.Connection = mDaCompanies.InsertCommand.Connection;
                    // Like the UPDATE, the DELETE binds original values only. The third parameter
                    // repeats LastUpdated for the null-comparison marker.
                    mDaCompanies.DeleteCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("ShortName", System.Data.OleDb.OleDbType.VarWChar, 10, System.Data.ParameterDirection.Input, false, 0, 0, "ShortName", System.Data.DataRowVersion.Original, null));
                    mDaCompanies.DeleteCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, 0, 0, "LastUpdated", System.Data.DataRowVersion.Original, null));
                    mDaCompanies.DeleteCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("OriginalLastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, 0, 0, "LastUpdated", System.Data.DataRowVersion.Original, null));
                    // Each OR term pairs a ValidFor column with one filter flag; the parameters
                    // below must follow this same order: Creditor, Employer, Endowment,
                    // EstateAgent, Housing, Indemnity, InvoiceSource, SecondCharge, Valuer.
                    mDaCompanies.SelectCommand.CommandText = @"SELECT Address, Created, CreateUser, Email, FullName, LastUpdated, LastUser, Notes, PostCode, ShortName, TelephoneNo, 
                      ValidForCreditor, ValidForEmployer, ValidForEndowmentCompany, ValidForEstateAgent, ValidForHousingAssociation, ValidForIndemnityCompany, 
                      ValidForInvoiceSource, ValidForSecondCharge, ValidForValuer FROM Companies WHERE 
                    (ValidForCreditor AND ?) OR (ValidForEmployer AND ?) OR (ValidForEndowmentCompany AND ?) OR (ValidForEstateAgent AND ?) OR (ValidForHousingAssociation AND ?) OR (ValidForIndemnityCompany AND ?) OR (ValidForInvoiceSource AND ?) OR (ValidForSecondCharge AND ?) OR (ValidForValuer AND ?)";
                    mDaCompanies.SelectCommand.Connection = mDaCompanies.InsertCommand.Connection;
                    // These parameters have no source column; their values are set directly by
                    // FillData before each Fill.
                    mDaCompanies.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("ValidForCreditor", System.Data.OleDb.OleDbType.Boolean, 2, System.Data.ParameterDirection.Input, false, 0, 0, "", System.Data.DataRowVersion.Current, "false"));
                    mDaCompanies.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("ValidForEmployer", System.Data.OleDb.OleDbType.Boolean, 2, System.Data.ParameterDirection.Input, false, 0, 0, "", System.Data.DataRowVersion.Current, "false"));
                    mDaCompanies.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("ValidForEndowmentCompany", System.Data.OleDb.OleDbType.Boolean, 2, System.Data.ParameterDirection.Input, false, 0, 0, "", System.Data.DataRowVersion.Current, "false"));
                    mDaCompanies.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("ValidForEstateAgent", System.Data.OleDb.OleDbType.Boolean, 2, System.Data.ParameterDirection.Input, false, 0, 0, "", System.Data.DataRowVersion.Current, "false"));
                    mDaCompanies.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("ValidForHousingAssociation", System.Data.OleDb.OleDbType.Boolean, 2, System.Data.ParameterDirection.Input, false, 0, 0, "", System.Data.DataRowVersion.Current, "false"));
                    mDaCompanies.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("ValidForIndemnityCompany", System.Data.OleDb.OleDbType.Boolean, 2, System.Data.ParameterDirection.Input, false, 0, 0, "", System.Data.DataRowVersion.Current, "false"));
                    mDaCompanies.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("ValidForInvoiceSource", System.Data.OleDb.OleDbType.Boolean, 2, System.Data.ParameterDirection.Input, false, 0, 0, "", System.Data.DataRowVersion.Current, "false"));
                    mDaCompanies.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("ValidForSecondCharge", System.Data.OleDb.OleDbType.Boolean, 2, System.Data.ParameterDirection.Input, false, 0, 0, "", System.Data.DataRowVersion.Current, "false"));
                    mDaCompanies.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("ValidForValuer", System.Data.OleDb.OleDbType.Boolean, 2, System.Data.ParameterDirection.Input, false, 0, 0, "", System.Data.DataRowVersion.Current, "false"));
                    // The handler is attached inside the null check, so it is added only once
                    // however often DataAdapter is read.
                    mDaCompanies.RowUpdated += new System.Data.OleDb.OleDbRowUpdatedEventHandler(daCompanies_RowUpdated);
                }
                return mDaCompanies;
            }
        }

        /// <summary>
        /// Runs after each row the shared adapter tries to save. It acts only when no record was
        /// affected and the error is a DBConcurrencyException. In that case, the row in the
        /// database changed, or was deleted, after it was loaded.
        /// </summary>
        private static void daCompanies_RowUpdated(object sender, OleDbRowUpdatedEventArgs e)
        {
            if (e.RecordsAffected == 0)
            {
                if (e.Errors is System.Data.DBConcurrencyException)
                {
                    // Reloads the row as it is now stored. If it has been deleted, no row comes
                    // back and the event status is left unchanged.
                    dsCompanies ds = CCompanies.GetRowFromShortName(e.Row["ShortName"].ToString());
                    if (ds.Companies.Rows.Count > 0)
                    {
                        RecordConflict RC = new RecordConflict();
                        // The dialog is shown the stored row and the local row side by side; any
                        // result other than OK makes the adapter skip this row.
                        RC.Compare(ds.Companies.Rows[0], e.Row);
                        RC.ShowDialog();
                        if (RC.DialogResult != DialogResult.OK)
                        {
                            e.Status= UpdateStatus.SkipCurrentRow;
                        }
                        RC.Dispose();
                        // On OK, every column of the local row is copied onto the freshly loaded
                        // row. That row's Original version still holds the stored LastUpdated, so
                        // the nested Update's WHERE clause matches and the local values overwrite
                        // the database row.
                        if (e.Status != UpdateStatus.SkipCurrentRow)
                        {
                            // Each column is copied by name from e.Row, so e.Row must have a
                            // column for every column in the Companies table.
                            ds.Companies.Rows[0].BeginEdit();
                            foreach (DataColumn dc in ds.Companies.Columns)
                            {
                                ds.Companies.Rows[0][dc.ColumnName] = 
                                    e.Row[dc.ColumnName];
                            }
                            ds.Companies.Rows[0].EndEdit();
                            // This nested Update goes through the same adapter, so the same
                            // handler also handles its rows.
                            CCompanies.DataAdapter.Update(ds, "Companies");
                            // Continue tells the outer Update to carry on with the remaining rows,
                            // because this row has now been saved by the nested call.
                            e.Status = UpdateStatus.Continue;
                        }
                    }
                    // Runs whether or not a stored row was found.
                    ds.Dispose();
                }
            }
        }

        /// <summary>
        /// Displays the add a new company dialog.
        /// </summary>
        public static void AddCompany(bool Housing, bool Endowment, bool Indemnity, bool Valuer,
            bool SecondCharge, bool Creditor, bool EstateAgent, bool InvoiceSource, bool Employer)
        {
            // The nine flags are passed on to the form in the order given. ShowDialog blocks until
            // the form closes, and the form is disposed afterward.
            frmCompanies F = new frmCompanies();
            F.NewCompany(Housing, Endowment, Indemnity, Valuer, SecondCharge, Creditor, EstateAgent, InvoiceSource, Employer);
            F.ShowDialog();
            F.Dispose();
        }

        /// <summary>
        /// Displays the edit a company dialog.
        /// </summary>
        public static void EditCompany(string ShortName)
        {
            frmCompanies F = new frmCompanies();
            // The form is told which company to load before it is shown modally, and it is
            // disposed once the dialog closes.
            F.EditCompany(ShortName);
            F.ShowDialog();
            F.Dispose();
        }

        /// <summary>
        /// Delete the Company with the Short name specified.
        /// </summary>
        /// <returns>True if the company has been deleted else false.</returns>
        public static bool DeleteCompany(string ShortName, object LastUpdated)
        {
            // Stays false on cancel, on a dependency found, on a LastUpdated mismatch and on any
            // exception; it is set true only after the delete command has run.
            bool DeleteCompany = false;
            bool Cancel = false;
            // Doubles single quotes so the name can sit inside the quoted literals in the two
            // string-built queries below; for example O'Neil becomes O''Neil. A null name becomes
            // an empty string.
            string quotedName = (ShortName + string.Empty).Replace("'", "''");
            // Counts the LookupFields rows that record where company short names are stored. It
            // runs before the confirmation prompt, so it runs even if the user then cancels.
            int rows = (int)(cMyDB.GetResult("Select count(FieldName) from LookupFields Where LookupID = 'Companies'"));
            if (MessageBox.Show("Are you sure you want to delete the selected company from the database. NOTE, this will " +
                "completely delete the company and will affect all users.", "Confirm Delete", MessageBoxButtons.YesNo) == DialogResult.No)
            {
                Cancel = true;
            }
            if (!Cancel)
            {
                Processing F = new Processing();
                try
                {
                    // Check that the record has not been updated since the
                    // record was loaded.
                    object val = cMyDB.GetResult("Select LastUpdated from Companies Where ShortName = '" +
                        quotedName + "'");
                    // The caller passes the LastUpdated value it loaded. A null result, or any
                    // value not equal to it, raises the exception below; the catch block then
                    // shows that message and the method returns false.
                    if (val == null || !(val.Equals(LastUpdated)))
                    {
                        throw new Exception("The company you are trying to delete has been modified by another user and will not " +
                            "be deleted. Review the updated list contents, if you still want to delete the entry you will be able to.");
                    }
                    // With no LookupFields rows for Companies, the dependency scan is skipped and
                    // the delete goes ahead.
                    if (rows > 0)
                    {
                        F.progress.Minimum = 1;
                        // The progress range is 1 to rows, so the bar advances once per lookup
                        // field checked.
                        F.progress.Maximum = rows;
                        F.Caption = "Checking the database for dependent values.";
                        F.Show();
                        F.Refresh();
                        DataTable dt = cMyDB.GetDataTable("Select LookupId,FieldName,TableName from LookupFields Where LookupID = 'Companies'");
                        string dcmd = null;
                        // The loop runs from 1 to rows inclusive and reads table row a-1. For
                        // example, rows=3 visits table rows 0, 1 and 2, with progress values 1, 2
                        // and 3.
                        for (int a = F.progress.Minimum; a < F.progress.Maximum + 1; a++)
                        {
                            F.progress.Value = a;
                            // Column 1 of the lookup table is FieldName and column 2 is TableName.
                            // For a row with field F and table T, the query is SELECT F FROM T
                            // WHERE F = 'name'.
                            dcmd = "SELECT " + dt.Rows[a - 1][1] + " FROM " + dt.Rows[a - 1][2] +
                                " WHERE " + dt.Rows[a - 1][1] + " = '" + quotedName + "'";
                            // The first table that cMyDB.IsEmpty reports as not empty stops the
                            // scan and cancels the delete. The user sees a message, and the method
                            // returns false without raising an error.
                            if (!cMyDB.IsEmpty(dcmd))
                            {
                                MessageBox.Show("The selected company is in use by cases in the database and cannot be deleted.",
                                    "Delete Cancelled");
                                Cancel = true;
                                break;
                            }
                        }
                    }
                    // Reached only when the user confirmed, LastUpdated still matched and no
                    // dependent value was found.
                    if (!Cancel)
                    {
                        F.Caption = "Updating Database";
                        F.progress.Minimum = 1;
                        F.progress.Maximum = 1;
                        F.progress.Value = 1;
                        // Delete the company with the specified Short-Name.
                        OleDbCommand cmd = new OleDbCommand();
                        // This delete matches on ShortName alone. The LastUpdated check is the
                        // earlier query, not part of this statement.
                        cmd.CommandText = "Delete From Companies Where ShortName = ?";
                        cmd.Parameters.AddWithValue("ShortName", (object)ShortName ?? string.Empty);
                        cMyDB.Execute(cmd);
                        DeleteCompany = true;
                    }
                }
                catch (Exception ee)
                {
                    // Every failure in the try block, including the LastUpdated mismatch raised
                    // above, is reported in this one dialog rather than passed on to the caller.
                    MessageBox.Show("This item could not be deleted. " + ee.Message, "Error");
                }
                finally
                {
                    // The Processing form is closed on every path through the try block, including
                    // when it was never shown because there were no lookup fields.
                    F.Close();
                }
            }
            // True only when the delete command ran without raising an exception.
            return DeleteCompany;
        }

        /// <summary>
        /// Used to tidy up.
        /// </summary>
        public static void CleanUp()
        {
            // If DataAdapter was never used, mDaCompanies is still null and there is nothing to free.
            if (mDaCompanies != null) mDaCompanies.Dispose();
        }
        #endregion

        #region Constructors.
        /// <summary>
        /// This class is actually just a collection of shared objects
        /// and methods, so its not really needed.
        /// </summary>
        public CCompanies()
        {
        }
        #endregion
    }
}

/*
 * Shows a drop-down list filled from a lookup table whose SQL, permissions and edit rules come
 * from the LookupConfig loaded for LookupID, and lets users add, edit and delete rows of that
 * table from the control itself. Setting LookupID loads the config and fills dt through
 * RefreshDataSource, which appends a "<new value>" placeholder row when the config, AllowUpdates
 * and the session user's level permit changes. Choosing the placeholder, or an item of the context
 * menu, runs addNewItem, updateItem or deleteItem; each validates through lc, checks for
 * duplicates or for changes made by others via the LastUpdated column, and runs SQL built by lc,
 * after which the list is reloaded and the affected item reselected. mCurrentIndex and
 * mCurrentSelection remember the last real selection so that a cancelled add or edit can restore
 * it. lc must already be loaded by setting a non-empty LookupID before any refresh, menu or
 * selection handler runs, since they use it without a null check.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;


namespace DebtManagerTest.LookupComboObjects
{
	public class LookupCombo : System.Windows.Forms.ComboBox
	{
        
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Key passed to LookupDataManager.GetConfig; while it is empty the LookupID setter loads
        /// no data.
        /// </summary>
        private string mLookupID = "";
        private LookupConfig lc;
        /// <summary>
        /// Reset to false on every LookupID change so FillLookupCombo loads the config again for
        /// the new key, and only once per key.
        /// </summary>
        private bool hasConfig = false;
        /// <summary>
        /// Current data source, replaced and disposed on each refresh; update and delete code
        /// indexes dt.Rows by SelectedIndex, so rows and list items must stay in the same order.
        /// </summary>
        private DataTable dt;
        private ContextMenu mnu1;
        private MenuItem mnuAdd;
        private MenuItem mnuDelete;
        private MenuItem mnuEdit;
        private MenuItem mnuNull;
        /// <summary>
        /// Display text of the last real selection, captured only inside RefreshDataSource from
        /// mCurrentIndex, and matched with FindString to restore the selection after a cancelled
        /// add or edit.
        /// </summary>
        private string mCurrentSelection;
        /// <summary>
        /// Index of the last real selection, or -1 when there is nothing waiting to be captured
        /// into mCurrentSelection.
        /// </summary>
        private int mCurrentIndex = -1;
        /// <summary>
        /// When true, a cancelled add or edit and the Deselect menu item reload the list from the
        /// database.
        /// </summary>
        private bool mExtraRefreshes = true;
        private bool mAllowUpdates = true;
        private MenuItem mnus1;
        /// <summary>
        /// Backing store for ComboValue, which the LookupID setter binds SelectedValue to when
        /// DataBound is false.
        /// </summary>
        private object mComboValue = null;
        private bool mDataBound = true;
        /// <summary>
        /// Controls only whether the Deselect menu item is visible.
        /// </summary>
        private bool mNullable = true;


        public bool Nullable
        {
            get
            {
                return mNullable;
            }
            set
            {
                mNullable = value;
            }
        }

        /// <summary>
        /// When false, setting LookupID clears the existing bindings and binds SelectedValue to
        /// this control's own ComboValue, so DataBound must be set before LookupID to take effect.
        /// </summary>
        public bool DataBound
        {
            get
            {
                return mDataBound;
            }
            set
            {
                mDataBound = value;
            }
        }

        public object ComboValue
        {
            get
            {
                return mComboValue;
            }
            set
            {
                mComboValue = value;
            }
        }

        public LookupCombo() 
        {
            InitializeComponent();
            // DropDownList stops typed text, so an item can only be added by choosing the
            // placeholder row or the menu.
            this.DropDownStyle = ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// Called from FillLookupCombo only while hasConfig is false.
        /// </summary>
        private void GetLookupConfig()
        {
            lc = LookupDataManager.GetConfig(mLookupID);
            hasConfig = true;
        }

        /// <summary>
        /// FindString matches by prefix and gives -1 when nothing matches, which leaves the control
        /// with no selection.
        /// </summary>
        public void RefreshDataSource(bool reSelectCurrent)
        {
            RefreshDataSource();
            if(reSelectCurrent)  this.SelectedIndex = this.FindString(mCurrentSelection);   
        }
        /// <summary>
        /// Uses lc with no null check, so it needs FillLookupCombo to have run first for the
        /// current LookupID.
        /// </summary>
        public void RefreshDataSource()
        {
            if(dt != null)
            {
                // Captures the text while the old table is still alive, because Items reads from
                // dt, which is disposed just below.
                if(mCurrentIndex != -1)
                {
                    mCurrentSelection = this.GetItemText(Items[mCurrentIndex]);
                    mCurrentIndex = -1;
                }
                this.SelectedIndex = -1;
                dt.Dispose();
            }

            // The whole list is queried again each time; rows from earlier changes are discarded.
            dt = cMyDB.GetDataTable(lc.SQL);
           
            // The same three-part test (config updateable, AllowUpdates, user level at least
            // lc.SecurityLevel) also guards OnSelectionChangeCommitted and the context menu.
            if(lc.Updateable && this.AllowUpdates && CSession.User.UserLevel >= lc.SecurityLevel)
            {
                DataRow dr = dt.NewRow();
                // The placeholder text goes into whichever column is displayed, as chosen below,
                // so OnSelectionChangeCommitted can recognise the row by its displayed text.
                if(lc.Composite != "") dr["CompositeValue"] = "<new value>"; else dr["Description"] = "<new value>";
                // The else pairs with the inner if: string ID columns get one fixed marker and any
                // other type gets a fixed number, so the extra row's ID never comes from the
                // database.
                if(lc.HasIDField) if(dt.Columns["ID"].DataType == typeof(string)) dr["ID"] = "-0" ; else dr["ID"] = -32446655;
                dt.Rows.Add(dr);
                dr = null;
            }

            this.DataSource = dt;
            // Lists with a non-empty Composite show the CompositeValue column; all others show
            // Description.
            if(lc.Composite != "") this.DisplayMember = "CompositeValue"; else this.DisplayMember = "Description";
            // For example, LookupType 2 makes SelectedValue the row's ID, while 0 or 1 make it the
            // Description text itself.
            if(lc.LookupType > 1) 
                this.ValueMember = "ID"; 
            else 
                this.ValueMember = "Description";
            
            // Assigning DataSource normally selects the first row, so the selection is cleared
            // again so that no item is shown as chosen after a refresh.
            this.SelectedIndex = -1;
        
        }

        /// <summary>
        /// Entry point for loading data: loads the config at most once per LookupID, then fills the
        /// list.
        /// </summary>
        public void FillLookupCombo()
        {
            if(!hasConfig) GetLookupConfig();
            RefreshDataSource();
        }

        
        public string LookupID
        {
            
            get
            {   
                return mLookupID;
            }
            set
            {
                mLookupID = value;  
                hasConfig = false;
                // Skips the database while the control is hosted in the designer.
                if(!this.DesignMode)
                {    
                    if(mLookupID != "")
                    {
                        // The binding is added before filling, so ComboValue follows SelectedValue
                        // from the first selection.
                        if(!DataBound)
                        {
                            this.DataBindings.Clear();
                            ComboValue = null;
                            this.DataBindings.Add("SelectedValue", this, "ComboValue");
                        }
                        FillLookupCombo();
                    }
                    // Also runs when LookupID is empty, so an empty key just clears the selection.
                    this.SelectedIndex = -1;
                } 
            }
        }

        /// <summary>
        /// Per-instance switch; false drops the placeholder row on the next refresh and disables
        /// Add, Edit and Delete in the context menu.
        /// </summary>
        public bool AllowUpdates
        {
            get
            {
                return mAllowUpdates;
            }
            set
            {
                mAllowUpdates = value;
            }
        }
        public bool ExtraRefreshes
        {
            get
            {
                return mExtraRefreshes;
            }
            set
            {
               mExtraRefreshes = value;
            }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null) components.Dispose();
                // The config is cleaned up here along with the table it last filled.
                if(lc != null) lc.CleanUp();
                if(dt != null)dt.Dispose();
                
            }
            base.Dispose( disposing );
        }


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.mnu1 = new System.Windows.Forms.ContextMenu();
            this.mnuAdd = new System.Windows.Forms.MenuItem();
            this.mnuDelete = new System.Windows.Forms.MenuItem();
            this.mnuEdit = new System.Windows.Forms.MenuItem();
            this.mnuNull = new System.Windows.Forms.MenuItem();
            this.mnus1 = new System.Windows.Forms.MenuItem();
            this.mnu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuAdd,
            this.mnuNull,
            this.mnus1,
            this.mnuEdit,
            this.mnuDelete});
            this.mnu1.Popup += new System.EventHandler(this.mnu1_Popup_1);
            // 
            // mnuAdd
            // 
            this.mnuAdd.DefaultItem = true;
            this.mnuAdd.Index = 0;
            this.mnuAdd.Text = "&Add New Item";
            this.mnuAdd.Click += new System.EventHandler(this.mnuAdd_Click);
            // 
            // mnuNull
            // 
            this.mnuNull.Index = 1;
            this.mnuNull.Text = "Deselect";
            this.mnuNull.Click += new System.EventHandler(this.mnuNull_Click);
            // 
            // mnus1
            // 
            this.mnus1.Index = 2;
            this.mnus1.Text = "-";
            // 
            // mnuEdit
            // 
            this.mnuEdit.Index = 3;
            this.mnuEdit.Text = "&Edit Selected Item";
            this.mnuEdit.Click += new System.EventHandler(this.mnuEdit_Click);
            // 
            // mnuDelete
            // 
            this.mnuDelete.Index = 4;
            this.mnuDelete.Text = "&Delete Selected Item";
            this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_Click);
            // 
            // LookupCombo
            // 
            this.ContextMenu = this.mnu1;

		}
		#endregion

        /// <summary>
        /// Shows the add form until an insert succeeds or the user closes it with anything but OK;
        /// returns the entered description on success, otherwise null.
        /// </summary>
        public string addNewItem()
        {
            bool Continue = false;
            bool success = false;

            LookupAddAndEditForm frm1 = new LookupAddAndEditForm();
            lc.FormatForm(frm1);
            DialogResult dr1;
            object result;

            // Each pass starts with Continue true; every failed check sets it false to show the
            // form again, while a non-OK dialog result leaves it true and ends the loop.
            while(Continue == false) 
            { Continue = true;
                dr1 = frm1.ShowDialog();
                if(dr1 == DialogResult.OK)
                {
                    /* Valid Entries ? */
                    if(!lc.ValidateDescription(frm1.txtDescription.Text) )
                    {
                        MessageBox.Show("The data you have entered is not valid. Please ensure all fields have been completed.", "Input Error");
                        Continue = false;
                        frm1.txtDescription.Select();
                    }
                    // The extra field is required only when the config names an ExtraField.
                    if(lc.GetAdditionalValue(frm1) == "" && lc.ExtraField != "") 
                    {
                        MessageBox.Show("The data you have entered is not valid. Please ensure all fields have been completed.", "Input Error");
                        Continue = false;
                    }
                    // All three checks run in the same pass, so one submission can show up to
                    // three messages before the form reopens.
                    if(!lc.ValidateID(frm1.txtID.Text)) 
                    { 
                        MessageBox.Show("The data you have entered is not valid. Please ensure all fields have been completed.", "Input Error");
                        frm1.txtID.Select();
                        Continue = false;
                    }
                    if(Continue)
                    {
                        try
                        {
                            // A null result means the duplicate-check query found no conflicting
                            // row.
                            result = cMyDB.GetResult(lc.GetDuplicateCheckSQL(frm1.txtID.Text, frm1.txtDescription.Text));
                            if(result == null)
                            { 
                               
                                try
                                {
                                  
                                    cMyDB.Execute(lc.GetInsertSQL(frm1.txtID.Text, frm1.txtDescription.Text, lc.GetAdditionalValue(frm1))); 
                                    success = true;
                                }
                                catch(Exception err)
                                {
                                   // A failed insert reopens the form with the user's entries
                                   // still in place.
                                   MessageBox.Show("An error occured trying to add this data to the database. Details: " + err.Message, "Error");
                                   Continue = false;
                                }

                            }
                            else
                            {
                                MessageBox.Show("The data you have entered cannot be accepted as it would conflict with an existing item in this list.", "Input Error");
                                Continue = false;
                            }
                        }
                        catch(Exception err)
                        {
                            // Continue stays true here, so an error in the duplicate check ends
                            // the loop and the method returns null.
                            MessageBox.Show("An error has occured : " + err.Message, "Unexpected Error");
                        }
                    }
                }
            }

            // The text is read before Dispose because the form's controls are unusable after it.
            string results = frm1.txtDescription.Text;
            frm1.Dispose();

            if(success) return results;
            else return null;
        }

        /// <summary>
        /// Edits the row at SelectedIndex, checking first for a key clash and then for changes made
        /// since loading by comparing LastUpdated; returns the new description on success,
        /// otherwise null.
        /// </summary>
        public string updateItem()
        {
            bool Continue = false;
            bool success = false;
            bool allowOverride = false;
            
            LookupAddAndEditForm frm1 = new LookupAddAndEditForm();
            // Reads below use DataRowVersion.Original so that key checks and the update's old
            // values use the row as loaded, not edits made through the form.
            lc.FormatForm(frm1, true,  dt);
           
            try
            {
                // Moves the form's binding to the selected row; an invalid index shows an error
                // and returns null before the form opens.
                frm1.BindingContext[dt].Position = this.SelectedIndex;
            }
            catch(Exception err)
            {
                MessageBox.Show("Error opening the editor. " + err.Message, "System Error");
                return null;
            }

            System.Windows.Forms.DialogResult dr1;
            object result;
         
         
            while(Continue == false) 
            { Continue = true;
                dr1 = frm1.ShowDialog();
                if(dr1 == DialogResult.OK)
                { 
                    /* Valid Entries ? */
                    if(!lc.ValidateDescription(frm1.txtDescription.Text)) 
                    { 
                        MessageBox.Show("The data you have entered is not valid. Please ensure all fields have been completed.", "Input Error");
                        frm1.txtDescription.Select();
                        Continue = false;
                    }
                    if(!lc.ValidateID(frm1.txtID.Text)) 
                    { 
                        MessageBox.Show("The data you have entered is not valid. Please ensure all fields have been completed.", "Input Error");
                        frm1.txtID.Select(); 
                        Continue = false;
                    }
                    if(lc.GetAdditionalValue(frm1) == "" && lc.ExtraField != "") 
                    {
                        MessageBox.Show("The data you have entered is not valid. Please ensure all fields have been completed.", "Input Error");
                        Continue = false;
                    }
                      

                    if(Continue)
                    {
                        try
                        {
                            // Stays null when the key is unchanged, which skips the duplicate
                            // check, since the row would otherwise match itself.
                            result = null; 
                            // The key typed in the form (what the update below writes) against the key loaded.
                            if(Convert.ToString(dt.Rows[this.SelectedIndex][lc.DuplicateKeyField, DataRowVersion.Original]) != 
                                (lc.DuplicateKeyField == "ID" ? frm1.txtID.Text : frm1.txtDescription.Text))
                                result = cMyDB.GetResult(lc.GetDuplicateCheckSQL(frm1.txtID.Text, frm1.txtDescription.Text)); 
                            if(result == null)
                            {
                               
                                try
                                {
                                    
                                    // Reads the row's current LastUpdated, locating it by original
                                    // ID and Description when the config has an ID field,
                                    // otherwise by Description alone.
                                    if(lc.HasIDField) result = 
                                        cMyDB.GetResult(lc.GetCheckUpdateDateSQL(Convert.ToString(dt.Rows[this.SelectedIndex]["ID", DataRowVersion.Original]), 
                                        (string)dt.Rows[this.SelectedIndex]["Description", DataRowVersion.Original])); 
                                    else result = 
                                        cMyDB.GetResult(lc.GetCheckUpdateDateSQL("", 
                                        (string)dt.Rows[this.SelectedIndex]["Description", DataRowVersion.Original])); 
                                    
                                    // A null result means no row matches the original keys any
                                    // more, and the throw sends the message to the catch below,
                                    // which reopens the form.
                                    if(result == null) 
                                        throw new Exception("The list item you are trying to edit has been modified by another user and can not be identified. You cannot edit this item. Review the updated drop down list contents, if you still want to change one of the entries you will be able to.");
                                    
                                    // A different timestamp means the row changed after loading,
                                    // so its current values are fetched and shown beside the
                                    // loaded ones.
                                    if(!result.Equals(dt.Rows[this.SelectedIndex]["LastUpdated"]))
                                    {
                                        DataTable dtTemp;
                                         if(lc.HasIDField) dtTemp = cMyDB.GetDataTable(lc.GetCurrentValuesSQL(Convert.ToString(dt.Rows[this.SelectedIndex]["ID", 
                                             DataRowVersion.Original]), (string)dt.Rows[this.SelectedIndex]["Description", DataRowVersion.Original])); 
                                         else dtTemp = cMyDB.GetDataTable(lc.GetCurrentValuesSQL("",(string)dt.Rows[this.SelectedIndex]["Description", DataRowVersion.Original])); 
                                        
                                            if(dtTemp.Rows.Count == 0) 
                                            throw new Exception("The list item you are trying to edit has been modified by another user and can not be identified. You cannot edit this item. Review the updated drop down list contents, if you still want to change one of the entries you will be able to.");

                                        RecordConflict frm2 = new RecordConflict(); 
                                        frm2.Compare(dtTemp.Rows[0], dt.Rows[this.SelectedIndex]);
                                        frm2.ShowDialog();
                                        
                                        // allowOverride true skips the update; only OK in the
                                        // conflict dialog lets the write go ahead, and a skipped
                                        // write leaves Continue true, so the loop ends with null
                                        // returned.
                                        if(frm2.DialogResult != DialogResult.OK) allowOverride = true;
                                        frm2.Dispose();
                                        dtTemp.Dispose();
                                    }
                                    if(!allowOverride)
                                    {
                                        string strSQL;
                                        if(lc.HasIDField) strSQL = lc.GetUpdateSQL(Convert.ToString(dt.Rows[this.SelectedIndex]["ID", DataRowVersion.Original]), 
                                            frm1.txtID.Text, (string)dt.Rows[this.SelectedIndex]["Description", DataRowVersion.Original], frm1.txtDescription.Text, lc.GetAdditionalValue(frm1)); 
                                        else strSQL = lc.GetUpdateSQL("", frm1.txtID.Text, (string)dt.Rows[this.SelectedIndex]["Description", DataRowVersion.Original], frm1.txtDescription.Text, lc.GetAdditionalValue(frm1));
                                        
                                        // Old ID and Description go to GetUpdateSQL alongside the
                                        // new values so the statement can locate the row as
                                        // loaded.
                                        cMyDB.Execute(strSQL); 
                                    
                                        success = true;
                                    }
                                }
                                catch(Exception err)
                                {
                                   MessageBox.Show("This update could not be performed. " + err.Message, "Error");
                                   Continue = false; 
                                }
                            }
                            else
                            {
                                MessageBox.Show("The data you have entered cannot be accepted as it would conflict with an existing item in this list.", "Input Error");
                                Continue = false;
                            }
                        }
                        catch(Exception err)
                        {
                            // As in addNewItem, an unexpected error ends the loop without success.
                            MessageBox.Show("An error has occured : " + err.Message, "Unexpected Error");
                        }
                    }
                }
            }
            
            string results = frm1.txtDescription.Text;
            frm1.Dispose();
           
            if(success) return results;
            else return null;

        }

        /// <summary>
        /// Confirms with the user, checks LastUpdated, runs each of the config's dependent checks,
        /// asks once for a replacement item, then runs the reassignments and the delete in one
        /// OleDb transaction; returns true only after the commit.
        /// </summary>
        private bool deleteItem()
        {
            bool success = false;
            bool Continue = false;
            int total = lc.DependentsCount;
            bool overrid = false;
            object result;
            string rID = "";
            string rDes = "";

            // Here Continue true means the user cancelled, the opposite of its meaning in
            // addNewItem and updateItem.
            if( MessageBox.Show("Are you sure you want to delete the selected item from the database. NOTE, this will completely delete the item and will affect all users.", 
                "Confirm Delete", MessageBoxButtons.YesNo) == DialogResult.No)
                      Continue = true;
            

            if(!Continue)
            {
                Processing p = new Processing();     
                ArrayList SQLStatements = new ArrayList();

                try
                {

                    /* Check for an update to the record */
                    result = cMyDB.GetResult(lc.GetCheckUpdateDateSQL(Convert.ToString(this.SelectedValue),this.Text));
                    // A missing row or a changed timestamp aborts through the outer catch, so
                    // nothing is deleted.
                    if(result == null || !result.Equals(dt.Rows[this.SelectedIndex]["LastUpdated"]))
                     throw new Exception("The list item you are trying to delete has been modified by another user and will not be deleted. Review the updated drop down list contents, if you still want to delete the entry you will be able to.");

                    /* Check for dependents */
                    if(total > 0)
                    {
                        // Progress runs from 1 to total, and each step i runs dependent check i-1;
                        // with total 3, checks 0, 1 and 2 run.
                        p.progress.Minimum = 1;
                        p.progress.Maximum = total;
                        
                        p.Caption = "Checking the database for dependent values.";
                        p.Show();
                        p.Refresh();
                    
                        for(int i = p.progress.Minimum; i < p.progress.Maximum + 1; i ++)
                        {
                            p.progress.Value = i;
                            if(!cMyDB.IsEmpty(lc.GetDependentCheckSQL(i-1, Convert.ToString(this.SelectedValue), this.Text)))
                            { 
                                // The replacement is asked for only at the first dependent found
                                // and reused for all later ones.
                                if(!overrid)
                                {
                                    LookupReAssignForDeletion frm1 = new LookupReAssignForDeletion();
                                    frm1.txtExisting.Text = this.Text;
                                    // The replacement combo loads the same lookup, so it also
                                    // lists the item being deleted, which the loop below refuses.
                                    frm1.cboNewValue.LookupID = LookupID;
                                    frm1.cboNewValue.SelectedItem = null;
                                    // Repeats until a different item is chosen or the dialog is
                                    // cancelled, which sets Continue and later skips the database
                                    // work.
                                    while((this.SelectedValue.Equals(frm1.cboNewValue.SelectedValue) || frm1.cboNewValue.SelectedIndex == -1) && !Continue)
                                     if( frm1.ShowDialog() == DialogResult.Cancel) Continue = true;
                                     else if(this.SelectedValue.Equals(frm1.cboNewValue.SelectedValue))
                                    {
                                        MessageBox.Show("The replacement you have selected is being deleted. Please select a different item.", "Invalid Selection");
                                        frm1.cboNewValue.SelectedIndex = -1;
                                    }
                                    else if(frm1.cboNewValue.SelectedIndex == -1) 
                                        MessageBox.Show("You have not selected a replacement item. Either select a replacement or the deletion will be cancelled.", "Invalid Selection");
                                    else 
                                    {
                                        overrid = true; 
                                        if(lc.HasIDField) 
                                        {
                                            rID = Convert.ToString(frm1.cboNewValue.SelectedValue); 
                                            rDes = frm1.cboNewValue.Text;
                                        }
                                        else 
                                        {
                                            rID = "";
                                            rDes = frm1.cboNewValue.Text;
                                        }
                                    }
                                    frm1.Dispose();
                                }
                                 // Statements are collected even after a cancel, but they run only
                                 // when a replacement was chosen and Continue is still false.
                                 SQLStatements.Add(lc.GetDependentUpdateSQL(i-1, Convert.ToString(this.SelectedValue), this.Text, rID, rDes));  
                            }
                        }    
                    }
                    if(!Continue)
                    {   
                        p.Caption = "Updating Database";
                        p.progress.Minimum = 1;
                        // One progress step per reassignment plus one for the delete itself.
                        p.progress.Maximum = 1 + SQLStatements.Count;
                        p.progress.Value = 1;
                        
                        /* Now open a connection and a transaction */
                        System.Data.OleDb.OleDbConnection cnn = new System.Data.OleDb.OleDbConnection(cMyDB.ConnectionString());
                       
                        System.Data.OleDb.OleDbTransaction trn;
                        System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand();
                        // Opened outside the inner try, so a failure to connect goes straight to
                        // the outer catch and no rollback is tried.
                        cnn.Open();
                        trn = cnn.BeginTransaction();

                        try
                        {
                            cmd.Connection = cnn;
                            cmd.Transaction = trn;

                            if(overrid && SQLStatements.Count > 0)
                            {
                                foreach(string SQL in SQLStatements)
                                {
                                    cmd.CommandText = SQL;
                                    cmd.ExecuteNonQuery();
                                    p.progress.Value += 1;
                                }
                            }

                            cmd.CommandText = lc.GetDeleteSQL(Convert.ToString(this.SelectedValue),this.Text);
                            cmd.ExecuteNonQuery();
                          
                            // Committing only after the delete makes the reassignments and the
                            // delete succeed or fail together.
                            trn.Commit();
                            success = true;

                        }
                        catch(Exception err)
                        { 
                            trn.Rollback();
                            // Rethrown so the outer catch shows the single "could not be deleted"
                            // message.
                            throw err;
                        }
                        finally
                        {
                            trn = null;
                            cnn.Close();
                            cnn.Dispose();
                            cmd.Dispose();
                        }
                    }
                }
                catch(Exception err)
                {
                   MessageBox.Show("This item could not be deleted. " + err.Message, "Error");
                }
                finally{p.Close(); SQLStatements = null;}
            }
            return success;
        }

        /// <summary>
        /// Choosing the placeholder starts an add; if it fails or is cancelled the previous item is
        /// reselected, and any other choice is recorded in mCurrentIndex.
        /// </summary>
        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            if(this.GetItemText(this.SelectedItem) == "<new value>")
            {
                if(lc.Updateable && this.AllowUpdates && CSession.User.UserLevel >= lc.SecurityLevel
                    && !UpdateThenSelectNewItem(false)) this.SelectedIndex = FindString(mCurrentSelection);
            }
            else mCurrentIndex = this.SelectedIndex;
            base.OnSelectionChangeCommitted(e);
            
        }
        
        /// <summary>
        /// edit selects updateItem over addNewItem; on success the list is reloaded and the changed
        /// item selected by its exact displayed text.
        /// </summary>
        private bool UpdateThenSelectNewItem(bool edit)
        {
            string strDescription;
            if(edit) strDescription = updateItem(); else strDescription = addNewItem();
            if(strDescription != null)
            {
                RefreshDataSource();
                    // need to update item to match the current value, which we've just added
                if(lc.Composite != "") 
                { 
                    // Composite lists display a value different from the description, so the
                    // displayed string is fetched from the database to find the item.
                    string result = (string)cMyDB.GetResult(lc.GetCompositeValueSQL(strDescription));  
                    this.SelectedIndex = this.FindStringExact(result); 
                } 
                else 
                    this.SelectedIndex = this.FindStringExact(strDescription);    
                // The new item becomes the bound value (Mono writes no selection made in code).
                foreach(Binding b in this.DataBindings) b.WriteValue();
                return true;
            }
            else
            {
                // On failure the caller restores the selection, and with ExtraRefreshes this
                // reload is also what captures mCurrentSelection from mCurrentIndex first.
                if(ExtraRefreshes) RefreshDataSource();
                return false;
            }
        }

        /// <summary>
        /// Records the selection as the list opens, so the item chosen before the user picks the
        /// placeholder is remembered.
        /// </summary>
        protected override void OnDropDown(EventArgs e)
        {
            mCurrentIndex = this.SelectedIndex;
            base.OnDropDown (e);
        }


        /// <summary>
        /// Enables every item, then disables them by permission and by selection, so each popup
        /// starts from a clean state.
        /// </summary>
        private void mnu1_Popup_1(object sender, System.EventArgs e)
        {
            foreach(MenuItem o in mnu1.MenuItems)
            o.Enabled = true;
            mnuAdd.DefaultItem = true;
            // Without edit rights Deselect becomes the default item in place of Add.
            if(!lc.Updateable || !this.AllowUpdates || CSession.User.UserLevel < lc.SecurityLevel) 
                {mnuAdd.Enabled = false; mnuEdit.Enabled = false; mnuDelete.Enabled = false; mnuAdd.DefaultItem = false; mnuNull.DefaultItem = true;}
            // With no selection there is nothing to edit, delete or deselect.
            if(this.SelectedIndex == -1) { mnuDelete.Enabled = false; mnuEdit.Enabled = false; mnuNull.Enabled = false;}
            mnuNull.Visible = this.Nullable ;
        }

        private void mnuAdd_Click(object sender, System.EventArgs e)
        {
            // The user-level check is left to the popup, which disables this item for users below
            // lc.SecurityLevel.
            if(lc.Updateable && this.AllowUpdates && !UpdateThenSelectNewItem(false)) this.SelectedIndex = FindString(mCurrentSelection);
        }

        private void mnuDelete_Click(object sender, System.EventArgs e)
        {
            // A successful delete clears the selection and reloads, so the removed row disappears
            // from the list.
            if(lc.Updateable && this.AllowUpdates && deleteItem()) {this.SelectedIndex = -1; RefreshDataSource();}
        }

        private void mnuEdit_Click(object sender, System.EventArgs e)
        {
            if( this.SelectedIndex == -1) return;
            if(lc.Updateable && this.AllowUpdates && !UpdateThenSelectNewItem(true) ) this.SelectedIndex = FindString(mCurrentSelection);
        }

        private void mnuNull_Click(object sender, System.EventArgs e)
        {
            // ExtraRefreshes decides whether deselecting also reloads the list.
            this.SelectedIndex = -1;
            if(ExtraRefreshes) RefreshDataSource();
        }
        /// <summary>
        /// Returns true when the update-date query for the selected value and text returns rows,
        /// and false when nothing is selected.
        /// </summary>
        public bool VerifySelectedValue()
        {
            if(base.SelectedValue != null && this.Text != null )
                return !cMyDB.IsEmpty(lc.GetCheckUpdateDateSQL(Convert.ToString(base.SelectedValue), this.Text));
            else
                return false;
        }
	}
}

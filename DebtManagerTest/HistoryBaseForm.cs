/*
 * Shows and edits one case's history rows. Before SetupForm is called, a subclass supplies the
 * DataSet, table name, value column, caption, single-row query and adapter (through DA). SetupForm
 * puts the case ID into the adapter's select, and FillList loads the rows, each list item's Tag
 * holding its DataRow. Add, Change and Delete edit that DataRow; Save then sends every pending
 * change through the adapter and reloads the list. When a change or delete affects no row,
 * DA_RowUpdated re-reads that row to tell whether another user deleted it or changed it.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Windows.Forms;

namespace DebtManagerTest
{
	/// <summary>
	/// Lists one case's history rows (an As At date and a value) oldest first, and adds, changes
	/// and deletes them. A subclass only configures it: its typed DataSet and table, the value
	/// column and its caption, the query that re-reads one row by ID, and the adapter.
	/// </summary>
	public class HistoryBaseForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView lvwHistory;
		private System.Windows.Forms.ColumnHeader colAsAtDate;
		private System.Windows.Forms.ColumnHeader colValue;
		private System.Windows.Forms.Label lblAsAtDate;
		private System.Windows.Forms.DateTimePicker dtpAsAtDate;
		private System.Windows.Forms.Label lblValue;
		private System.Windows.Forms.TextBox txtValue;
		private System.Windows.Forms.Button cmdAdd;
		private System.Windows.Forms.Button cmdChange;
		private System.Windows.Forms.Button cmdDelete;
		private System.Windows.Forms.Button cmdClose;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Set by the subclass. It must hold a table named mTableName, which FillList clears and
		/// refills.
		/// </summary>
		protected System.Data.DataSet mDs;
		protected string mTableName;
		protected string mFieldCaption;
		protected string mFieldName;
		/// <summary>
		/// Run in DA_RowUpdated with one parameter, the row's original ID, so it must select that
		/// one row by ID.
		/// </summary>
		protected string mSingleRowSQL;
		/// <summary>
		/// The value is shown and read as currency unless a subclass clears this.
		/// </summary>
		protected bool currencyField = true;
		private System.Data.OleDb.OleDbDataAdapter mDa;
		/// <summary>
		/// Stamped onto each row added here, and bound into the select by SetupForm.
		/// </summary>
		private int mCaseID;

		public HistoryBaseForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// As DebtBaseForm.daMain: the adapter's commands share one connection of their own.
		/// </summary>
		protected System.Data.OleDb.OleDbDataAdapter DA
		{
			get
			{
				return mDa;
			}
			set
			{
				mDa = value;
				// Each assignment builds a new connection that the four commands share. Dispose
				// closes it separately from the adapter.
				mDa.SelectCommand.Connection = cMyDB.NewConnection();
				mDa.UpdateCommand.Connection = mDa.SelectCommand.Connection;
				mDa.InsertCommand.Connection = mDa.SelectCommand.Connection;
				mDa.DeleteCommand.Connection = mDa.SelectCommand.Connection;
				// Every row that Update sends passes through DA_RowUpdated, which is where
				// conflicts are handled.
				mDa.RowUpdated += new OleDbRowUpdatedEventHandler(DA_RowUpdated);
			}
		}

		/// <summary>
		/// Loads the case's rows; called before the dialog is shown.
		/// </summary>
		public void SetupForm(int CaseID)
		{
			mCaseID = CaseID;
			colValue.Text = mFieldCaption;
			lblValue.Text = mFieldCaption;
			if (currencyField)
				colValue.TextAlign = HorizontalAlignment.Right;
			// The adapter's select must have a parameter named CaseID, and it must be set before
			// FillList fills.
			mDa.SelectCommand.Parameters["CaseID"].Value = CaseID;
			FillList();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
					components.Dispose();
				if (mDa!=null)
				{
					// The connection came from DA's setter, so it is disposed explicitly here
					// alongside the adapter.
					mDa.SelectCommand.Connection.Dispose();
					mDa.Dispose();
				}
				if (mDs!=null)
					mDs.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lvwHistory = new System.Windows.Forms.ListView();
			this.colAsAtDate = new System.Windows.Forms.ColumnHeader();
			this.colValue = new System.Windows.Forms.ColumnHeader();
			this.lblAsAtDate = new System.Windows.Forms.Label();
			this.dtpAsAtDate = new System.Windows.Forms.DateTimePicker();
			this.lblValue = new System.Windows.Forms.Label();
			this.txtValue = new System.Windows.Forms.TextBox();
			this.cmdAdd = new System.Windows.Forms.Button();
			this.cmdChange = new System.Windows.Forms.Button();
			this.cmdDelete = new System.Windows.Forms.Button();
			this.cmdClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			//
			// lvwHistory
			//
			this.lvwHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
				| System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lvwHistory.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						 this.colAsAtDate,
																						 this.colValue});
			this.lvwHistory.FullRowSelect = true;
			this.lvwHistory.HideSelection = false;
			this.lvwHistory.Location = new System.Drawing.Point(8, 8);
			this.lvwHistory.MultiSelect = false;
			this.lvwHistory.Name = "lvwHistory";
			this.lvwHistory.Size = new System.Drawing.Size(275, 164);
			this.lvwHistory.TabIndex = 0;
			this.lvwHistory.View = System.Windows.Forms.View.Details;
			this.lvwHistory.SelectedIndexChanged += new System.EventHandler(this.lvwHistory_SelectedIndexChanged);
			//
			// colAsAtDate
			//
			this.colAsAtDate.Text = "As At";
			this.colAsAtDate.Width = 120;
			//
			// colValue
			//
			this.colValue.Width = 130;
			//
			// lblAsAtDate
			//
			this.lblAsAtDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblAsAtDate.Location = new System.Drawing.Point(8, 182);
			this.lblAsAtDate.Name = "lblAsAtDate";
			this.lblAsAtDate.Size = new System.Drawing.Size(90, 16);
			this.lblAsAtDate.TabIndex = 1;
			this.lblAsAtDate.Text = "As At";
			//
			// dtpAsAtDate
			//
			this.dtpAsAtDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.dtpAsAtDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpAsAtDate.Location = new System.Drawing.Point(104, 180);
			this.dtpAsAtDate.Name = "dtpAsAtDate";
			this.dtpAsAtDate.ShowCheckBox = true;
			this.dtpAsAtDate.Size = new System.Drawing.Size(120, 20);
			this.dtpAsAtDate.TabIndex = 2;
			//
			// lblValue
			//
			this.lblValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblValue.Location = new System.Drawing.Point(8, 208);
			this.lblValue.Name = "lblValue";
			this.lblValue.Size = new System.Drawing.Size(90, 16);
			this.lblValue.TabIndex = 3;
			//
			// txtValue
			//
			this.txtValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtValue.Location = new System.Drawing.Point(104, 206);
			this.txtValue.Name = "txtValue";
			this.txtValue.Size = new System.Drawing.Size(120, 20);
			this.txtValue.TabIndex = 4;
			this.txtValue.Text = "";
			this.txtValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			//
			// cmdAdd
			//
			this.cmdAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdAdd.Location = new System.Drawing.Point(8, 242);
			this.cmdAdd.Name = "cmdAdd";
			this.cmdAdd.Size = new System.Drawing.Size(64, 23);
			this.cmdAdd.TabIndex = 5;
			this.cmdAdd.Text = "Add";
			this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
			//
			// cmdChange
			//
			this.cmdChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdChange.Location = new System.Drawing.Point(78, 242);
			this.cmdChange.Name = "cmdChange";
			this.cmdChange.Size = new System.Drawing.Size(64, 23);
			this.cmdChange.TabIndex = 6;
			this.cmdChange.Text = "Change";
			this.cmdChange.Click += new System.EventHandler(this.cmdChange_Click);
			//
			// cmdDelete
			//
			this.cmdDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.cmdDelete.Location = new System.Drawing.Point(148, 242);
			this.cmdDelete.Name = "cmdDelete";
			this.cmdDelete.Size = new System.Drawing.Size(64, 23);
			this.cmdDelete.TabIndex = 7;
			this.cmdDelete.Text = "Delete";
			this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
			//
			// cmdClose
			//
			this.cmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdClose.Location = new System.Drawing.Point(219, 242);
			this.cmdClose.Name = "cmdClose";
			this.cmdClose.Size = new System.Drawing.Size(64, 23);
			this.cmdClose.TabIndex = 8;
			this.cmdClose.Text = "Close";
			//
			// HistoryBaseForm
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdClose;
			this.ClientSize = new System.Drawing.Size(291, 273);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lvwHistory,
																		  this.lblAsAtDate,
																		  this.dtpAsAtDate,
																		  this.lblValue,
																		  this.txtValue,
																		  this.cmdAdd,
																		  this.cmdChange,
																		  this.cmdDelete,
																		  this.cmdClose});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HistoryBaseForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "History";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Re-reads the case's rows so that new rows carry their stored IDs and stamps, and lists
		/// them in the adapter's order (by AsAtDate).
		/// </summary>
		private void FillList()
		{
			// The table is cleared first because Fill only adds or refreshes rows. Rows deleted
			// elsewhere would otherwise stay in the table.
			mDs.Tables[mTableName].Clear();
			mDa.Fill(mDs, mTableName);

			lvwHistory.BeginUpdate();
			lvwHistory.Items.Clear();
			foreach (DataRow row in mDs.Tables[mTableName].Rows)
			{
				ListViewItem item;
				// A row with no date still gets an item, with empty text, so its value can be
				// listed and selected.
				if (!row["AsAtDate"].Equals(DBNull.Value))
					item = lvwHistory.Items.Add(((DateTime)row["AsAtDate"]).ToShortDateString());
				else
					item = lvwHistory.Items.Add(string.Empty);
				// For example, 1234.5 in a currency field shows in the current culture's currency
				// format with two decimals.
				item.SubItems.Add(FormatValue(row[mFieldName]));
				// Tag keeps the row itself.
				item.Tag = row;
			}
			lvwHistory.EndUpdate();
		}

		/// <summary>
		/// A DBNull value, and any value when currencyField is false, goes through string
		/// concatenation, so DBNull shows as empty text.
		/// </summary>
		private string FormatValue(object value)
		{
			if (currencyField && !value.Equals(DBNull.Value))
				return ((decimal)value).ToString("c");
			return value + "";
		}

		/// <summary>
		/// Both a date and a value that parses (as currency, or as the column's type) are needed;
		/// otherwise the user is told and false returned.
		/// </summary>
		private bool ReadInput(out object value)
		{
			// Null marks failure. It stays null if the picker is unchecked, the text is blank, or
			// parsing throws one of the two caught exceptions.
			value = null;
			try
			{
				if (dtpAsAtDate.Checked && txtValue.Text.Trim() != "")
				{
					// The Currency style with a null provider follows the current culture, so
					// symbols and group separators typed with the number are accepted.
					if (currencyField)
						value = decimal.Parse(txtValue.Text, NumberStyles.Currency, null);
					else
						value = Convert.ChangeType(txtValue.Text, mDs.Tables[mTableName].Columns[mFieldName].DataType);
				}
			}
			catch (FormatException) {}
			catch (OverflowException) {}

			if (value == null)
			{
				MessageBox.Show("Please provide an As At date and a valid " + mFieldCaption + ".", "Invalid Data");
				return false;
			}
			return true;
		}

		private void SetValues(DataRow row, object value)
		{
			// Taking .Date drops the picker's time part, so the stored date is at midnight.
			row["AsAtDate"] = dtpAsAtDate.Value.Date;
			row[mFieldName] = value;
			row["LastUpdated"] = DateTime.Now;
			// Called by both Add and Change, so both stamp the editing user and the time. Only Add
			// sets the Created fields.
			row["LastUser"] = CSession.User.Username;
		}

		private void Save()
		{
			// A single Update sends every added, changed and deleted row in the table, and each
			// one raises RowUpdated. FillList then reloads the rows so new ones show their stored
			// values.
			mDa.Update(mDs, mTableName);
			FillList();
		}

		private void lvwHistory_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (lvwHistory.SelectedItems.Count == 0) return;
			DataRow row = (DataRow)lvwHistory.SelectedItems[0].Tag;
			// A row with no date leaves the picker's date and check box as they were.
			if (!row["AsAtDate"].Equals(DBNull.Value))
			{
				dtpAsAtDate.Value = (DateTime)row["AsAtDate"];
				dtpAsAtDate.Checked = true;
			}
			txtValue.Text = FormatValue(row[mFieldName]);
		}

		private void cmdAdd_Click(object sender, System.EventArgs e)
		{
			object value;
			if (!ReadInput(out value)) return;

			DataRow row = mDs.Tables[mTableName].NewRow();
			row["CaseID"] = mCaseID;
			row["Created"] = DateTime.Now;
			row["CreateUser"] = CSession.User.Username;
			SetValues(row, value);
			mDs.Tables[mTableName].Rows.Add(row);
			Save();
		}

		private void cmdChange_Click(object sender, System.EventArgs e)
		{
			if (lvwHistory.SelectedItems.Count == 0) return;
			object value;
			if (!ReadInput(out value)) return;

			// The DataRow in the item's Tag is edited in place. Save then sends it as an update.
			SetValues((DataRow)lvwHistory.SelectedItems[0].Tag, value);
			Save();
		}

		private void cmdDelete_Click(object sender, System.EventArgs e)
		{
			// With nothing selected, the click does nothing.
			if (lvwHistory.SelectedItems.Count == 0) return;

			((DataRow)lvwHistory.SelectedItems[0].Tag).Delete();
			Save();
		}

		/// <summary>
		/// Zero affected rows means the row was changed or deleted since it was read. It is
		/// re-read alone (mSingleRowSQL): a changed row goes to the conflict dialog, a deleted
		/// one is reported and skipped.
		/// </summary>
		private void DA_RowUpdated(object sender, OleDbRowUpdatedEventArgs e)
		{
			// Zero affected rows is how the adapter's update and delete commands report that the
			// row no longer matched.
			if (e.RecordsAffected == 0)
			{
				DataSet current = new DataSet();
				OleDbDataAdapter daSingle = new OleDbDataAdapter(mSingleRowSQL, mDa.SelectCommand.Connection);
				// The Original version is read because a row marked deleted has no Current
				// version.
				daSingle.SelectCommand.Parameters.Add(CUtil.NewParam("ID", OleDbType.Integer, e.Row["ID", DataRowVersion.Original]));
				daSingle.Fill(current, mTableName);
				daSingle.Dispose();

				if (current.Tables[0].Rows.Count == 0)
				{
					MessageBox.Show("This item has been deleted by another user, your changes could not be saved.", "Update Error");
					// SkipCurrentRow lets Update carry on with the remaining rows instead of
					// throwing a concurrency exception.
					e.Status = UpdateStatus.SkipCurrentRow;
				}
				else if (e.StatementType == StatementType.Update)
					CUtil.RowUpdatedHandler(e, current, mDa);
				else
				{
					// A deleted row has no values to compare, so it is not offered for overwriting.
					MessageBox.Show("This item has been changed by another user and was not deleted.", "Update Error");
					// The row stays marked deleted in the DataSet until Save's FillList reloads it
					// from the database.
					e.Status = UpdateStatus.SkipCurrentRow;
				}
				current.Dispose();
			}
		}
	}
}

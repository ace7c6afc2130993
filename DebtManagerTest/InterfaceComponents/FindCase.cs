/*
 * Searches cases by the text typed into a combo box and lists the matches. Pressing Enter runs an
 * OLE DB query that matches surname, property postcode or property address, fills the list view,
 * and records the text in a search history bound to the combo. Each row shows the account number
 * and holds the case ID in a second subitem. Double-clicking a row, or choosing Open from its
 * right-click popup, passes that ID to CSession.SelectCase. The single column is kept as wide as
 * the list's client area.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using UtilityLibrary.WinControls;
using Crownwood.Magic.Menus;

namespace DebtManagerTest.InterfaceComponents
{
	/// <summary>
	/// Summary description for FindCase.
	/// </summary>
	public class FindCase : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cboSearch;
		private Crownwood.Magic.Menus.MenuCommand mnuOpen;
		private ListViewEx lvwResults;
		/// <summary>
		/// Search texts, most recent first and without duplicates, used as the combo box's data
		/// source.
		/// </summary>
		private ArrayList SearchHistory;

		private PopupMenu pm;

		public FindCase()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			SearchHistory = new ArrayList();


            cboSearch.DataSource = SearchHistory;

			// Create the columns
			SetupColumns();

			// setup popup work area
			pm = new PopupMenu();
			// The popup holds only the Open command, whose UserData is set to the clicked row
			// before each showing.
			pm.MenuCommands.Add(mnuOpen);

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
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
			this.label1 = new System.Windows.Forms.Label();
			this.cboSearch = new System.Windows.Forms.ComboBox();
			this.mnuOpen = new Crownwood.Magic.Menus.MenuCommand();
			this.lvwResults = new UtilityLibrary.WinControls.ListViewEx();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(6, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(60, 18);
			this.label1.TabIndex = 1;
			this.label1.Text = "Search For";
			// 
			// cboSearch
			// 
			this.cboSearch.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.cboSearch.Location = new System.Drawing.Point(71, 5);
			this.cboSearch.Name = "cboSearch";
			this.cboSearch.Size = new System.Drawing.Size(156, 21);
			this.cboSearch.TabIndex = 3;
			this.cboSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSearch_KeyPress);
			// 
			// mnuOpen
			// 
			this.mnuOpen.Description = "Open Case";
			this.mnuOpen.Text = "&Open";
			this.mnuOpen.Click += new System.EventHandler(this.mnuOpen_Click);
			// 
			// lvwResults
			// 
			this.lvwResults.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lvwResults.FullRowSelect = true;
			this.lvwResults.HeaderImageList = null;
			this.lvwResults.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvwResults.HideSelection = false;
			this.lvwResults.Location = new System.Drawing.Point(8, 32);
			this.lvwResults.MultiSelect = false;
			this.lvwResults.Name = "lvwResults";
			this.lvwResults.Size = new System.Drawing.Size(220, 146);
			this.lvwResults.TabIndex = 4;
			this.lvwResults.View = System.Windows.Forms.View.Details;
			this.lvwResults.Resize += new System.EventHandler(this.lvwResults_Resize);
			this.lvwResults.DoubleClick += new System.EventHandler(this.lvwResults_DoubleClick_1);
			this.lvwResults.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lvwResults_MouseUp);
			// 
			// FindCase
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lvwResults,
																		  this.cboSearch,
																		  this.label1});
			this.Name = "FindCase";
			this.Size = new System.Drawing.Size(235, 186);
			this.ResumeLayout(false);

		}
		#endregion

		private void cboSearch_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Character 13 is carriage return, so only Enter starts a search.
			if (e.KeyChar == 13)
			{
				Find();

				// Searching "smith" twice adds it once, and a new text goes to index 0 so it heads
				// the drop-down.
				if (!SearchHistory.Contains(cboSearch.Text))
				{
					SearchHistory.Insert(0, cboSearch.Text);
                    // ArrayList raises no change notifications, so the binding is cleared and
                    // reassigned to make the combo show the new entry.
                    cboSearch.DataSource = null;
                    cboSearch.DataSource = SearchHistory;
                }
            }
        }

        private void lvwResults_DoubleClick(object sender, System.EventArgs e)
        {
            Point p = lvwResults.PointToClient(Control.MousePosition);

            ListViewItem item = lvwResults.GetItemAt(p.X, p.Y);
            if (item != null)
            {
                CSession.SelectCase(Convert.ToInt32(item.SubItems[1].Text));
            }
        }

        private void mnuOpen_Click(object sender, System.EventArgs e)
        {
            // MouseUp stores the row under the cursor here before showing the popup.
            ListViewItem item = (ListViewItem)mnuOpen.UserData;
            CSession.SelectCase(Convert.ToInt32(item.SubItems[1].Text));
        }

        private void SetupColumns()
        {
            ListViewEx lv = lvwResults;

            lv.Columns.Clear();

            // Create the columns
            lv.Columns.Add("Case", lv.ClientSize.Width, HorizontalAlignment.Left);
        }

        private void Find()
        {
            OleDbDataReader dr;

            // OLE DB binds the three ? placeholders by position, in the order the parameters are
            // added. Because of the outer join, a case with several matching people appears once
            // per match.
            OleDbCommand dcSearch = new OleDbCommand("SELECT AccountNumber, Cases.ID as theID " +
                                                     "FROM Cases LEFT OUTER JOIN People ON Cases.ID = People.CaseID " +
                                                     " WHERE (((People.Surname) Like ?)) " +
                                                     "or (((Cases.PropertyPostCode) Like ?)) " +
                                                     "OR (((Cases.PropertyAddress) Like ?))");

            // Wrapping in % lets LIKE match anywhere, so "AB1" becomes "%AB1%". Empty text matches
            // every non-null value.
            dcSearch.Parameters.Add(CUtil.NewParam("search1", OleDbType.VarWChar, "%" + cboSearch.Text + "%"));
            dcSearch.Parameters.Add(CUtil.NewParam("search2", OleDbType.VarWChar, "%" + cboSearch.Text + "%"));
            dcSearch.Parameters.Add(CUtil.NewParam("search3", OleDbType.VarWChar, "%" + cboSearch.Text + "%"));


            dcSearch.Connection = cMyDB.NewConnection();
            dcSearch.Connection.Open();

            try
            {
                // CloseConnection makes closing the reader close the connection as well.
                dr = dcSearch.ExecuteReader(CommandBehavior.CloseConnection);

                ListViewEx lv = lvwResults;

                // Old results are cleared first, so a search with no matches leaves the list
                // empty.
                lv.Items.Clear();

                while (dr.Read())
                {
                    // A case not yet given an account number is listed with an empty text.
                    ListViewItem li = lv.Items.Add(Convert.ToString(dr.GetValue(0)));

                    // The ID is stored as text in a subitem that has no column, so it is not
                    // displayed. It is read back with Convert.ToInt32 when a case is opened.
                    li.SubItems.Add(Convert.ToString(dr.GetInt32(1)));
                }

                dr.Close();
            }
            finally
            {
                // A search that throws still closes its connection.
                dcSearch.Connection.Close();
                dcSearch.Dispose();
            }
        }

        private void lvwResults_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The popup opens only for a right click that lands on a row.
            if (e.Button == MouseButtons.Right)
            {
                ListViewItem i = lvwResults.GetItemAt(e.X, e.Y);
                if (i != null)
                {
                    mnuOpen.UserData = i;
                    // The popup is placed in screen coordinates, so the client point is converted.
                    pm.TrackPopup(lvwResults.PointToScreen(new Point(e.X, e.Y)));
                }
            }
        }

        private void lvwResults_Resize(object sender, System.EventArgs e)
        {
            // Resize can fire before SetupColumns has added the column.
            if (lvwResults.Columns.Count > 0)
                lvwResults.Columns[0].Width = lvwResults.ClientSize.Width;
        }

        private void lvwResults_DoubleClick_1(object sender, System.EventArgs e)
        {
            // MousePosition is in screen coordinates. It is converted to client coordinates to
            // find the row under the cursor.
            Point p = lvwResults.PointToClient(Control.MousePosition);

            ListViewItem item = lvwResults.GetItemAt(p.X, p.Y);
            if (item != null)
            {
                CSession.SelectCase(Convert.ToInt32(item.SubItems[1].Text));
            }
        }
    }
}

/*
 * Shows cases in a WinForms tree under eight index nodes filled from database queries, and keeps
 * the tree's selection in step with the session's selected case. FillDefaultDebtTree builds the
 * root and index nodes, keeps them in the IndexNodes hashtable under two-letter keys, and runs one
 * query per key through FillIndexNode. Selecting a case node reports it to CSession.SelectCase
 * unless mSupressEvents is set. Incoming CSession.CaseSelected events come back through ShowCase,
 * which sets that flag so the selection is not reported back. Right-click shows a shared popup
 * menu, and left-drag drops case IDs onto the Favourites or Archived Cases nodes. Archive, delete,
 * reactivate and new-case requests are raised as events for the host to handle.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using UtilityLibrary.WinControls;
using System.Data;
using System.Data.OleDb;

namespace DebtManagerTest.InterfaceComponents
{
	public class CaseTreeViewEx : TreeViewEx
	{
		private Crownwood.Magic.Menus.MenuCommand mnuAddFav;
		private Crownwood.Magic.Menus.MenuCommand mnuDelFav;
		private Crownwood.Magic.Menus.MenuCommand mnuDiarise;
		private Crownwood.Magic.Menus.MenuCommand mnuArchive;
		private Crownwood.Magic.Menus.MenuCommand mnuNewCase;
		private Crownwood.Magic.Menus.MenuCommand mnuDelete;
		private Crownwood.Magic.Menus.MenuCommand mnuReactivate;
		private Crownwood.Magic.Menus.MenuCommand mnuRefresh;
		private Crownwood.Magic.Menus.PopupMenu pm;
		/// <summary>
		/// Set to the case node under a left mouse-down just before dragging begins, and cleared
		/// when a drag leaves the control.
		/// </summary>
		private CaseTreeNode DragCaseNode = null;
		/// <summary>
		/// While true, OnAfterSelect does not pass the selected case to CSession.SelectCase;
		/// ShowCase and ClearAll set it around selection changes they cause themselves.
		/// </summary>
		private bool mSupressEvents = false;
		private System.Windows.Forms.ImageList TreeImages;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Null until FillDefaultDebtTree first runs, so FindNode, ShowCase and the drag handlers
		/// index into it only after that call.
		/// </summary>
		private System.Collections.Hashtable IndexNodes;
		/// <summary>
		/// Enabled only while DoDragDrop runs in OnMouseDown; each 333 ms tick scrolls the tree
		/// when the cursor is near its top or bottom edge.
		/// </summary>
		private System.Windows.Forms.Timer scrollTimer;

		public CaseTreeViewEx()
		{
			InitializeComponent();

			this.ImageList = TreeImages;
			// One popup menu serves every right-click; OnMouseUp decides which commands are
			// visible before each showing.
			pm = new Crownwood.Magic.Menus.PopupMenu();
			pm.MenuCommands.Add(mnuArchive);
			pm.MenuCommands.Add(mnuAddFav);
			pm.MenuCommands.Add(mnuDelete);
			pm.MenuCommands.Add(mnuDiarise);
			pm.MenuCommands.Add(mnuNewCase);
			pm.MenuCommands.Add(mnuReactivate);
			pm.MenuCommands.Add(mnuRefresh);
			pm.MenuCommands.Add(mnuDelFav);

			SetStyle(ControlStyles.DoubleBuffer, true);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
				// Detaches from CSession.CaseSelected so the session stops calling back into a
				// disposed control.
				CSession.CaseSelected -= new CaseEventHandler(CaseSelected_EventHandler);
				if (IndexNodes != null)
				{
					foreach (IndexNode node in IndexNodes.Values)
					{
						ClearAll(node.Nodes);
						node.CleanUp();
					}
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CaseTreeViewEx));
			this.TreeImages = new System.Windows.Forms.ImageList(this.components);
			this.scrollTimer = new System.Windows.Forms.Timer(this.components);
			this.mnuAddFav = new Crownwood.Magic.Menus.MenuCommand();
			this.mnuDelFav = new Crownwood.Magic.Menus.MenuCommand();
			this.mnuDiarise = new Crownwood.Magic.Menus.MenuCommand();
			this.mnuArchive = new Crownwood.Magic.Menus.MenuCommand();
			this.mnuNewCase = new Crownwood.Magic.Menus.MenuCommand();
			this.mnuDelete = new Crownwood.Magic.Menus.MenuCommand();
			this.mnuReactivate = new Crownwood.Magic.Menus.MenuCommand();
			this.mnuRefresh = new Crownwood.Magic.Menus.MenuCommand();
			// 
			// TreeImages
			// 
			this.TreeImages.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.TreeImages.ImageSize = new System.Drawing.Size(16, 16);
			this.TreeImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("TreeImages.ImageStream")));
			this.TreeImages.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// scrollTimer
			// 
			this.scrollTimer.Interval = 333;
			this.scrollTimer.Tick += new System.EventHandler(this.scrollTimer_Tick);
			// 
			// mnuAddFav
			// 
			this.mnuAddFav.Description = "Add to favourites";
			this.mnuAddFav.Text = "&Add to favourites";
			this.mnuAddFav.Click += new System.EventHandler(this.mnuAddFav_Click);
			// 
			// mnuDelFav
			// 
			this.mnuDelFav.Description = "Remove from favourites";
			this.mnuDelFav.Text = "&Remove from favourites";
			this.mnuDelFav.Click += new System.EventHandler(this.mnuDelFav_Click);
			// 
			// mnuDiarise
			// 
			this.mnuDiarise.Description = "Diarise this case";
			this.mnuDiarise.Text = "&Diarise";
			this.mnuDiarise.Click += new System.EventHandler(this.mnuDiarise_Click);
			// 
			// mnuArchive
			// 
			this.mnuArchive.Description = "Archive this case";
			this.mnuArchive.Text = "A&rchive Case";
			this.mnuArchive.Click += new System.EventHandler(this.mnuArchive_Click);
			// 
			// mnuNewCase
			// 
			this.mnuNewCase.Description = "New case";
			this.mnuNewCase.Text = "&New Case";
			this.mnuNewCase.Click += new System.EventHandler(this.mnuNewCase_Click);
			// 
			// mnuDelete
			// 
			this.mnuDelete.Description = "Delete this case";
			this.mnuDelete.Text = "&Delete Case";
			this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_Click);
			// 
			// mnuReactivate
			// 
			this.mnuReactivate.Description = "Reactivate this case";
			this.mnuReactivate.Text = "&Re-activate Case";
			this.mnuReactivate.Click += new System.EventHandler(this.mnuReactivate_Click);
			// 
			// mnuRefresh
			// 
			this.mnuRefresh.Description = "Refresh this list";
			this.mnuRefresh.Text = "&Refresh";
			this.mnuRefresh.Click += new System.EventHandler(this.mnuRefresh_Click);
		}

		public void FillDefaultDebtTree()
		{
			BeginUpdate();
			// On a repeat call the old index nodes are cleaned up and every node is cleared before
			// the table is refilled, so a refresh rebuilds the whole tree.
			if (IndexNodes == null)
				IndexNodes = new System.Collections.Hashtable();
			else
			{
				foreach (DictionaryEntry entry in IndexNodes)
					((IndexNode)entry.Value).CleanUp();
				ClearAll(Nodes);
				IndexNodes.Clear();
			}

			TreeNode root = new TreeNode("Arrears Manager Index", 0, 0);

			//Create and Add Root Tree Index Nodes
			IndexNodes.Add("AC", root.Nodes[root.Nodes.Add(new IndexNode("Account Number", 7, 8))]);
			IndexNodes.Add("AD", root.Nodes[root.Nodes.Add(new CRReverseIndexNode("Address", 7, 8))]);
			IndexNodes.Add("CN", root.Nodes[root.Nodes.Add(new SimpleIndexNode("Customer Name", 7, 8))]);
			IndexNodes.Add("DG", root.Nodes[root.Nodes.Add(new SimpleIndexNode("Degree", 7, 8))]);
			IndexNodes.Add("PD", root.Nodes[root.Nodes.Add(new DateIndexNode("Possession Date", 7, 8))]);
			IndexNodes.Add("PC", root.Nodes[root.Nodes.Add(new SpaceIndexNode("Post Code", 7, 8))]);
			IndexNodes.Add("AR", root.Nodes[root.Nodes.Add(new IndexNode("Archived Cases", 11, 12))]);
			IndexNodes.Add("FV", root.Nodes[root.Nodes.Add(new IndexNode("Favourites", 13, 14))]);

			root.Expand();

			string sql = null;
			string Ind = null;

			// The switch maps each position to a key and query, so the order of the hashtable does
			// not matter; a new index added above also needs its own case here, or the previous
			// key and query are reused.
			for (int i = 0; i < IndexNodes.Count; i++)
			{
				switch (i)
				{
					case 0:
						Ind = "AC";
						sql = @"Select AccountNumber, ID from Cases Where Archived = false order by AccountNumber";
						break;
					case 1:
						Ind = "AD";
						sql = @"Select AccountNumber, PropertyAddress, ID From Cases Where Archived = false";
						break;
					case 2:
						Ind = "CN";
						// Column 0 becomes the node text (for example "Mr J: A123"), column 1 the
						// surname used as the key, and column 2 the case ID.
						sql = @"Select Title & ' ' & Initials & ': ' & AccountNumber, Surname, cases.ID From Cases Left Join People on Cases.ID = People.CaseID Where Archived = false order by Surname, Initials";
						break;
					case 3:
						Ind = "DG";
						sql = @"Select AccountNumber, Degree, ID from Cases Where Archived = false order by Degree";
						break;
					case 4:
						Ind = "PD";
						sql = @"Select AccountNumber, PossessionDate, ID from Cases Where Archived = false Order By PossessionDate";
						break;
					case 5:
						Ind = "PC";
						sql = @"Select AccountNumber, PropertyPostCode, ID from Cases Where Archived = false Order By PropertyPostCode";
						break;
					case 6:
						Ind = "AR";
						sql = @"Select AccountNumber, ID From Cases Where Archived = true Order By AccountNumber";
						break;
					case 7:
						Ind = "FV";
						// Same query as in FillFavouritesNode; the two must be kept alike.
						sql = @"Select AccountNumber, cases.ID From Cases, userfavourites Where Archived = false and CaseID = Cases.ID And UserID = " + CSession.User.UserID.ToString() + " order By AccountNumber";
						break;

				}
				using (DataTable dt = cMyDB.GetDataTable(sql))
					FillIndexNode((IndexNode)IndexNodes[Ind], dt);
			}

			// The root is attached only after all index nodes are filled, still inside
			// BeginUpdate, so the tree is drawn once.
			Nodes.Add(root);

			EndUpdate();

			// Removing before adding leaves a single subscription however often the tree is
			// refreshed.
			CSession.CaseSelected -= new CaseEventHandler(CaseSelected_EventHandler);
			CSession.CaseSelected += new CaseEventHandler(CaseSelected_EventHandler);
		}

		private void CaseSelected_EventHandler(object sender, CaseEventArgs e)
		{
			// Skips reselection when the selected node already shows the case; passing true stops
			// OnAfterSelect from reporting the selection back to the session.
			if (SelectedNode is CaseTreeNode)
			{
				if (((CaseTreeNode)SelectedNode).CaseID != e.CaseID)
					ShowCase(e.CaseID, true);
			}
			else//A non CaseNode is selected
				ShowCase(e.CaseID, true);
		}

		#region Favourites

		/// <summary>
		/// Rebuilds only the Favourites node after a favourite is added or removed; the other
		/// indexes stay as loaded.
		/// </summary>
		private void RefreshFavouritesNode()
		{
			ClearAll(((IndexNode)IndexNodes["FV"]).Nodes);
			FillFavouritesNode();
		}
		private void FillFavouritesNode()
		{
			string Flag = "FV";
			string Sql = @"Select AccountNumber, cases.ID From Cases, userfavourites Where Archived = false and CaseID = Cases.ID And UserID = " + CSession.User.UserID.ToString() + " order By AccountNumber";
			using (DataTable dt = cMyDB.GetDataTable(Sql))
				FillIndexNode((IndexNode)IndexNodes[Flag], dt);
		}

		#endregion

		/// <summary>
		/// Two-column tables use column 0 as both text and key and column 1 as the ID; three-column
		/// tables use column 0 as text, column 1 as key and column 2 as the ID. For example, the
		/// row ("A123", "1 High St", 5) gives text "A123", key "1 High St" and ID 5, and a null
		/// account number gives the text "A/C Not Specified 5". The ID column must hold Int32
		/// values for the cast to succeed, and tables with any other column count add no nodes but
		/// are still marked as loaded.
		/// </summary>
		private void FillIndexNode(IndexNode catNode, DataTable dt)
		{
			switch (dt.Columns.Count)
			{
				case 2:
					foreach (DataRow dr in dt.Rows)
						if (dr[0].Equals(System.DBNull.Value))
							catNode.AddNode("A/C Not Specified " + dr[1].ToString(), dr[0], (int)dr[1]);
						else
							catNode.AddNode(dr[0].ToString(), dr[0], (int)dr[1]);
					break;
				case 3:
					foreach (DataRow dr in dt.Rows)
						if (dr[0].Equals(System.DBNull.Value))
							catNode.AddNode("A/C Not Specified " + dr[2].ToString(), dr[1], (int)dr[2]);
						else
							catNode.AddNode(dr[0].ToString(), dr[1], (int)dr[2]);
					break;
			}
			catNode.LastDataLoad = DateTime.Now;
			catNode.hasData = true;
		}

		public void AddFavourite(int CaseID)
		{
			OleDbCommand Comm = new OleDbCommand("Select ID From Cases Where ID = ?");
			OleDbParameter CaseIDParam = new OleDbParameter("id", OleDbType.Integer);
			CaseIDParam.Value = CaseID;
			Comm.Parameters.Add(CaseIDParam);
			//Check that this CaseID actually exists.
			if (!cMyDB.IsEmpty(Comm))
			{
				// OleDb binds "?" placeholders by position, so the parameters are added again in
				// the order CaseID, UserID, DateAdded to match the insert.
				Comm.Parameters.Clear();
				Comm.CommandText = "Insert Into UserFavourites (CaseID, UserID, DateAdded) Values (?, ?, ?)";
				OleDbParameter UserIDParam = new OleDbParameter("user", OleDbType.Integer);
				UserIDParam.Value = CSession.User.UserID;
				OleDbParameter DateAdded = new OleDbParameter("dateAdded", OleDbType.Date);
				DateAdded.Value = DateTime.Now;
				Comm.Parameters.Add(CaseIDParam);
				Comm.Parameters.Add(UserIDParam);
				Comm.Parameters.Add(DateAdded);
				cMyDB.Execute(Comm);
			}
			Comm.Dispose();
			// The Favourites node is refreshed whether or not a row was inserted.
			RefreshFavouritesNode();
		}

		public void DeleteFavourite(int CaseID)
		{
			OleDbCommand Comm = new OleDbCommand("Select ID From UserFavourites Where CaseID = ? And UserID = ?");
			OleDbParameter CaseIDParam = new OleDbParameter("caseid", OleDbType.Integer);
			CaseIDParam.Value = CaseID;
			OleDbParameter UserIDParam = new OleDbParameter("userid", OleDbType.Integer);
			UserIDParam.Value = CSession.User.UserID;
			Comm.Parameters.Add(CaseIDParam);
			Comm.Parameters.Add(UserIDParam);

			if (!cMyDB.IsEmpty(Comm))
			{
				// The delete has the same CaseID and UserID placeholders in the same order as the
				// select, so the bound parameters are reused unchanged.
				Comm.CommandText = "Delete From UserFavourites Where CaseID = ? And UserID = ?";
				cMyDB.Execute(Comm);
			}
			Comm.Dispose();
			RefreshFavouritesNode();
		}

		private void ClearAll(TreeNodeCollection nc)
		{
			// Clears child collections depth-first before clearing this level. Mono selects the
			// next node as the selected one is removed; that is no user's choice of case.
			bool supress = mSupressEvents;
			mSupressEvents = true;
			foreach (TreeNode tn in nc)
				if (tn.Nodes.Count > 0)
					ClearAll(tn.Nodes);
			nc.Clear();
			// Restores the caller's value instead of false, so recursive calls and callers that
			// already had suppression on keep it.
			mSupressEvents = supress;
		}

		public void ShowCase(int CaseID)
		{
			ShowCase(CaseID, false);
		}
		/// <summary>
		/// Looks in the account-number index first and then in Archived Cases, because every other
		/// index query skips archived cases; if neither holds the ID, SelectedNode ends up null.
		/// The flag is reset to false afterwards, whatever its earlier value was.
		/// </summary>
		private void ShowCase(int CaseID, bool SupressEvents)
		{
			mSupressEvents = SupressEvents;

			this.SelectedNode = FindNode("AC", CaseID);

			if (this.SelectedNode != null)
				this.SelectedNode.EnsureVisible();
			else
			{
				this.SelectedNode = FindNode("AR", CaseID);
				if (this.SelectedNode != null)
					this.SelectedNode.EnsureVisible();
			}

			mSupressEvents = false;
		}

		public TreeNode FindNode(string LookIn, int CaseID)
		{
			// Throws if LookIn is not one of the keys added in FillDefaultDebtTree, or if the tree
			// has not been filled yet.
			return ((IndexNode)IndexNodes[LookIn]).Indexer.GetNode(CaseID);
		}

		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			base.OnAfterSelect(e);

			// HideSelection is off only for case nodes, so their highlight stays visible when the
			// tree loses focus, while index nodes lose theirs.
			if (SelectedNode is CaseTreeNode)
			{
				if (!mSupressEvents)
					CSession.SelectCase(((CaseTreeNode)SelectedNode).CaseID);
				BeginUpdate();
				HideSelection = false;
				EndUpdate();
			}
			else
			{
				BeginUpdate();
				HideSelection = true;
				EndUpdate();
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left
				&& GetNodeAt(e.X, e.Y) != null
				&& GetNodeAt(e.X, e.Y) is CaseTreeNode)
			{
				DragCaseNode = (CaseTreeNode)GetNodeAt(e.X, e.Y);
				scrollTimer.Enabled = true;
				// DoDragDrop returns only when the drag ends, so the scroll timer runs for the
				// whole drag and is turned off afterwards.
				DragDropEffects err = base.DoDragDrop(DragCaseNode.CaseID.ToString(), DragDropEffects.Copy | DragDropEffects.Move);
				// A press released without a drop also ends with None, so the clicked node is
				// selected and focused here.
				if (err == DragDropEffects.None)
				{
					SelectedNode = GetNodeAt(e.X, e.Y);
					if (!this.Focused) this.Focus();
				}
				scrollTimer.Enabled = false;
			}
			base.OnMouseDown (e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				if (GetNodeAt(e.X, e.Y) != null)
				{
					if (GetNodeAt(e.X, e.Y) is CaseTreeNode)
					{
						CaseTreeNode Node = (CaseTreeNode)GetNodeAt(e.X, e.Y);

						if (CSession.ArchiveCases)
						{
							// Menu choices depend on the parent's text, so they must match the
							// labels given to the index nodes in FillDefaultDebtTree.
							if (Node.Parent.Text == "Archived Cases")
							{
								mnuArchive.Visible = false;
								mnuReactivate.Visible = true;
								//Cache this for later
								mnuReactivate.UserData = Node.CaseID;
							}
							else
							{
								mnuReactivate.Visible = false;
								mnuArchive.Visible = true;
								//Cache this for later
								mnuArchive.UserData = Node.CaseID;
							}
						}
						else
						{
							mnuReactivate.Visible = false;
							mnuArchive.Visible = false;
						}

						if (CSession.DeleteCases)
						{
							mnuDelete.Visible = true;
							//Cache this for later
							mnuDelete.UserData = Node.CaseID;
						}
						else
							mnuDelete.Visible = false;

						if (CSession.AddCases)
							mnuNewCase.Visible = true;
						else
							mnuNewCase.Visible = false;

						if (Node.Parent.Text == "Favourites")
						{
							mnuAddFav.Visible = false;

							mnuDelFav.Visible = true;
							//Cache this for later
							mnuDelFav.UserData = Node.CaseID;

							mnuDiarise.Visible = true;
							//Cache this for later
							mnuDiarise.UserData = Node.CaseID;
						}
						else
						{
							mnuAddFav.Visible = true;
							//Cache this for later
							mnuAddFav.UserData = Node.CaseID;

							mnuDelFav.Visible = false;

							mnuDiarise.Visible = true;
							//Cache this for later
							mnuDiarise.UserData = Node.CaseID;

						}
					}
					else
					{
						if (CSession.AddCases)
							mnuNewCase.Visible = true;
						else
							mnuNewCase.Visible = false;

						mnuRefresh.Visible = true;

						mnuAddFav.Visible = false;
						mnuDelFav.Visible = false;
						mnuDiarise.Visible = false;
						mnuDelete.Visible = false;
						mnuArchive.Visible = false;
						mnuReactivate.Visible = false;
					}
				}
				else
				{
					if (CSession.AddCases)
						mnuNewCase.Visible = true;
					else
						mnuNewCase.Visible = false;

					mnuRefresh.Visible = true;

					mnuAddFav.Visible = false;
					mnuDelFav.Visible = false;
					mnuDiarise.Visible = false;
					mnuDelete.Visible = false;
					mnuArchive.Visible = false;
					mnuReactivate.Visible = false;
				}

				//Show Menu
				pm.TrackPopup(PointToScreen(new Point(e.X, e.Y)));
			}
			base.OnMouseUp (e);
		}

		protected override void OnDragDrop(DragEventArgs drgevent)
		{
			try
			{
				// Only a drop onto the Favourites or Archived Cases index node itself counts;
				// dropping on one of their children does nothing. Conversion or database errors
				// are swallowed.
				if (IndexNodes["FV"] == GetNodeAt(base.PointToClient(new Point(drgevent.X, drgevent.Y))))
					AddFavourite(System.Convert.ToInt32(drgevent.Data.GetData(DataFormats.Text)));
				else if (IndexNodes["AR"] == GetNodeAt(base.PointToClient(new Point(drgevent.X, drgevent.Y)))
					&& CSession.ArchiveCases
					&& ArchiveCase != null)
					ArchiveCase(this, new CaseEventArgs(System.Convert.ToInt32(drgevent.Data.GetData(DataFormats.Text))));
			}
			catch (Exception)
			{
			}
		}

		protected override void OnDragLeave(EventArgs e)
		{
			DragCaseNode = null;
			base.OnDragLeave (e);
		}

		protected override void OnDragOver(DragEventArgs drgevent)
		{
			if (IndexNodes["FV"] == GetNodeAt(base.PointToClient(new Point(drgevent.X, drgevent.Y))))
				drgevent.Effect = DragDropEffects.Copy;
			else if (IndexNodes["AR"] == GetNodeAt(base.PointToClient(new Point(drgevent.X, drgevent.Y))))
			{
				// Over Archived Cases without archive rights, the effect is left as it was.
				if (CSession.ArchiveCases)
					drgevent.Effect = DragDropEffects.Move;
			}
			else
				drgevent.Effect = DragDropEffects.None;
			
			base.OnDragOver (drgevent);
		}

		private void scrollTimer_Tick (object sender, EventArgs e)
		{
			int Y = (PointToClient(Control.MousePosition)).Y;

			// The bottom 25-pixel band scrolls down and the top 25-pixel band scrolls up;
			// elsewhere a tick does nothing.
			if (Y > (Height - 25)
				&& Y < (Height))
			{
				CUtil.ScrollDown(Handle);
			}
			else if (Y > 0
				&& Y < 25)
			{
				CUtil.ScrollUp(Handle);
			}
		}

		private void mnuAddFav_Click(object sender, System.EventArgs e)
		{
			try
			{
				// UserData holds the case ID stored by OnMouseUp; any error while adding is
				// swallowed.
				AddFavourite((int)mnuAddFav.UserData);
			}
			catch (Exception)
			{
			}
		}
		private void mnuDelFav_Click(object sender, System.EventArgs e)
		{
			DeleteFavourite((int)mnuDelFav.UserData);
		}
		private void mnuDiarise_Click(object sender, System.EventArgs e)
		{
			CDiary.Diarise((int)mnuDiarise.UserData);
		}
		private void mnuArchive_Click(object sender, System.EventArgs e)
		{
			if (ArchiveCase != null)
				ArchiveCase(this, new CaseEventArgs((int)mnuArchive.UserData));
		}
		private void mnuDelete_Click(object sender, System.EventArgs e)
		{
			if (DeleteCase != null)
				DeleteCase(this, new CaseEventArgs((int)mnuDelete.UserData));
		}
		private void mnuReactivate_Click(object sender, System.EventArgs e)
		{
			if (ReactivateCase != null)
				ReactivateCase(this, new CaseEventArgs((int)mnuReactivate.UserData));
		}
		private void mnuRefresh_Click(object sender, System.EventArgs e)
		{
			// A refresh rebuilds every index, not only the node that was clicked.
			FillDefaultDebtTree();
		}
		private void mnuNewCase_Click(object sender, System.EventArgs e)
		{
			// Sends case ID 0, since a new case has no ID yet.
			if (NewCase != null)
				NewCase(this, new CaseEventArgs(0));
		}

		/// <summary>
		/// Raised from the context menu, or for archiving also by a drop on Archived Cases; the
		/// tree itself changes no case and leaves that to subscribers.
		/// </summary>
		public event CaseEventHandler DeleteCase;
		public event CaseEventHandler ArchiveCase;
		public event CaseEventHandler ReactivateCase;
		public event CaseEventHandler NewCase;

	}
}

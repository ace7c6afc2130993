/*
 * A Windows Forms list view that shows diary rows from a dataset, in one of two column layouts
 * chosen by PendingEntriesOnly. GetData loads the rows on its first call and subscribes to diary
 * and case-change events, and each event then calls GetData again to refresh the dataset and
 * rebuild the items. Each item carries the row ID in its Tag and two extra subitems beyond the
 * visible columns, for the completed flag and the case ID. A right-click reads these to decide
 * which popup menu commands appear and stores the ID in each command, which its click handler then
 * passes on. Dragged string data that parses to a positive integer is treated as a case for a new
 * diary entry.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Crownwood.Magic.Controls;
using Crownwood.Magic.Menus;
namespace DebtManagerTest.InterfaceComponents
{
	public class DiaryListView : UtilityLibrary.WinControls.ListViewEx
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList images;
		/// <summary>
		/// Null until the first GetData. After that it is refreshed in place, and because it is no
		/// longer null, the event subscriptions in GetData are not repeated.
		/// </summary>
		private dsDiary data;
		private Crownwood.Magic.Menus.MenuCommand mnuAdd;
		private Crownwood.Magic.Menus.MenuCommand mnuDelete;
		private Crownwood.Magic.Menus.MenuCommand mnuEdit;
		private Crownwood.Magic.Menus.MenuCommand mnuComplete;
		private Crownwood.Magic.Menus.MenuCommand mnuJournal;
		private Crownwood.Magic.Menus.PopupMenu pm;
		private Crownwood.Magic.Menus.MenuCommand mnuCompleteNow;
		private Crownwood.Magic.Menus.MenuCommand mnuReOpen;
		private Crownwood.Magic.Menus.MenuCommand mnuGotoCase;
		private bool mPending = false;
		int minWidth0 = 104;
		int minWidth1 = 80;
		int minWidth2 = 63;
		/// <summary>
		/// Lets GetData size and sort the columns only once, so later refreshes keep the current
		/// widths.
		/// </summary>
		bool mFirstDataLoad = true;
		public DiaryListView()
		{
			InitializeComponent();
			base.SmallImageList = images;
			this.View = View.Details;
			base.HideSelection = true;
			SetupColumns();
			// The order of the commands added here is the order they appear in the popup menu.
			pm = new PopupMenu();
			pm.MenuCommands.Add(mnuEdit);
			pm.MenuCommands.Add(mnuComplete);
			pm.MenuCommands.Add(mnuCompleteNow);
			pm.MenuCommands.Add(mnuReOpen);
			pm.MenuCommands.Add(mnuDelete);
			pm.MenuCommands.Add(mnuGotoCase);
			pm.MenuCommands.Add(mnuAdd);
			pm.MenuCommands.Add(mnuJournal);
		}

		/// <summary>
		/// The setter rebuilds the columns but does not reload the rows. Set it before the first
		/// GetData, because that call decides which events get subscribed.
		/// </summary>
		public bool PendingEntriesOnly
		{
			get { return mPending;}
			set 
			{
				mPending = value;
				SetupColumns();
			}
		}

		/// <summary>
		/// Width -2 sizes each column to its header text. Rows add two further subitems with no
		/// column (Completed and CaseID), which OnMouseUp reads at indexes 3 and 4.
		/// </summary>
		void SetupColumns()
		{
			Columns.Clear();
			if(PendingEntriesOnly)
			{
				Columns.Add("Diary Date",-2,HorizontalAlignment.Left);
				Columns.Add("Case",-2,HorizontalAlignment.Left);
				Columns.Add("Action",-2,HorizontalAlignment.Left);
			}
			else
			{
				Columns.Add("Date Due/Actioned",-2,HorizontalAlignment.Left);
				Columns.Add("Action",-2,HorizontalAlignment.Left);
				Columns.Add("Description",-2,HorizontalAlignment.Left);
			}
			if(PendingEntriesOnly)
			{
				minWidth0 = 94;
				minWidth1 = 63;
			}
		} 

		/// <summary>
		/// Sorts the first column as dates, then splits the client width into equal thirds in
		/// either branch. For example, a width of 300 gives columns of 100, 100 and 100.
		/// </summary>
		void UpdateColumnWidths()
		{
			SetColumnSortFormat(0,UtilityLibrary.WinControls.SortedListViewFormatType.DateTimeCorrect);
			this.Sort();
			if (this.Items.Count > 0)
			{
				Columns[0].Width = ClientSize.Width / 3;
				Columns[1].Width = ClientSize.Width / 3;
				Columns[2].Width = ClientSize.Width / 3;
			}
			else
			{
				Columns[0].Width = ClientSize.Width / 3;
				Columns[1].Width = ClientSize.Width / 3;
				Columns[2].Width = ClientSize.Width / 3;
			}
		}

		/// <summary>
		/// BeginUpdate and EndUpdate hold off repainting while the items are cleared and rebuilt,
		/// one item per diary row.
		/// </summary>
		public void GetData()
		{
			BeginUpdate();
			if(data!=null)
			{
				if(data.Diary.Rows.Count > 0)
					CDiary.RefreshData(data,PendingEntriesOnly);
				else
					CDiary.RefreshData(data,PendingEntriesOnly);
				Items.Clear();
			}
			else
			{
				data = CDiary.GetDiaryContents(PendingEntriesOnly);
				// This runs only when data was null, so the handlers are attached once and a
				// refresh does not fire them several times.
				CDiary.DiaryUpdated += new EventHandler(DiaryUpdated);
				if(!PendingEntriesOnly)
					CSession.CaseSelected += new CaseEventHandler(CaseChanged);
			}
			ListViewItem item;
			foreach(System.Data.DataRow row in data.Diary.Rows)
			{
				// The pending layout always shows ActionDate. The full layout shows DateActioned
				// when it is set and otherwise ActionDate.
				if(PendingEntriesOnly)
					item = Items.Add(((DateTime)row["ActionDate"]).ToShortDateString());
				else
					if(!row["DateActioned"].Equals(System.DBNull.Value))
						item = Items.Add(((DateTime)row["DateActioned"]).ToShortDateString());
					else
						item = Items.Add(((DateTime)row["ActionDate"]).ToShortDateString());
				// Completed entries are drawn in a dimmed colour, and each subitem below copies
				// the item's ForeColor to match.
				if (row["Completed"].Equals(true))
					item.ForeColor = SystemColors.ControlDark;
				// OnMouseUp and mnuEdit_Click unbox this as int, so the ID column must hold an
				// int.
				item.Tag = row["ID"];
				if (row["PicType"] != System.DBNull.Value)
					item.ImageIndex = System.Convert.ToInt32(row["PicType"]);
				else
					item.ImageIndex = 1;
				if(PendingEntriesOnly)
				{	
					// A row with no CaseID gets a blank case cell. A row with a case but no
					// caption shows the fallback text followed by the case ID.
					if(row["CaseID"].Equals(System.DBNull.Value))
						item.SubItems.Add("").ForeColor = item.ForeColor;
					else if(row["CaseCaption"].Equals(System.DBNull.Value))
						item.SubItems.Add("A/C Not Specified " + row["CaseID"].ToString()).ForeColor = item.ForeColor;
					else
						item.SubItems.Add(row["CaseCaption"].ToString()).ForeColor = item.ForeColor;
					item.SubItems.Add((string)CUtil.nz(row["ActionTypeCaption"],"")).ForeColor = item.ForeColor;
				}		
				else
				{	
					item.SubItems.Add((string)CUtil.nz(row["ActionTypeCaption"],"")).ForeColor = item.ForeColor;
					item.SubItems.Add((string)CUtil.nz(row["Description"],"")).ForeColor = item.ForeColor;
				}
				// These hidden subitems hold "True" or "False" at index 3 and the case ID at index
				// 4. A DBNull case ID turns into an empty string here, and OnMouseUp tests for
				// that empty string.
				item.SubItems.Add(row["Completed"].ToString()).ForeColor = item.ForeColor;
				item.SubItems.Add(row["CaseID"].ToString()).ForeColor = item.ForeColor;
			}
			if(mFirstDataLoad)
			{
				UpdateColumnWidths();
				mFirstDataLoad = false;
			}
			EndUpdate();
		}

		void DiaryUpdated(object sender, EventArgs e)
		{
			GetData();
		}

		void CaseChanged(object sender,CaseEventArgs e)
		{
			GetData();
		}

		/// <summary>
		/// Removing a new delegate instance still detaches the handler, because removal matches on
		/// target and method.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				if (data != null)
				{
					data.Dispose();
				}
				CDiary.DiaryUpdated -= new EventHandler(DiaryUpdated);
				CSession.CaseSelected -= new CaseEventHandler(CaseChanged);
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DiaryListView));
			this.images = new System.Windows.Forms.ImageList(this.components);
			this.mnuAdd = new Crownwood.Magic.Menus.MenuCommand();
			this.mnuDelete = new Crownwood.Magic.Menus.MenuCommand();
			this.mnuEdit = new Crownwood.Magic.Menus.MenuCommand();
			this.mnuComplete = new Crownwood.Magic.Menus.MenuCommand();
			this.mnuJournal = new Crownwood.Magic.Menus.MenuCommand();
			this.mnuCompleteNow = new Crownwood.Magic.Menus.MenuCommand();
			this.mnuReOpen = new Crownwood.Magic.Menus.MenuCommand();
			this.mnuGotoCase = new Crownwood.Magic.Menus.MenuCommand();
			// 
			// images
			// 
			this.images.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.images.ImageSize = new System.Drawing.Size(16, 16);
			this.images.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("images.ImageStream")));
			this.images.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// mnuAdd
			// 
			this.mnuAdd.Description = "Add Diary Entry";
			this.mnuAdd.Text = "&New Entry";
			this.mnuAdd.Click += new System.EventHandler(mnuAdd_Click);
			// 
			// mnuDelete
			// 
			this.mnuDelete.Description = "Delete Diary Entry";
			this.mnuDelete.Text = "&Delete";
			this.mnuDelete.Click += new System.EventHandler(mnuDelete_Click);
			// 
			// mnuEdit
			// 
			this.mnuEdit.Description = "Edit Diary Entry";
			this.mnuEdit.Text = "&Edit Entry";
			this.mnuEdit.Click += new System.EventHandler(mnuEdit_Click);
			// 
			// mnuComplete
			// 
			this.mnuComplete.Description = "Complete Diary Entry";
			this.mnuComplete.Text = "&Complete";
			this.mnuComplete.Click += new System.EventHandler(mnuComplete_Click);
			// 
			// mnuJournal
			// 
			this.mnuJournal.Description = "Add Journal Entry";
			this.mnuJournal.Text = "&New Journal Entry";
			this.mnuJournal.Click += new System.EventHandler(mnuJournal_Click);
			// 
			// mnuCompleteNow
			// 
			this.mnuCompleteNow.Description = "Complete Diary Entry";
			this.mnuCompleteNow.Text = "&Completed Today";
			this.mnuCompleteNow.Click += new System.EventHandler(mnuCompleteNow_Click);
			// 
			// mnuReOpen
			// 
			this.mnuReOpen.Description = "Reopen Diary Entry";
			this.mnuReOpen.Text = "&Re-open";
			this.mnuReOpen.Click += new System.EventHandler(mnuReOpen_Click);
			// 
			// mnuGotoCase
			// 
			this.mnuGotoCase.Description = "Go to Case";
			this.mnuGotoCase.Text = "&Go to Case";
			this.mnuGotoCase.Click += new System.EventHandler(mnuGotoCase_Click);
			// 
			// DiaryListView
			// 
			this.MultiSelect = false;
		}
		#region Context Menu
		/// <summary>
		/// The right-click menu depends on whether an item is under the pointer and, if so, whether
		/// it is completed.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			if(e.Button==MouseButtons.Right)
			{
				if(GetItemAt(e.X,e.Y)!=null)
				{
					ListViewItem item = GetItemAt(e.X,e.Y);
					// Each command's UserData captures the clicked entry at this point, so its
					// click handler acts on that entry and not on the current selection.
					int id = (int)item.Tag;
					mnuGotoCase.Visible = false;
					// A completed entry offers Re-open in place of the two complete commands.
					if(item.SubItems[3].Text == "True")
					{
						mnuAdd.Visible = true;
						mnuDelete.Visible = true;mnuDelete.UserData = id;
						mnuEdit.Visible = true;mnuEdit.UserData = item;
						mnuComplete.Visible = false;
						mnuCompleteNow.Visible = false;
						mnuReOpen.Visible = true;mnuReOpen.UserData = id;
						mnuJournal.Visible = true;
					}
					else
					{
						mnuAdd.Visible = true;
						mnuDelete.Visible = true;mnuDelete.UserData = id;
						mnuEdit.Visible = true;mnuEdit.UserData = item;
						mnuComplete.Visible = true;mnuComplete.UserData = id;
						mnuCompleteNow.Visible = true;mnuCompleteNow.UserData = id;
						mnuReOpen.Visible = false;
						mnuJournal.Visible = true;
						// Go to Case shows only in the pending layout and only when the row has a
						// case ID. It was already hidden above for every other case.
						if(PendingEntriesOnly)
							if(item.SubItems[4].Text != string.Empty)
							{
								mnuGotoCase.Visible = true;
								mnuGotoCase.UserData = System.Convert.ToInt32(item.SubItems[4].Text);
							}
							else
								mnuGotoCase.Visible = false;
					}
					pm.TrackPopup(PointToScreen(new Point(e.X,e.Y)));
				}
				else
				{
					// A click on empty space offers only the commands that need no existing entry.
					mnuAdd.Visible = true;
					mnuDelete.Visible = false;
					mnuEdit.Visible = false;
					mnuComplete.Visible = false;
					mnuJournal.Visible = true;
					mnuGotoCase.Visible = false;
					mnuCompleteNow.Visible = false;
					mnuReOpen.Visible = false;
					pm.TrackPopup(PointToScreen(new Point(e.X,e.Y)));
				}
			}
			base.OnMouseUp (e);
		}
		#endregion
		#region Drag and drop
		/// <summary>
		/// A drag is accepted as a move only when its string data converts to a positive integer.
		/// Non-numeric or missing data throws, and the catch refuses the drag.
		/// </summary>
		protected override void OnDragEnter(DragEventArgs drgevent)
		{
			// Only accept fake list view item
			try
			{
				int itemData = System.Convert.ToInt32(drgevent.Data.GetData(typeof(string)));
				if(itemData > 0)
					drgevent.Effect = DragDropEffects.Move;
				else
					drgevent.Effect = DragDropEffects.None;
			}
			catch
			{
				drgevent.Effect = DragDropEffects.None;
			}
		}
		/// <summary>
		/// Any conversion failure is swallowed, so an unusable drop does nothing. A positive number
		/// is passed to Diarise.
		/// </summary>
		protected override void OnDragDrop(DragEventArgs drgevent)
		{
			try
			{
				int itemData = System.Convert.ToInt32(drgevent.Data.GetData(typeof(string)));
				if(itemData > 0)
					CDiary.Diarise(itemData);
			}
			catch{}
		}
		#endregion
		/// <summary>
		/// In the full layout with a case selected (CaseID &gt; 0), the new entry is tied to that
		/// case. Otherwise it is created without one.
		/// </summary>
		void mnuAdd_Click(object sender, System.EventArgs e)
		{
			if(PendingEntriesOnly==false && CSession.CaseID > 0)
				CDiary.Diarise(CSession.CaseID);
			else
				CDiary.Diarise();
		}

		/// <summary>
		/// Editing a completed entry goes through CompleteDiary rather than EditDiary.
		/// </summary>
		void mnuEdit_Click(object sender, System.EventArgs e)
		{
			ListViewItem item = (ListViewItem)mnuEdit.UserData;
			if(item.SubItems[3].Text == "True")
				CDiary.CompleteDiary((int)item.Tag);
			else
				CDiary.EditDiary((int)item.Tag);
		}
		void mnuJournal_Click(object sender, System.EventArgs e)
		{
			if(PendingEntriesOnly==false && CSession.CaseID > 0)
				CDiary.NewJournal(CSession.CaseID);
			else
				CDiary.NewJournal();
		}
		void mnuComplete_Click(object sender, System.EventArgs e)
		{
			CDiary.CompleteDiary((int)mnuComplete.UserData);
		}
		void mnuDelete_Click(object sender, System.EventArgs e)
		{
			CDiary.DeleteDiary((int)mnuDelete.UserData);
		}	
		void mnuCompleteNow_Click(object sender, System.EventArgs e)
		{
			CDiary.CompleteDiaryNow((int)mnuCompleteNow.UserData);
		}

		void mnuReOpen_Click(object sender, System.EventArgs e)
		{
			CDiary.ReOpenDiary((int)mnuReOpen.UserData);
		}
		void mnuGotoCase_Click(object sender, System.EventArgs e)
		{
			CSession.SelectCase((int)mnuGotoCase.UserData);
		}

		protected override void OnResize(System.EventArgs e)
		{
			// Invalidating first makes the whole control repaint at its new size.
			Invalidate();
			base.OnResize (e);
		}
	}
}

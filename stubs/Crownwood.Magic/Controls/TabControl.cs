// Stand-in for Crownwood.Magic.Controls.TabControl (Magic control library): pages shown one at a
// time under a strip of tabs (a WinForms ToolStrip, one button per page showing its Title).
// Pages join through TabPages or through Controls; either way each page is there once. Pages are
// child controls, so a BindingContext given to a page serves the controls on it.
using System;
using System.Windows.Forms;
using Crownwood.Magic.Common;

namespace Crownwood.Magic.Controls
{
	public class TabControl : Panel
	{
		readonly ToolStrip tabs = new ToolStrip();
		readonly TabPageCollection pages;
		TabPage selected;
		TabPage wanted;
		bool positionTop = true;

		public TabControl()
		{
			pages = new TabPageCollection(this);
			tabs.Dock = DockStyle.Top;
			tabs.GripStyle = ToolStripGripStyle.Hidden;
			tabs.TabStop = false;
			Controls.Add(tabs);
		}

		public TabPageCollection TabPages
		{
			get { return pages; }
		}

		/// <summary>Tabs above the pages (true) or below them.</summary>
		public bool PositionTop
		{
			get { return positionTop; }
			set { positionTop = value; tabs.Dock = value ? DockStyle.Top : DockStyle.Bottom; }
		}

		public bool InsetPlain { get; set; }

		public bool InsetBorderPagesOnly { get; set; }

		public VisualStyle Style { get; set; }

		/// <summary>The page shown; a page set before it joins is shown when it joins.</summary>
		public TabPage SelectedTab
		{
			get { return selected; }
			set
			{
				if (value != null && pages.Contains(value)) ShowPage(value);
				else wanted = value;
			}
		}

		public int SelectedIndex
		{
			get { return selected == null ? -1 : pages.IndexOf(selected); }
			set { if (value >= 0 && value < pages.Count) ShowPage(pages[value]); }
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			TabPage page = e.Control as TabPage;
			if (page != null) pages.Add(page);
		}

		protected override void OnControlRemoved(ControlEventArgs e)
		{
			base.OnControlRemoved(e);
			TabPage page = e.Control as TabPage;
			if (page != null) pages.Remove(page);
		}

		internal void PageAdded(TabPage page, int index)
		{
			page.Dock = DockStyle.Fill;
			page.Visible = false;
			if (!Controls.Contains(page)) Controls.Add(page);
			tabs.Items.Insert(index, page.Tab);
			// The tab strip docks before the pages fill what is left.
			tabs.SendToBack();
			if (selected == null || page == wanted || page.WantSelected) ShowPage(page);
		}

		internal void PageRemoved(TabPage page)
		{
			tabs.Items.Remove(page.Tab);
			if (Controls.Contains(page)) Controls.Remove(page);
			if (selected == page)
			{
				selected = null;
				if (pages.Count > 0) ShowPage(pages[0]);
			}
		}

		void ShowPage(TabPage page)
		{
			selected = page;
			if (wanted == page) wanted = null;
			foreach (TabPage p in pages)
			{
				p.Tab.Checked = p == page;
				p.Visible = p == page;
			}
		}
	}
}

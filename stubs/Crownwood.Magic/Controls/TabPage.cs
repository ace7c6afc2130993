// Stand-in for Crownwood.Magic.Controls.TabPage (Magic control library): a page of a TabControl, a
// WinForms Panel whose Title is shown on its tab.
using System;
using System.Windows.Forms;

namespace Crownwood.Magic.Controls
{
	public class TabPage : Panel
	{
		string title = "";
		bool wantSelected;
		internal readonly ToolStripButton Tab = new ToolStripButton();

		public TabPage()
		{
			Tab.Click += delegate { Selected = true; };
		}

		public string Title
		{
			get { return title; }
			set { title = value ?? ""; Tab.Text = title; }
		}

		/// <summary>Setting true shows this page in its TabControl (or on joining one).</summary>
		public bool Selected
		{
			get
			{
				TabControl owner = Parent as TabControl;
				return owner == null ? wantSelected : owner.SelectedTab == this;
			}
			set
			{
				TabControl owner = Parent as TabControl;
				wantSelected = value;
				if (value && owner != null) owner.SelectedTab = this;
			}
		}

		internal bool WantSelected
		{
			get { return wantSelected; }
		}
	}
}

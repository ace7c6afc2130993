// Stand-in for Crownwood.Magic.Menus.MenuCommand (Magic control library): one menu entry, shown by
// MenuControl and PopupMenu as a WinForms ToolStripMenuItem ("-" as a separator).
using System;
using System.ComponentModel;

namespace Crownwood.Magic.Menus
{
	public class MenuCommand : Component
	{
		string text = "";
		bool visible = true;
		bool enabled = true;
		readonly MenuCommandCollection commands = new MenuCommandCollection();

		public MenuCommand()
		{
			commands.Changed += delegate { OnChanged(); };
		}

		/// <summary>The caption; '&amp;' marks the mnemonic, "-" makes a separator.</summary>
		public string Text
		{
			get { return text; }
			set { text = value ?? ""; OnChanged(); }
		}

		public string Description { get; set; }

		/// <summary>A command that is not visible is left out of its menu.</summary>
		public bool Visible
		{
			get { return visible; }
			set { visible = value; OnChanged(); }
		}

		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; OnChanged(); }
		}

		/// <summary>The submenu's commands.</summary>
		public MenuCommandCollection MenuCommands
		{
			get { return commands; }
		}

		public object UserData { get; set; }

		public event EventHandler Click;

		/// <summary>Raised when Text, Visible, Enabled or the submenu's list changes.</summary>
		internal event EventHandler Changed;

		internal void OnClick()
		{
			if (Click != null) Click(this, EventArgs.Empty);
		}

		void OnChanged()
		{
			if (Changed != null) Changed(this, EventArgs.Empty);
		}
	}
}

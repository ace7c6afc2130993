// Stand-in for Crownwood.Magic.Menus.MenuControl (Magic control library): the main menu bar, a
// WinForms MenuStrip showing its MenuCommands as menus with their submenus.
//
// A test answers it through the MenuStrip inside (Controls[0]): find the top item by its Text
// ("&File"), call ShowDropDown() on it (this raises PopupStart, as a click does, and refills the
// submenu), then PerformClick() the submenu item by its Text; its command's Click runs.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Crownwood.Magic.Common;

namespace Crownwood.Magic.Menus
{
	public class MenuControl : Control
	{
		readonly MenuStrip strip = new MenuStrip();
		readonly MenuCommandCollection commands = new MenuCommandCollection();
		readonly List<MenuCommand> watched = new List<MenuCommand>();

		public MenuControl()
		{
			strip.Dock = DockStyle.Fill;
			Controls.Add(strip);
			commands.Changed += delegate { Watch(); Rebuild(); };
		}

		public Direction Direction { get; set; }

		public VisualStyle Style { get; set; }

		public MenuCommandCollection MenuCommands
		{
			get { return commands; }
		}

		/// <summary>Raised with the command whose submenu is about to open.</summary>
		public event CommandHandler PopupStart;

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			strip.Font = Font;
		}

		// The bar follows its top-level commands; submenus are refilled as they open.
		void Watch()
		{
			foreach (MenuCommand c in watched) c.Changed -= CommandChanged;
			watched.Clear();
			foreach (MenuCommand c in commands)
			{
				c.Changed += CommandChanged;
				watched.Add(c);
			}
		}

		void CommandChanged(object sender, EventArgs e)
		{
			Rebuild();
		}

		void Rebuild()
		{
			MenuItems.Fill(strip.Items, commands, OnPopupStart, c => c.OnClick());
		}

		void OnPopupStart(MenuCommand c)
		{
			if (PopupStart != null) PopupStart(c);
		}
	}
}

// Part of the Crownwood.Magic stand-in: turns MenuCommands into WinForms ToolStrip items.
using System;
using System.Windows.Forms;

namespace Crownwood.Magic.Menus
{
	internal static class MenuItems
	{
		/// <summary>
		/// Fills <paramref name="items"/> with one item per visible command (Tag = the command).
		/// A command with subcommands gets a submenu, refilled each time it opens, just after
		/// <paramref name="opening"/> is told of it; choosing a command without subcommands calls
		/// <paramref name="chosen"/>.
		/// </summary>
		internal static void Fill(ToolStripItemCollection items, MenuCommandCollection commands,
			Action<MenuCommand> opening, Action<MenuCommand> chosen)
		{
			items.Clear();
			foreach (MenuCommand c in commands)
			{
				if (!c.Visible) continue;
				if (c.Text == "-")
				{
					items.Add(new ToolStripSeparator());
					continue;
				}
				MenuCommand command = c;
				ToolStripMenuItem item = new ToolStripMenuItem(c.Text);
				item.Enabled = c.Enabled;
				item.Tag = c;
				if (c.MenuCommands.Count > 0)
				{
					Fill(item.DropDownItems, c.MenuCommands, opening, chosen);
					item.DropDownOpening += delegate
					{
						opening(command);
						Fill(item.DropDownItems, command.MenuCommands, opening, chosen);
					};
				}
				else
					item.Click += delegate { chosen(command); };
				items.Add(item);
			}
		}
	}
}

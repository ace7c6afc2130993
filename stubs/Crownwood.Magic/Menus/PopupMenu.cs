// Stand-in for Crownwood.Magic.Menus.PopupMenu (Magic control library): a context menu shown with
// TrackPopup as a WinForms ContextMenuStrip.
//
// TrackPopup is modal: it shows the strip and runs the message loop until the strip closes, then
// runs the chosen command's Click. A test answers it from a timer (which ticks inside that loop):
// PopupMenu.Tracking is the open ContextMenuStrip; PerformClick() the item whose Text is the
// command's (e.g. "&Delete Case"), or Close() the strip to choose nothing.
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Crownwood.Magic.Menus
{
	public class PopupMenu
	{
		readonly MenuCommandCollection commands = new MenuCommandCollection();

		public MenuCommandCollection MenuCommands
		{
			get { return commands; }
		}

		/// <summary>The strip that TrackPopup is showing now, or null.</summary>
		public static ContextMenuStrip Tracking { get; private set; }

		/// <summary>
		/// Shows the visible commands at <paramref name="screenPos"/>; returns the command chosen
		/// (its Click has run) or null when the menu closed without a choice.
		/// </summary>
		public MenuCommand TrackPopup(Point screenPos)
		{
			MenuCommand chosen = null;
			using (ContextMenuStrip strip = new ContextMenuStrip())
			{
				MenuItems.Fill(strip.Items, commands, delegate { }, c => { chosen = c; strip.Close(); });
				if (strip.Items.Count == 0) return null;
				ContextMenuStrip outer = Tracking;
				StripKeys keys = new StripKeys(strip);
				Tracking = strip;
				Application.AddMessageFilter(keys);
				try
				{
					// Called from a mouse handler, the control clicked still holds the mouse,
					// which would keep the menu from being clicked.
					foreach (Form f in Application.OpenForms) ReleaseMouse(f);
					strip.Show(screenPos);
					while (strip.Visible)
					{
						Application.DoEvents();
						Thread.Sleep(10);
					}
				}
				finally
				{
					Application.RemoveMessageFilter(keys);
					Tracking = outer;
				}
			}
			if (chosen != null) chosen.OnClick();
			return chosen;
		}

		static void ReleaseMouse(Control control)
		{
			if (control.Capture) control.Capture = false;
			foreach (Control child in control.Controls) ReleaseMouse(child);
		}
	}
}

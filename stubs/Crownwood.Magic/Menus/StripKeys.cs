// Part of the Crownwood.Magic stand-in: while PopupMenu.TrackPopup runs its own message loop, which
// does not route keys to the open strip as the main loop does, this filter hands the strip the
// keys (arrows, Enter, Escape, an item's mnemonic letter) and keeps them from the control beneath.
using System.Windows.Forms;

namespace Crownwood.Magic.Menus
{
	internal class StripKeys : IMessageFilter
	{
		const int WM_KEYFIRST = 0x100, WM_KEYDOWN = 0x100, WM_KEYLAST = 0x109;
		readonly ToolStripDropDown strip;

		internal StripKeys(ToolStripDropDown strip)
		{
			this.strip = strip;
		}

		public bool PreFilterMessage(ref Message m)
		{
			if (m.Msg < WM_KEYFIRST || m.Msg > WM_KEYLAST || strip.IsDisposed || !strip.Visible) return false;
			Message key = m;
			key.HWnd = strip.Handle;
			if (!strip.PreProcessMessage(ref key) && m.Msg == WM_KEYDOWN)
				foreach (ToolStripItem item in strip.Items)
					if (item.Enabled && Control.IsMnemonic((char)(int)m.WParam, item.Text))
					{
						item.PerformClick();
						break;
					}
			return true;
		}
	}
}

// Stand-in for UtilityLibrary.CommandBars.ToolBarEx (UtilityLibrary control library): a tool bar, a
// WinForms ToolStrip that takes no room until it is given items (the code gives it none).
using System.Windows.Forms;

namespace UtilityLibrary.CommandBars
{
	public class ToolBarEx : ToolStrip
	{
		public ToolBarEx()
		{
			AutoSize = false;
			GripStyle = ToolStripGripStyle.Hidden;
		}

		public BarType BarType { get; set; }

		protected override void OnItemAdded(ToolStripItemEventArgs e)
		{
			base.OnItemAdded(e);
			AutoSize = true;
		}
	}
}

// Stand-in for UtilityLibrary.WinControls.TreeViewEx (UtilityLibrary control library): the code uses
// it as a plain WinForms TreeView.
namespace UtilityLibrary.WinControls
{
	public class TreeViewEx : System.Windows.Forms.TreeView
	{
	}
}

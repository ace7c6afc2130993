// Stand-in for UtilityLibrary.WinControls.ButtonEx (UtilityLibrary control library): the code uses
// it as a plain WinForms Button.
namespace UtilityLibrary.WinControls
{
	public class ButtonEx : System.Windows.Forms.Button
	{
	}
}

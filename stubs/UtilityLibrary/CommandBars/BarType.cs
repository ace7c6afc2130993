// Stand-in for UtilityLibrary.CommandBars.BarType (UtilityLibrary control library): what a ToolBarEx is.
namespace UtilityLibrary.CommandBars
{
	public enum BarType
	{
		ToolBar
	}
}

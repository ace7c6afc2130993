// Stand-in for Crownwood.Magic.Menus.CommandHandler (Magic control library).
namespace Crownwood.Magic.Menus
{
	/// <summary>Handler of MenuControl.PopupStart: the command whose submenu is opening.</summary>
	public delegate void CommandHandler(MenuCommand item);
}

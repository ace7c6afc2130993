// Stand-in for Crownwood.Magic.Menus.MenuCommandCollection (Magic control library): the commands of
// a menu bar, popup menu or submenu, in order.
using System;
using System.Collections;

namespace Crownwood.Magic.Menus
{
	public class MenuCommandCollection : CollectionBase
	{
		internal event EventHandler Changed;

		public MenuCommand this[int index]
		{
			get { return (MenuCommand)List[index]; }
		}

		public int Add(MenuCommand command)
		{
			return List.Add(command);
		}

		public void AddRange(MenuCommand[] commands)
		{
			foreach (MenuCommand c in commands) List.Add(c);
		}

		protected override void OnInsertComplete(int index, object value) { OnChanged(); }
		protected override void OnRemoveComplete(int index, object value) { OnChanged(); }
		protected override void OnClearComplete() { OnChanged(); }

		void OnChanged()
		{
			if (Changed != null) Changed(this, EventArgs.Empty);
		}
	}
}

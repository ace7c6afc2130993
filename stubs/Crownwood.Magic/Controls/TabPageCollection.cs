// Stand-in for Crownwood.Magic.Controls.TabPageCollection (Magic control library): the pages of a
// TabControl, in tab order.
using System.Collections;

namespace Crownwood.Magic.Controls
{
	public class TabPageCollection : CollectionBase
	{
		readonly TabControl owner;

		internal TabPageCollection(TabControl owner)
		{
			this.owner = owner;
		}

		public TabPage this[int index]
		{
			get { return (TabPage)List[index]; }
		}

		/// <summary>Adds a page once: a page already in the control is not added again.</summary>
		public int Add(TabPage page)
		{
			int i = List.IndexOf(page);
			return i >= 0 ? i : List.Add(page);
		}

		public void AddRange(TabPage[] pages)
		{
			foreach (TabPage p in pages) Add(p);
		}

		public bool Contains(TabPage page)
		{
			return List.Contains(page);
		}

		public int IndexOf(TabPage page)
		{
			return List.IndexOf(page);
		}

		public void Remove(TabPage page)
		{
			List.Remove(page);
		}

		protected override void OnInsertComplete(int index, object value)
		{
			owner.PageAdded((TabPage)value, index);
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			owner.PageRemoved((TabPage)value);
		}

		protected override void OnClear()
		{
			while (Count > 0) RemoveAt(Count - 1);
		}
	}
}

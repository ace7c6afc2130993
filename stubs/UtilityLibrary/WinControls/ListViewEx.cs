// Stand-in for UtilityLibrary.WinControls.ListViewEx (UtilityLibrary control library): a WinForms
// ListView in Details view that sorts by a clicked column (when SortingEnabled; ascending, then
// descending on the next click), comparing by the column's SortedListViewFormatType, and that can
// colour its rows alternately (CheckBookLookEnabled).
// A list that sorts itself (ListView.Sorting set) sorts by the column formats once one is set, on
// Sort() and as items are added, by the clicked column or else the first.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace UtilityLibrary.WinControls
{
	public class ListViewEx : ListView
	{
		readonly Dictionary<int, SortedListViewFormatType> formats = new Dictionary<int, SortedListViewFormatType>();
		readonly ListViewExSorter sorter;
		int sortColumn = -1;
		bool checkBook;
		bool colouring;

		public ListViewEx()
		{
			sorter = new ListViewExSorter(this);
			View = View.Details;
			SortOrder = SortOrder.Ascending;
		}

		public bool SortingEnabled { get; set; }

		/// <summary>The direction of the sort by a column.</summary>
		public SortOrder SortOrder { get; set; }

		public Color HeaderColor { get; set; }

		public ImageList HeaderImageList { get; set; }

		public bool PaintSortedColumnBackground { get; set; }

		public bool CheckBookLookEnabled
		{
			get { return checkBook; }
			set { checkBook = value; ColourRows(); }
		}

		public Color CheckBookOddRowBackColor { get; set; }

		public Color CheckBookOddRowForeColor { get; set; }

		public Color CheckBookEvenRowBackColor { get; set; }

		public Color CheckBookEvenRowForeColor { get; set; }

		public void SetColumnSortFormat(int column, SortedListViewFormatType format)
		{
			formats[column] = format;
			if (Sorting != SortOrder.None) ListViewItemSorter = sorter;
		}

		internal int SortColumn
		{
			get { return sortColumn < 0 ? 0 : sortColumn; }
		}

		internal bool TryGetColumnSortFormat(int column, out SortedListViewFormatType format)
		{
			return formats.TryGetValue(column, out format);
		}

		protected override void OnColumnClick(ColumnClickEventArgs e)
		{
			base.OnColumnClick(e);
			if (!SortingEnabled) return;
			SortOrder = e.Column == sortColumn && SortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
			sortColumn = e.Column;
			if (ListViewItemSorter == sorter) Sort();
			else ListViewItemSorter = sorter;
			ColourRows();
		}

		// The list redraws after its items change; the row colours follow their new places.
		protected override void OnInvalidated(InvalidateEventArgs e)
		{
			base.OnInvalidated(e);
			ColourRows();
		}

		protected override void OnHandleCreated(System.EventArgs e)
		{
			base.OnHandleCreated(e);
			ColourRows();
		}

		// Rows 1, 3, 5 ... take the odd-row colours, rows 2, 4 ... the even-row ones (an empty one
		// is the list's own colour); with both colours of a kind empty, rows keep their own.
		void ColourRows()
		{
			if (!checkBook || colouring) return;
			colouring = true;
			try
			{
				bool backs = !CheckBookOddRowBackColor.IsEmpty || !CheckBookEvenRowBackColor.IsEmpty;
				bool fores = !CheckBookOddRowForeColor.IsEmpty || !CheckBookEvenRowForeColor.IsEmpty;
				for (int i = 0; i < Items.Count; i++)
				{
					ListViewItem item = Items[i];
					Color back = i % 2 == 0 ? CheckBookOddRowBackColor : CheckBookEvenRowBackColor;
					Color fore = i % 2 == 0 ? CheckBookOddRowForeColor : CheckBookEvenRowForeColor;
					if (backs && item.BackColor != (back.IsEmpty ? BackColor : back)) item.BackColor = back;
					if (fores && item.ForeColor != (fore.IsEmpty ? ForeColor : fore)) item.ForeColor = fore;
				}
			}
			finally
			{
				colouring = false;
			}
		}
	}
}

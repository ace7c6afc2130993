// Part of the UtilityLibrary stand-in: compares ListViewEx rows by the sort column's texts, read as
// its SortedListViewFormatType says (text for a column without one), in the list's SortOrder.
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;

namespace UtilityLibrary.WinControls
{
	internal class ListViewExSorter : IComparer
	{
		readonly ListViewEx owner;

		internal ListViewExSorter(ListViewEx owner)
		{
			this.owner = owner;
		}

		public int Compare(object x, object y)
		{
			int column = owner.SortColumn;
			string a = Text((ListViewItem)x, column), b = Text((ListViewItem)y, column);
			SortedListViewFormatType format;
			int r = owner.TryGetColumnSortFormat(column, out format) ? Compare(format, a, b) : string.Compare(a, b, StringComparison.CurrentCulture);
			return owner.SortOrder == SortOrder.Descending ? -r : r;
		}

		static string Text(ListViewItem item, int column)
		{
			return column < item.SubItems.Count ? item.SubItems[column].Text : "";
		}

		// A text that does not read as the format sorts before one that does.
		static int Compare(SortedListViewFormatType format, string a, string b)
		{
			CultureInfo culture = CultureInfo.CurrentCulture;
			bool okA, okB;
			int r;
			if (format == SortedListViewFormatType.CurrencyFormat)
			{
				decimal da, db;
				okA = decimal.TryParse(a, NumberStyles.Currency, culture, out da);
				okB = decimal.TryParse(b, NumberStyles.Currency, culture, out db);
				r = da.CompareTo(db);
			}
			else
			{
				DateTime da, db;
				okA = DateTime.TryParse(a, culture, DateTimeStyles.None, out da);
				okB = DateTime.TryParse(b, culture, DateTimeStyles.None, out db);
				r = da.CompareTo(db);
			}
			if (okA && okB) return r;
			if (okA != okB) return okA ? 1 : -1;
			return string.Compare(a, b, StringComparison.CurrentCulture);
		}
	}
}

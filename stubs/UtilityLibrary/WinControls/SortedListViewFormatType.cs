// Stand-in for UtilityLibrary.WinControls.SortedListViewFormatType (UtilityLibrary control library):
// how ListViewEx compares a column's texts when it sorts by that column.
namespace UtilityLibrary.WinControls
{
	public enum SortedListViewFormatType
	{
		/// <summary>Dates in the current culture's text (e.g. ToShortDateString).</summary>
		DateFormat,
		/// <summary>Dates.</summary>
		YMD,
		/// <summary>Dates and times in the current culture's text.</summary>
		DateTime,
		/// <summary>Dates and times in the current culture's text.</summary>
		DateTimeCorrect,
		/// <summary>Currency amounts in the current culture's text (e.g. ToString("c")).</summary>
		CurrencyFormat
	}
}

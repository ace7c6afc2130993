/*
 * Describes one row of a report layout by its RowType and height, plus a data row index for data
 * rows or a group value for group rows; each constructor fixes the type.
 */
using System;

namespace v4HelperControls
{
	public class ReportRow
	{
		public RowType Type; 
		public int RowHeight = 0;
		public int DataRowIndex = 0;
		public string GroupValue = null;
		public bool Reprint = false;

		//Data row
		public ReportRow(int dataRowIndex, int rowHeight)
		{
			Type = RowType.DataRow;
			DataRowIndex = dataRowIndex;
			RowHeight = rowHeight;
		}

		//Group header or footer row
		public ReportRow(string groupValue, int rowHeight, bool GroupFooter, bool ColumnFooter)
		{
			// GroupFooter wins over ColumnFooter; with both false the row is a GroupHeader.
			if(GroupFooter)
			{
				Type = RowType.GroupFooter;
			}else if(ColumnFooter)
			{
				Type = RowType.ColumnFooter;
			}else {
				Type = RowType.GroupHeader;
			}
			GroupValue = groupValue;
			RowHeight = rowHeight;

		}
		//Data header
		public ReportRow(int rowHeight)
		{
			Type = RowType.ColumnHeaders;
			RowHeight = rowHeight;
		}
		public ReportRow(int rowHeight, bool ReportTotal)
		{
			// With false this gives the same ColumnHeaders row as the single-argument constructor.
			if(ReportTotal)
			{
				this.Type = RowType.ReportTotals;
			}else {
				this.Type = RowType.ColumnHeaders;
			}
			this.RowHeight = rowHeight;
		}

	}
	public enum RowType
	{
		GroupHeader,
		ColumnHeaders,
		DataRow,
		ColumnFooter,
		GroupFooter,
		ReportTotals
	};
}

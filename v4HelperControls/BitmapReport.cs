/*
 * Prints one bitmap as a single-cell report with grid, column headers and totals turned off.
 * MeasureCell sizes the image to the page body, and PrintCell stretches it into the cell that the
 * base layout gives it.
 */
using System.Drawing;
using System.Drawing.Printing;

namespace v4HelperControls
{
	public class BitmapReport : ReportBase
	{
		protected Bitmap bitmap = null;

		public BitmapReport(Bitmap bit)
		{
			bitmap = bit;
		}

		protected override void SetupColumns()
		{
			Columns.Add(new ReportColumn("a"));

			LeftSubTitle = "Screen Print";
			Group = false;
			PrintReportTotals = false;
			PrintGroupTotals = false;
			DrawGrid = false;
			PrintColumnHeaders = false;
			RepeatColumnHeaders = false;

		}

		protected override int GetRowCount()
		{
			return 1;
		}

		/// <summary>
		/// When only one side exceeds the margin width or the body height MaxY - MinY, both sides
		/// shrink by that ratio: 1600x900 on an 800-wide margin gives 0.5, so 800x450. When both
		/// exceed, each side is clamped separately.
		/// </summary>
		protected override SizeF MeasureCell(PrintPageEventArgs e, int Column, int row)
		{
			float Width = 0;
			float Height = 0;

			float PrintWidthRatio = 0;
			float PrintHeightRatio = 0;

			if (e.MarginBounds.Width < bitmap.Size.Width)
			{
				Width = e.MarginBounds.Width;
				PrintWidthRatio = (float)e.MarginBounds.Width / (float)bitmap.Size.Width;
			}
			else
				Width = bitmap.Size.Width;

			if (MaxY - MinY < bitmap.Size.Height)
			{
				Height = MaxY - MinY;
				PrintHeightRatio = (float)(MaxY - MinY) / (float)bitmap.Size.Height;
			}
			else
				Height = bitmap.Size.Height;

			if (PrintWidthRatio > 0 && PrintHeightRatio > 0)
			{
				// do nothing
			}
			else if (PrintHeightRatio > 0)
				Width = Width * PrintHeightRatio;
			else if (PrintWidthRatio > 0)
				Height = Height * PrintWidthRatio;

			return new SizeF(Width, Height);
		}

		protected override void PrintCell(PrintPageEventArgs e, int Column, int row, RectangleF rect)
		{
			e.Graphics.DrawImage(bitmap, rect);
		}
	}
}

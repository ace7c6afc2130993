/*
 * Lays out and prints a tabular, optionally grouped report as a PrintDocument; subclasses override
 * virtual hooks for columns, row count, cell text, group values, totals and each band's measuring
 * and drawing. OnBeginPrint resets the position, calls SetupColumns then GetRowCount, and cancels
 * when rows or columns are missing. Each OnPrintPage call places the page header, the first page's
 * report header and the page footer, then walks a state machine over row kinds, measuring rows
 * until the body band is full. It then fixes column positions, draws grid lines and prints the
 * rows; Row, NextRowType and Page carry over to the next page.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;

namespace v4HelperControls
{
	public class ReportBase : PrintDocument
	{
		//options
		protected bool PrintColumnHeaders = true;
		/// <summary>
		/// RepeatColumnHeaders adds a column-header row after every group header and makes each
		/// later page restart with a group header.
		/// </summary>
		protected bool RepeatColumnHeaders = true;
		protected bool DrawGrid = true;
		protected bool HDividingLines = false;
		protected bool VDividingLines = false;
		protected bool OutlineColumnHeaderAndFooter = false;
		protected bool RuleAroundHeaderAndFooter = true;
		protected string ReportTitle = null;
		protected string LeftSubTitle = null;
		protected string RightSubTitle = null;
		protected string CentreSubTitle = null;
		protected string RightSubFooter = null;
		protected string LeftSubFooter = null;
		protected string CentreSubFooter = null;
		protected Font HeaderFont;
		protected Font BasicFont;
		/// <summary>
		/// Pixels kept clear on every side of a cell: added twice to each row height and auto
		/// column width, and removed by Inflate before text is drawn.
		/// </summary>
		protected int CellPadding = 2;
		protected bool PrintReportTotals = true;
		/// <summary>
		/// With Group off, no group header or footer rows are built, and the only column-footer row
		/// is the one after the last data row.
		/// </summary>
		protected bool Group = true;
		protected bool PrintGroupTotals = true;
		protected bool NewPageOnGroup = false;

		//Printing stuff
		private int Row;
		/// <summary>
		/// Row and NextRowType keep the position between OnPrintPage calls: the data row the next
		/// page starts from, and the row kind it builds first.
		/// </summary>
		private RowType NextRowType;

		/// <summary>
		/// One-based number of the page being printed; OnPrintPage increments it first, so the
		/// footer shows the current page.
		/// </summary>
		private int Page;
		private int Rows;
		/// <summary>
		/// Vertical band left for body rows on the current page, recomputed by OnPrintPage after
		/// headers and footer are placed; BitmapReport reads it to size its image.
		/// </summary>
		protected int MaxY;
		protected int MinY;
		/// <summary>
		/// ReportColumn entries indexed by column number in every hook; OnBeginPrint clears the
		/// list before SetupColumns refills it.
		/// </summary>
		protected ArrayList Columns = new ArrayList();

		public ReportBase()
		{
		}

		/// <summary>
		/// Default setup builds two sample columns, totalling the second, with Tahoma fonts and
		/// sample titles.
		/// </summary>
		protected virtual void SetupColumns()
		{
			Columns.Add(new ReportColumn("Test 1"));
			Columns.Add(new ReportColumn("Test 2"));
			((ReportColumn)Columns[1]).Total = true;
			HeaderFont = new Font("Tahoma", 8, FontStyle.Bold);
			BasicFont = new Font("Tahoma", 8);

            ReportTitle = "Test Report - Inherit and Override to use";
			LeftSubTitle = "Left sub title";
			CentreSubTitle = "Centre sub title";
			RightSubTitle = "Right sub title";
			CentreSubFooter = "Centre sub Footer";
		}

		protected virtual int GetRowCount()
		{
			return 75;
		}

		/// <summary>
		/// Rows 0 to 34 fall in group X and the rest in Y, so with the default 75 rows the group
		/// changes between rows 34 and 35.
		/// </summary>
		protected virtual string GetGroupValue(int RowIndex)
		{
			if (RowIndex < 35)
				return "X";
			else
				return "Y";
		}

		/// <summary>
		/// Height is the tallest non-empty subtitle plus 5; returning SizeF.Empty when all three
		/// are empty makes OnPrintPage skip the header band.
		/// </summary>
		protected virtual SizeF MeasurePageHeader(PrintPageEventArgs e)
		{
			SizeF size = SizeF.Empty;
			float height = 0;
			if (LeftSubTitle != null && LeftSubTitle != string.Empty)
			{
				size = e.Graphics.MeasureString(LeftSubTitle, BasicFont);
				if (size.Height > height)
					height = size.Height;
			}
			if (CentreSubTitle != null && CentreSubTitle != string.Empty)
			{
				size = e.Graphics.MeasureString(CentreSubTitle, BasicFont);
				if (size.Height > height)
					height = size.Height;
			}
			if (RightSubTitle != null && RightSubTitle != string.Empty)
			{
				size = e.Graphics.MeasureString(RightSubTitle, BasicFont);
				if (size.Height > height)
					height = size.Height;
			}
			if (height > 0)
				return new SizeF(0, height + 5);
			else
				return SizeF.Empty;
		}

		protected virtual void PrintPageHeader(PrintPageEventArgs e, RectangleF rect)
		{
			StringFormat sf = new StringFormat();
			if (LeftSubTitle != null && LeftSubTitle != string.Empty)
			{
				sf.Alignment = StringAlignment.Near;
				e.Graphics.DrawString(LeftSubTitle, BasicFont, Brushes.Black, rect, sf);
			}
			if (CentreSubTitle != null && CentreSubTitle != string.Empty)
			{
				sf.Alignment = StringAlignment.Center;
				e.Graphics.DrawString(CentreSubTitle, BasicFont, Brushes.Black, rect, sf);
			}
			if (RightSubTitle != null && RightSubTitle != string.Empty)
			{
				sf.Alignment = StringAlignment.Far;
				e.Graphics.DrawString(RightSubTitle, BasicFont, Brushes.Black, rect, sf);
			}
			sf.Dispose();
		}

		/// <summary>
		/// The left slot falls back to today's long date and the right slot to "Page n", so the
		/// footer is never empty; the extra 16 covers the rule and the text offset used by
		/// PrintPageFooter.
		/// </summary>
		protected virtual SizeF MeasurePageFooter(PrintPageEventArgs e)
		{
			SizeF size = SizeF.Empty;
			float height = 0;
			
			if (LeftSubFooter != null && LeftSubFooter != string.Empty)
			{
				size = e.Graphics.MeasureString(LeftSubFooter, BasicFont);
				if (size.Height > height)
					height = size.Height;
			}
			else
			{
				size = e.Graphics.MeasureString(DateTime.Now.ToLongDateString(), BasicFont);
				if (size.Height > height)
					height = size.Height;
			}

			if (RightSubFooter != null && RightSubFooter != string.Empty)
			{
				size = e.Graphics.MeasureString(RightSubFooter, BasicFont);
				if (size.Height > height)
					height = size.Height;
			}
			else
			{
				size = e.Graphics.MeasureString("Page " + Page.ToString(), BasicFont);
				if (size.Height > height)
					height = size.Height;
			}

			if (CentreSubFooter != null && CentreSubFooter != string.Empty)
			{
				size = e.Graphics.MeasureString(CentreSubFooter, BasicFont);
				if (size.Height > height)
					height = size.Height;
			}
			
			if (height > 0)
				return new SizeF(0, height + 16);
			else
				return SizeF.Empty;
		}

		protected virtual void PrintPageFooter(PrintPageEventArgs e, RectangleF rect)
		{
			StringFormat sf = new StringFormat();
			if (RuleAroundHeaderAndFooter)
				e.Graphics.DrawLine(Pens.DarkGray, rect.Left, rect.Top + 10f, rect.Right, rect.Top + 10f);
			// Shrinking by 5 at each edge and moving down 10 puts the text 15 below the band's
			// top, clear of the rule drawn at 10.
			rect.Inflate(0, -5);
			rect.Offset(0, 10);
			if (LeftSubFooter != null && LeftSubFooter != string.Empty)
			{
				sf.Alignment = StringAlignment.Near;
				e.Graphics.DrawString(LeftSubFooter, BasicFont, Brushes.Black, rect, sf);
			}
			else
			{
				sf.Alignment = StringAlignment.Near;
				e.Graphics.DrawString(DateTime.Now.ToLongDateString(), BasicFont, Brushes.Black, rect, sf);
			}
			if (CentreSubFooter != null && CentreSubFooter != string.Empty)
			{
				sf.Alignment = StringAlignment.Center;
				e.Graphics.DrawString(CentreSubFooter, BasicFont, Brushes.Black, rect, sf);
			}
			if (RightSubFooter != null && RightSubFooter != string.Empty)
			{
				sf.Alignment = StringAlignment.Far;
				e.Graphics.DrawString(RightSubFooter, BasicFont, Brushes.Black, rect, sf);
			}
			else
			{
				sf.Alignment = StringAlignment.Far;
				e.Graphics.DrawString("Page " + Page.ToString(), BasicFont, Brushes.Black, rect, sf);
			}
			sf.Dispose();
		}

		protected virtual SizeF MeasureReportHeader(PrintPageEventArgs e)
		{
			SizeF size = SizeF.Empty;
			if (ReportTitle != null && ReportTitle != string.Empty)
			{
				// The title font is built from HeaderFont.Height plus 4, bold, exactly as in
				// PrintReportHeader, so the measured band matches the drawn title; the added 10
				// holds the rule below it.
				using (Font font = new Font(HeaderFont.FontFamily, HeaderFont.Height + 4, FontStyle.Bold))
					size = e.Graphics.MeasureString(ReportTitle, font);
				size.Height += 10;
				return size;
			}
			else
				return SizeF.Empty;
		}

		protected virtual void PrintReportHeader(PrintPageEventArgs e, RectangleF rect)
		{
			if (ReportTitle != null && ReportTitle != string.Empty)
			{
				rect.Offset(0, 4);
				using (Font font = new Font(HeaderFont.FontFamily, HeaderFont.Height + 4, FontStyle.Bold))
					e.Graphics.DrawString(ReportTitle, font, Brushes.Black, rect);
				if (RuleAroundHeaderAndFooter)
					e.Graphics.DrawLine(Pens.DarkGray, rect.Left, rect.Bottom  - 10f, rect.Right, rect.Bottom - 10f);
			}
		}

		protected virtual SizeF MeasureReportFooter(PrintPageEventArgs e)
		{
			return SizeF.Empty;
		}

		protected virtual void OnPrintReportFooter(PrintPageEventArgs e, RectangleF rect)
		{
			
		}

		/// <summary>
		/// The group title font is HeaderFont's size plus 2, bold, the same as in PrintGroupHeader;
		/// a null group value measures as an empty size.
		/// </summary>
		protected virtual SizeF MeasureGroupHeader(PrintPageEventArgs e, string GroupValue)
		{
			if (GroupValue != null)
				using (Font font = new Font(HeaderFont.FontFamily, HeaderFont.Size + 2, FontStyle.Bold))
					return e.Graphics.MeasureString(GroupValue, font);
			else
				return SizeF.Empty;
		}

		/// <summary>
		/// OnPrintPage sets Reprint when the group began on an earlier page, and the title then
		/// gets a continuation marker.
		/// </summary>
		protected virtual void PrintGroupHeader(PrintPageEventArgs e, string GroupValue, RectangleF rect, bool Reprint)
		{
			string Value = GroupValue;
			if (GroupValue != null)
			{
				if (Reprint)
					Value += "  continued...";
				using (Font font = new Font(HeaderFont.FontFamily, HeaderFont.Size + 2, FontStyle.Bold))
					e.Graphics.DrawString(Value, font, Brushes.Black, rect);
			}
		}

		protected virtual SizeF MeasureGroupFooter(PrintPageEventArgs e, string GroupValue)
		{
			return new SizeF(0, 10);
		}

		protected virtual void PrintGroupFooter(PrintPageEventArgs e, string GroupValue, RectangleF rect)
		{
			
		}

		/// <summary>
		/// Measuring is true when MeasureColumnFooter sizes the text and false when
		/// PrintColumnFooter draws it; GroupValue is null when report totals are measured.
		/// </summary>
		protected virtual string GetTotal(int ColumnIndex, string GroupValue, bool Measuring)
		{
			return "Insert Total Here";
		}

		protected virtual SizeF MeasureColumnFooter(PrintPageEventArgs e, int ColumnIndex, string GroupValue)
		{
			return e.Graphics.MeasureString(GetTotal(ColumnIndex, GroupValue, true), HeaderFont);
		}

		protected virtual void PrintColumnFooter(PrintPageEventArgs e, int Column, RectangleF rect, string GroupValue)
		{
			rect.Inflate(-CellPadding, -CellPadding);
			e.Graphics.DrawString(GetTotal(Column, GroupValue, false), HeaderFont, Brushes.Black, rect, ((ReportColumn)Columns[Column]).Format);
		}

		protected virtual SizeF MeasureColumnHeader(PrintPageEventArgs e, int ColumnIndex)
		{
			return e.Graphics.MeasureString(((ReportColumn)Columns[ColumnIndex]).Text, HeaderFont);
		}

		protected virtual void PrintColumnHeader(PrintPageEventArgs e, int Column, RectangleF rect)
		{
			rect.Inflate(-CellPadding, -CellPadding);
			e.Graphics.DrawString(((ReportColumn)Columns[Column]).Text, HeaderFont, Brushes.Black, rect, ((ReportColumn)Columns[Column]).Format);
		}

		/// <summary>
		/// A fixed-width column wraps text to its width minus padding on both sides, so long values
		/// make the row taller; other columns measure as one line at natural width.
		/// </summary>
		protected virtual SizeF MeasureCell(PrintPageEventArgs e, int Column, int row)
		{
			if (((ReportColumn)Columns[Column]).FixedWidth)
				return e.Graphics.MeasureString(GetCellValue(Column, row), BasicFont, ((ReportColumn)Columns[Column]).Width - CellPadding * 2);
			else
				return e.Graphics.MeasureString(GetCellValue(Column, row), BasicFont);
		}

		protected virtual void PrintCell(PrintPageEventArgs e, int Column, int row, RectangleF rect)
		{
			rect.Inflate(-CellPadding, -CellPadding);
			e.Graphics.DrawString(GetCellValue(Column, row), BasicFont, Brushes.Black, rect, ((ReportColumn)Columns[Column]).Format);
		}

		protected virtual string GetCellValue(int Column, int row)
		{
			return "Test Cell Value (" + Column.ToString() + ", " + row.ToString() + ")";
		}

		/// <summary>
		/// Clearing Columns and resetting Page and Row lets the same document print again without
		/// duplicated columns or a stale start row.
		/// </summary>
		protected override void OnBeginPrint(PrintEventArgs e)
		{
			Columns.Clear();
			Page = 0;
			Row = 0;

			SetupColumns();

			if (HeaderFont == null)
				HeaderFont = new Font("Tahoma", 8, FontStyle.Bold);

            if (BasicFont == null)
				BasicFont = new Font("Tahoma", 8);

			Rows = GetRowCount();
			if (Rows <= 0 || Columns.Count <= 0)
				e.Cancel = true;
		}

		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			Page++;
			MinY = e.MarginBounds.Top;
			MaxY = e.MarginBounds.Bottom;
			// Drawing is clipped to the margins while headers and the footer are placed, then
			// narrowed to the body band by the later SetClip.
			e.Graphics.SetClip(e.MarginBounds);

			int StartRow = 0;
			bool PageFull = false;

			ArrayList MyRows = new ArrayList();

			SizeF measuresize;
			int iColumnHeaderHeight = 0;

			measuresize = MeasurePageHeader(e);
			if (measuresize != SizeF.Empty)
			{
				PrintPageHeader(e, new RectangleF(e.MarginBounds.Left, MinY, e.MarginBounds.Width, measuresize.Height));
				MinY += (int)measuresize.Height + 1;
			}

			if (Page == 1)
			{
				measuresize = MeasureReportHeader(e);
				if (measuresize != SizeF.Empty)
				{
					PrintReportHeader(e, new RectangleF(e.MarginBounds.Left, MinY, e.MarginBounds.Width, measuresize.Height));
					MinY += (int)measuresize.Height + 1;
				}
			}

			measuresize = MeasurePageFooter(e);
			if (measuresize != SizeF.Empty)
			{
				// The page footer sits at the bottom of the margins, and MaxY moves up by its
				// height plus 1.
				PrintPageFooter(e, new RectangleF(e.MarginBounds.Left, MaxY - measuresize.Height, e.MarginBounds.Width, measuresize.Height));
				MaxY -= (int)measuresize.Height + 1;
			}

			e.Graphics.SetClip(new Rectangle(e.MarginBounds.Left, MinY, e.MarginBounds.Width, MaxY - MinY));

			int ColumnHeaderSize;
			int MyMinY = MinY;

			if (Row < Rows)
			{
				for (int Column = 0; Column < Columns.Count; Column++)
				{
					ReportColumn MyCol = (ReportColumn)Columns[Column];

					measuresize = MeasureColumnHeader(e, Column);
					// Auto-width columns start from their header width. Each data row measured
					// below can only widen it (Width keeps the widest value), so the final width
					// fits the widest cell measured.
					if (!MyCol.FixedWidth)
					{
						MyCol.Width = 0;
						MyCol.Width = (int)measuresize.Width + 1;
					}
					// The tallest header wins: text 13.8 high gives (int)13.8 + 1 = 14, and
					// ColumnHeaderSize then adds 2 * CellPadding, making 18 with the default
					// padding.
					if (measuresize.Height >= iColumnHeaderHeight)
						iColumnHeaderHeight = (int)measuresize.Height + 1;
				}

				ColumnHeaderSize = iColumnHeaderHeight + (CellPadding * 2);

				StartRow = Row;

				// The first page, and every later page when RepeatColumnHeaders is set, starts
				// with a group header; otherwise the row kind left by the previous page carries
				// over.
				if (StartRow == 0)
					NextRowType = RowType.GroupHeader;
				else if (RepeatColumnHeaders)
					NextRowType = RowType.GroupHeader;

				// Each pass builds the row for NextRowType, or none when that kind is turned off,
				// and sets MyRowType to the kind that follows: group header, column headers, data
				// rows, column footer, group footer, then either the next group header or, after
				// the last row, report totals.
				while (StartRow < Rows)
				{
					RowType MyRowType = RowType.ColumnHeaders;

					ReportRow MyRow = null;

					if (NextRowType == RowType.ColumnHeaders)
					{
						if ((PrintColumnHeaders && StartRow == 0) || RepeatColumnHeaders)
						{
							MyRow = new ReportRow(ColumnHeaderSize);
						}

						MyRowType = RowType.DataRow;
					} 
					else if  (NextRowType == RowType.ColumnFooter)
					{
						if (PrintGroupTotals)
						{
							// StartRow still points at the group's last data row here, because a
							// data row that leads into a footer does not advance it, so
							// GetGroupValue returns the finished group's value.
							int coltotalsize = 0;
							// measure total footer (column total)
							string GroupValue = GetGroupValue(StartRow);

							for (int Column = 0; Column < Columns.Count; Column++)
							{
								ReportColumn MyCol = (ReportColumn)Columns[Column];
								if (MyCol.Total)
								{
									measuresize = MeasureColumnFooter(e, Column, GroupValue);
									if (measuresize.Height >= coltotalsize)
										coltotalsize = (int)measuresize.Height + 1;
								}
							}

							MyRow = new ReportRow(GroupValue, coltotalsize + (CellPadding * 2), false, true);
						}

						if (Group)
							MyRowType = RowType.GroupFooter;
						else
							MyRowType = RowType.ReportTotals;
					}
						
					else if (NextRowType == RowType.ReportTotals)
					{
						// Report totals are built only at the last data row; otherwise no row is
						// added, and the null-row branch below ends the page.
						if (PrintReportTotals && StartRow == Rows - 1)
						{
							// measure total footer (report total)

							int coltotalsize = 0;

							for (int Column = 0; Column < Columns.Count; Column++)
							{
								ReportColumn MyCol = (ReportColumn)Columns[Column];
								if (MyCol.Total)
								{
									measuresize = MeasureColumnFooter(e, Column, null);
									// Totals rows add 4 instead of 1, which leaves room for the
									// second rule drawn 3 below their top and for the 3-pixel text
									// offset used when printing.
									if (measuresize.Height >= coltotalsize)
										coltotalsize = (int)measuresize.Height + 4;
								}
							}

							MyRow = new ReportRow(coltotalsize + (CellPadding * 2), true);

						}

						MyRowType = RowType.GroupHeader;
					}

					else if (NextRowType == RowType.GroupHeader)
					{
						if (Group)
						{
							measuresize = MeasureGroupHeader(e, GetGroupValue(StartRow));
							MyRow = new ReportRow(GetGroupValue(StartRow), (int)measuresize.Height + 1, false, false);
							// If the previous row has the same group value, the group began on an
							// earlier page, so the header is marked as a reprint.
							if (StartRow > 0 && GetGroupValue(StartRow) == GetGroupValue(StartRow - 1))
								MyRow.Reprint = true;
						}
						
						MyRowType = RowType.ColumnHeaders;
					}
					else if (NextRowType == RowType.GroupFooter)
					{
						if (Group)
						{
							measuresize = MeasureGroupFooter(e, GetGroupValue(StartRow));
							MyRow = new ReportRow(GetGroupValue(StartRow), (int)measuresize.Height, true, false);
						}

						if (StartRow == Rows - 1)
							MyRowType = RowType.ReportTotals;
						else
							MyRowType =  RowType.GroupHeader;
					}
					else if (NextRowType == RowType.DataRow)
					{
						int DataRowSize = 0;
						for (int Column = 0; Column < Columns.Count; Column++)
						{
							ReportColumn MyCol = (ReportColumn)Columns[Column];
							measuresize = MeasureCell(e, Column, StartRow);
							// Auto-width columns take this cell's measured width plus 1; padding
							// is added once during layout below.
							if (!MyCol.FixedWidth)
							{
								MyCol.Width = (int)measuresize.Width + 1;
							}
							if (measuresize.Height >= DataRowSize)
								DataRowSize = (int)measuresize.Height + 1;
						}

						MyRow = new ReportRow(StartRow, DataRowSize + (CellPadding * 2));

						// A column footer comes next when the following row is in another group
						// (with grouping on) or this is the last row: with the default groups, row
						// 34 leads to a footer because row 35 is Y.
						if (StartRow < Rows - 1)
						{
							if (GetGroupValue(StartRow + 1) != GetGroupValue(StartRow) && Group)
								MyRowType = RowType.ColumnFooter;
							else
								MyRowType = RowType.DataRow;
						}
						else
							MyRowType = RowType.ColumnFooter;
					}
					
					if (MyRow != null)
					{
						// A row is accepted only if it ends strictly above MaxY; MyMinY tracks the
						// running bottom of the accepted rows.
						if (MyMinY + MyRow.RowHeight < MaxY)
						{
							MyRows.Add(MyRow);

							MyMinY += MyRow.RowHeight;

							// Only a data row followed by another data row advances StartRow; a
							// data row leading into a footer keeps it, so the footer rows still
							// read that group.
							if (NextRowType == RowType.DataRow && MyRowType == RowType.DataRow)
							{
								StartRow=StartRow+1;
								NextRowType =  MyRowType;
							}
							else if (NextRowType == RowType.ReportTotals)
							{
								break;
							}
							else if (MyRowType == RowType.GroupHeader)
							{
								StartRow=StartRow+1;

								if (NewPageOnGroup)
								{
									NextRowType =  MyRowType;
									break;
								}
								else
									NextRowType =  MyRowType;
							}
							else
								NextRowType =  MyRowType;
						}
						else
						{
							// When a row does not fit, a trailing column-header or group-header
							// row is removed so a page never ends with headings that have no data
							// under them. NextRowType is reset to GroupHeader, so the next page
							// reprints the heading. A row not yet printed needs another page.
							PageFull = NextRowType == RowType.GroupHeader || NextRowType == RowType.ColumnHeaders || NextRowType == RowType.DataRow;
							if ((NextRowType == RowType.DataRow || NextRowType == RowType.ColumnHeaders) && MyRows.Count > 0)
							{
								if (((ReportRow)MyRows[MyRows.Count - 1]).Type == RowType.ColumnHeaders || ((ReportRow)MyRows[MyRows.Count - 1]).Type == RowType.GroupHeader)
								{
									MyRows.RemoveAt(MyRows.Count - 1);
									NextRowType = RowType.GroupHeader;
								}

								// A group header left just above a removed column-header row would
								// also end the page without data under it, so it is removed too.
								if (MyRows.Count > 0 && ((ReportRow)MyRows[MyRows.Count - 1]).Type == RowType.GroupHeader)
									MyRows.RemoveAt(MyRows.Count - 1);
							}
							
							break;
						}
					}
					else
					{
						if (NextRowType == RowType.ReportTotals)
							break;

						NextRowType = MyRowType;
					}
				}

				// right, now while measuring, we worked out what rows need to be printed.

				int i;

				// Layout pass: MyMinY restarts at the body top, and columns are placed left to
				// right from the margin, with auto-width columns widened by padding on both sides;
				// ColumnX ends at the table's right edge.
				MyMinY = MinY;

				int ColumnX = e.MarginBounds.Left;
				for (i = 0; i < Columns.Count; i++)
				{
					ReportColumn MyCol = (ReportColumn)Columns[i];
					if (!MyCol.FixedWidth)
					{
						MyCol.Width += CellPadding * 2;
					}
					MyCol.X = ColumnX;
					ColumnX += MyCol.Width;
				}

				int LineY = MinY;

				// draw grid
				// just do a thing where there are no odd rows in grid

				if (DrawGrid || HDividingLines || VDividingLines)
				{
					int i2 = 0;
					int StartY = MinY;
					while (i2 < MyRows.Count)
					{
						LineY = StartY;
						ReportRow MyRow = (ReportRow)MyRows[i2];
						while (MyRow.Type != RowType.GroupHeader && MyRow.Type != RowType.GroupFooter)
						{
							LineY += MyRow.RowHeight;

							if (DrawGrid || HDividingLines)
							{
								e.Graphics.DrawLine(Pens.DarkGray, e.MarginBounds.Left, LineY, ColumnX, LineY);

								if (MyRow.Type == RowType.ReportTotals)
									e.Graphics.DrawLine(Pens.DarkGray, e.MarginBounds.Left, LineY - MyRow.RowHeight + 3, ColumnX, LineY - MyRow.RowHeight + 3);
							}
							
							i2++;
							if (i2 >= MyRows.Count)
								break;

							MyRow = (ReportRow)MyRows[i2];
						}
						// LineY equal to StartY means the run was empty because the current row is
						// a group header or footer, so its height is skipped and the walk moves
						// past it.
						if (LineY > StartY)
						{
							for (int iColumn = 1; iColumn < Columns.Count; iColumn++)
							{
								if (DrawGrid || VDividingLines)
								{
									e.Graphics.DrawLine(Pens.DarkGray, ((ReportColumn)Columns[iColumn]).X, StartY, ((ReportColumn)Columns[iColumn]).X, LineY);
								}
							}

							if (DrawGrid)
							{
								e.Graphics.DrawRectangle(Pens.DarkGray, ((ReportColumn)Columns[0]).X, StartY, ColumnX - ((ReportColumn)Columns[0]).X, LineY - StartY);
							}

							StartY += LineY - StartY;
						}
						else
						{
							StartY += MyRow.RowHeight;
							i2++;
						}
					}
				}
				else if (OutlineColumnHeaderAndFooter)
				{
					// Without grid lines, column header, column footer and totals rows can still
					// get lines above and below them, and totals also get the extra rule 3 below
					// their top.
					for (int iRow = 0; iRow < MyRows.Count; iRow++)
					{
						ReportRow MyRow = (ReportRow)MyRows[iRow];
						LineY += MyRow.RowHeight;
						
						if (MyRow.Type == RowType.ColumnFooter || MyRow.Type == RowType.ColumnHeaders || MyRow.Type == RowType.ReportTotals)
						{
							e.Graphics.DrawLine(Pens.DarkGray, e.MarginBounds.Left, LineY, ColumnX, LineY);
							if (MyRow.Type == RowType.ReportTotals)
								e.Graphics.DrawLine(Pens.DarkGray, e.MarginBounds.Left, LineY - MyRow.RowHeight + 3, ColumnX, LineY - MyRow.RowHeight + 3);
							e.Graphics.DrawLine(Pens.DarkGray, e.MarginBounds.Left, LineY - MyRow.RowHeight, ColumnX, LineY - MyRow.RowHeight);
						}
					}
				}

				// Print rows

				for (int iRow = 0; iRow < MyRows.Count; iRow++)
				{
					// Rows are drawn top-down from MinY using the X and Width values fixed above;
					// group rows span the full margin width, and totals text sits 3 below the row
					// top, under the double rule.
					ReportRow MyRow = (ReportRow)MyRows[iRow];

					switch (MyRow.Type)
					{
						case RowType.ColumnHeaders:
							for (int Column = 0; Column < Columns.Count; Column++)
							{
								ReportColumn MyCol = (ReportColumn)Columns[Column];
								PrintColumnHeader(e, Column, new RectangleF(MyCol.X, MyMinY, MyCol.Width, MyRow.RowHeight));
							}
							break;
						case RowType.ColumnFooter:
							for (int Column = 0; Column < Columns.Count; Column++)
							{
								ReportColumn MyCol = (ReportColumn)Columns[Column];
								if (MyCol.Total)
									PrintColumnFooter(e, Column, new RectangleF(MyCol.X, MyMinY, MyCol.Width, MyRow.RowHeight), MyRow.GroupValue);
							}
							break;
						case RowType.ReportTotals:
							for (int Column = 0; Column < Columns.Count; Column++)
							{
								ReportColumn MyCol = (ReportColumn)Columns[Column];
								if (MyCol.Total)
									PrintColumnFooter(e, Column, new RectangleF(MyCol.X, MyMinY + 3, MyCol.Width, MyRow.RowHeight - 3), MyRow.GroupValue);
							}
							break;
						case RowType.GroupHeader:
							PrintGroupHeader(e, MyRow.GroupValue, new RectangleF(e.MarginBounds.Left, MyMinY, e.MarginBounds.Width, MyRow.RowHeight), MyRow.Reprint);
							break;
						case RowType.GroupFooter:
							PrintGroupFooter(e, MyRow.GroupValue, new RectangleF(e.MarginBounds.Left, MyMinY, e.MarginBounds.Width, MyRow.RowHeight));
							break;
						case RowType.DataRow:
							for (int Column = 0; Column < Columns.Count; Column++)
							{
								ReportColumn MyCol = (ReportColumn)Columns[Column];

								PrintCell(e, Column, MyRow.DataRowIndex, new RectangleF(MyCol.X, MyMinY, MyCol.Width, MyRow.RowHeight));
							}
							break;
					}

					MyMinY += MyRow.RowHeight;
				}
			}

			Row = StartRow;

			// More pages follow until the last row index is reached, or while a row did not fit. On
			// the final page the report footer is printed only if it fits, or if the page is
			// otherwise empty.
			if (Row < Rows - 1 || PageFull)
			{
				e.HasMorePages = true;
			}
			else
			{
				measuresize = MeasureReportFooter(e);
				if (measuresize.Height + MyMinY > MaxY && MyMinY > MinY)
				{
					e.HasMorePages = true;
				}
				else
				{
					OnPrintReportFooter(e, new RectangleF(e.MarginBounds.Left, MyMinY, e.MarginBounds.Width, measuresize.Height));
					e.HasMorePages = false;
				}
			}
		}

	}
}

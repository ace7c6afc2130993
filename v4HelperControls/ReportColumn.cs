/*
 * Describes one report column: header text, x position, width, total flag and alignment, with a
 * StringFormat cached on first use.
 */
using System.Drawing;

namespace v4HelperControls
{
	public class ReportColumn
	{
		StringFormat format;

		public string Text = string.Empty;
		private int mWidth = 0;
		public int X = 0;
		public bool Total = false;

		private StringAlignment mAlign = StringAlignment.Near;

		public bool FixedWidth = false;

		public ReportColumn(string name)
		{
			Text = name;
		}

		public StringFormat Format
		{
			get
			{
				// Built lazily with the current alignment and ellipsis trimming, so setting Align
				// before first use needs no rebuild.
				if(format == null)
				{
					format = new StringFormat();
					format.Alignment = mAlign;
					format.Trimming = StringTrimming.EllipsisCharacter;
				}

				return format;
			}
		}
		public StringAlignment Align
		{
			get
			{
				return mAlign;
			}
			set
			{
				mAlign = value;
				if(format != null)
				{
					format = new StringFormat();
					format.Alignment = mAlign;
					format.Trimming = StringTrimming.EllipsisCharacter;
				}
			}
		}
		public int Width
		{
			get
			{
				return mWidth;
			}
			// Unless FixedWidth, width only grows and 0 resets it: from 40, setting 30 keeps 40,
			// 55 gives 55, 0 gives 0.
			set
			{
				if(FixedWidth)
				{
					mWidth = value;
					return;
				}

				if(value > mWidth)
				{
					mWidth = value;
					return;
				}

				if(value == 0)
				{
					mWidth = 0;
				}
			}
		}
	}
}

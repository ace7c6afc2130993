using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;

namespace v4HelperControls
{
	public class ScreenPrint: BitmapReport
	{
		//this is the Win32 BitBlt function
		//it copies an area of memory from one area to the other 
		//performing a Raster Operation (hence the Rop code), in this case SRCCOPY
		[DllImport("gdi32.dll")]
		private static extern int BitBlt(IntPtr hdcDest, // handle to destination device context
			Int16 nXDest,	// x-coord of destination upper-left corner
			Int16 nYDest,   // y-coord of destination upper-left corner
			Int16 nWidth,   // width of destination rectangle
			Int16 nHeight,  // height of destination rectangle
			IntPtr hdcSrc,  // handle to source device context
			Int16 nXSrc,    // x-coordinate of source upper-left corner
			Int16 nYSrc,    // y-coordinate of source upper-left corner
			System.Int32 dwRop  // raster operation code
			);

		/// <summary>
		/// Returns a 100x100 blank bitmap when the form has no window handle yet, since there is
		/// nothing to copy.
		/// </summary>
		private static Bitmap CaptureScreen(Form form)
		{
			//Get a graphics object from the control that captures it's image
			Bitmap bitmap = null;
			if(!form.IsHandleCreated)
			{
				return new Bitmap(100,100);
			}

			try
			{
				Graphics g1;
				g1 = form.CreateGraphics();
				// The bitmap spans the whole form size, but only the client area is copied, so the
				// rest stays blank.
				bitmap = new Bitmap(form.Width, form.Height, g1);
				Graphics g2 = Graphics.FromImage(bitmap);
				//get device contexts
				IntPtr dc1 = g1.GetHdc();
				// Both HDCs must be released before the Graphics objects are used again or
				// disposed.
				IntPtr dc2 = g2.GetHdc();
				//copy the items from one dc to the other
				//using the srccopy op code
				BitBlt(dc2,0,0,
					Convert.ToInt16(form.ClientRectangle.Width), 
					Convert.ToInt16(form.ClientRectangle.Height),
					dc1, 0,0,(int)CopyPixelOperation.SourceCopy);
				//release device contexts
				g1.ReleaseHdc(dc1);
				g2.ReleaseHdc(dc2);			
				g1.Dispose();
				g2.Dispose();
			}catch{}

			return bitmap;
		}

		/// <summary>
		/// The capture happens at construction, so the form must be showing on screen at that
		/// moment.
		/// </summary>
		public ScreenPrint(Form frm):base (CaptureScreen(frm))
		{
		}
	}
}

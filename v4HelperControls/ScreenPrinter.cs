/*
 * Opens a print or preview dialog for an image of a form, captured as the ScreenPrint is built,
 * then disposes document and dialog.
 */
using System.Windows.Forms;
using System.Drawing.Printing;

namespace v4HelperControls
{
	public class ScreenPrinter
	{
		public ScreenPrinter()
		{
		}

		public void Print(Form form)
		{
			PrintDialog pd = new PrintDialog();
			pd.Document = new ScreenPrint(form);
			// Printing happens only on OK; the document is disposed either way.
			if(pd.ShowDialog() == DialogResult.OK)
			{
				pd.Document.Print();
			}
			pd.Document.Dispose();
			pd.Dispose();
		}

		public void Preview(Form form)
		{
			PrintPreviewDialog pd = new PrintPreviewDialog();
			pd.Document = new ScreenPrint(form);
			pd.ShowDialog();
			pd.Document.Dispose();
			pd.Dispose();
		}




	}
}

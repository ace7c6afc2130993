// Stand-in for CP.Windows.Forms.ShellFolderBrowser (a shell folder-picker component): a folder
// picker over WinForms' FolderBrowserDialog.
//
// Under Mono the dialog is a form titled "Browse For Folder" (Application.OpenForms); a test
// answers it with its OK or Cancel button, or chooses a folder by setting SelectedPath on the
// FolderBrowserDialog behind it (the form's non-public field "owner") and then DialogResult = OK.
using System.ComponentModel;
using System.Windows.Forms;

namespace CP.Windows.Forms
{
	public class ShellFolderBrowser : Component
	{
		readonly FolderBrowserDialog dialog = new FolderBrowserDialog();

		/// <summary>The text shown above the folders.</summary>
		public string Title { get; set; }

		/// <summary>The folder the picker starts at; after OK, the folder chosen.</summary>
		public string FolderPath { get; set; } = "";

		/// <summary>Shows the picker; true when the user pressed OK.</summary>
		public bool ShowDialog()
		{
			dialog.Description = Title ?? "";
			dialog.SelectedPath = FolderPath ?? "";
			if (dialog.ShowDialog() != DialogResult.OK) return false;
			FolderPath = dialog.SelectedPath;
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) dialog.Dispose();
			base.Dispose(disposing);
		}
	}
}

// Part of the Word8 stand-in: the Documents of an ApplicationClass.
using System.IO;

namespace Word8
{
	internal class WordDocuments : Documents
	{
		readonly ApplicationClass app;

		internal WordDocuments(ApplicationClass app)
		{
			this.app = app;
		}

		/// <summary>Opens (notes) an existing file as the active document.</summary>
		public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
			ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
			ref object WritePasswordTemplate, ref object Format)
		{
			string file = (string)FileName;
			if (!File.Exists(file)) throw new FileNotFoundException("Word could not find the file " + file + ".", file);
			ApplicationClass.Report("Open " + file);
			return app.Add(new WordDocument(app, file));
		}
	}
}

// Part of the Word8 stand-in: a document of an ApplicationClass; reports what is done to it.
using System.IO;
using System.Reflection;

namespace Word8
{
	internal class WordDocument : Document
	{
		readonly ApplicationClass app;
		readonly WordMailMerge mailMerge;
		/// <summary>The letter template a merged document was merged from.</summary>
		readonly string template;

		internal WordDocument(ApplicationClass app, string name, string template = null)
		{
			this.app = app;
			Name = name;
			this.template = template;
			mailMerge = new WordMailMerge(app, this);
		}

		/// <summary>The file opened or saved as, or the name of a new document.</summary>
		internal string Name { get; private set; }

		public MailMerge MailMerge
		{
			get { return mailMerge; }
		}

		public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
		{
			app.Open.Remove(this);
			ApplicationClass.Report("Close " + Name + (true.Equals(SaveChanges) ? ", saving changes" : ""));
		}

		public void PrintOut(ref object Background, ref object Append, ref object Range, ref object OutputFileName,
			ref object From, ref object To, ref object Item, ref object Copies, ref object Pages, ref object PageType,
			ref object PrintToFile, ref object Collate, ref object ActivePrinterMacGX, ref object ManualDuplexPrint)
		{
			object copies = Copies is Missing ? 1 : Copies;
			ApplicationClass.Report("PrintOut " + Name + ", copies " + copies);
		}

		public void Save()
		{
			ApplicationClass.Report("Save " + Name);
		}

		public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
			ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
			ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter)
		{
			ApplicationClass.Report("SaveAs " + Name + " -> " + FileName);
			// A document opened from a file is saved under the new name as it stands; a merged
			// document as the template it was merged from, since the stand-in merges nothing.
			string from = template ?? Name;
			if (File.Exists(from))
				File.Copy(from, (string)FileName, true);
			Name = (string)FileName;
		}
	}
}

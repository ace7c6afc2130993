// Stand-in for Word8._Document (Microsoft Word's automation interface): what can be done to a document.
namespace Word8
{
	/// <summary>
	/// Word's _Document has many more members; only these five are declared here.
	/// </summary>
	public interface _Document
	{
		void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
		MailMerge MailMerge { get; }
		void PrintOut(ref object Background, ref object Append, ref object Range, ref object OutputFileName,
			ref object From, ref object To, ref object Item, ref object Copies, ref object Pages, ref object PageType,
			ref object PrintToFile, ref object Collate, ref object ActivePrinterMacGX, ref object ManualDuplexPrint);
		void Save();
		void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password,
			ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts,
			ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter);
	}
}

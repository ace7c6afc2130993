// Stand-in for Word8.WdPrintOutRange (Microsoft Word's automation interface): what part of a document to print; the value used.
namespace Word8
{
	public enum WdPrintOutRange
	{
		wdPrintAllDocument = 0
	}
}

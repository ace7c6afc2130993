// Stand-in for Word8.WdPrintOutPages (Microsoft Word's automation interface): which pages to print; the value used.
namespace Word8
{
	public enum WdPrintOutPages
	{
		wdPrintAllPages = 0
	}
}

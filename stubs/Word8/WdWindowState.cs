// Stand-in for Word8.WdWindowState (Microsoft Word's automation interface): the state of Word's window; the value used.
namespace Word8
{
	public enum WdWindowState
	{
		wdWindowStateMaximize = 1
	}
}

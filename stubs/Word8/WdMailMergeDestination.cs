// Stand-in for Word8.WdMailMergeDestination (Microsoft Word's automation interface): where a mail merge sends its result; the value used.
namespace Word8
{
	public enum WdMailMergeDestination
	{
		wdSendToNewDocument = 0
	}
}

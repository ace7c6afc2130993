// Stand-in for Word8.Document (Microsoft Word's automation interface): a document.
namespace Word8
{
	public interface Document : _Document
	{
	}
}

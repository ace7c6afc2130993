// Stand-in for Word8.MailMerge (Microsoft Word's automation interface): a document's mail merge.
namespace Word8
{
	public interface MailMerge
	{
		WdMailMergeDestination Destination { get; set; }
		void Execute(ref object Pause);
		void OpenDataSource(string Name, ref object Format, ref object ConfirmConversions, ref object ReadOnly,
			ref object LinkToSource, ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate,
			ref object Revert, ref object WritePasswordDocument, ref object WritePasswordTemplate, ref object Connection,
			ref object SQLStatement, ref object SQLStatement1);
		void OpenHeaderSource(string Name, ref object Format, ref object ConfirmConversions, ref object ReadOnly,
			ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate, ref object Revert,
			ref object WritePasswordDocument, ref object WritePasswordTemplate);
	}
}

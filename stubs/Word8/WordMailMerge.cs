// Part of the Word8 stand-in: the mail merge of a WordDocument; notes its sources and, on Execute,
// reports the merge and makes its result (a new, unsaved document) the active document.
using System;
using System.IO;

namespace Word8
{
	internal class WordMailMerge : MailMerge
	{
		readonly ApplicationClass app;
		readonly WordDocument document;
		string dataSource;

		internal WordMailMerge(ApplicationClass app, WordDocument document)
		{
			this.app = app;
			this.document = document;
		}

		public WdMailMergeDestination Destination { get; set; }

		public void OpenDataSource(string Name, ref object Format, ref object ConfirmConversions, ref object ReadOnly,
			ref object LinkToSource, ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate,
			ref object Revert, ref object WritePasswordDocument, ref object WritePasswordTemplate, ref object Connection,
			ref object SQLStatement, ref object SQLStatement1)
		{
			// Unlike Word, the file is only named here, never opened.
			dataSource = Name;
			ApplicationClass.Report("MailMerge.OpenDataSource " + document.Name + " <- " + Name);
		}

		public void OpenHeaderSource(string Name, ref object Format, ref object ConfirmConversions, ref object ReadOnly,
			ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate, ref object Revert,
			ref object WritePasswordDocument, ref object WritePasswordTemplate)
		{
			ApplicationClass.Report("MailMerge.OpenHeaderSource " + document.Name + " <- " + Name);
		}

		public void Execute(ref object Pause)
		{
			if (dataSource == null) throw new InvalidOperationException("This document has no mail merge data source.");
			string merged = "Merged " + Path.GetFileName(document.Name);
			ApplicationClass.Report("MailMerge.Execute " + document.Name + " with " + dataSource + " -> " + merged);
			// Destination is ignored and no data is merged; the new document only remembers this
			// one's file for its SaveAs to copy.
			app.Add(new WordDocument(app, merged, document.Name));
		}
	}
}

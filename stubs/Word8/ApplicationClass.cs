// Stand-in for Word8.ApplicationClass (Microsoft Word's automation interface; Word is not rebuilt).
// It keeps and reports what it is asked to do (the files opened, the data source merged, what was
// printed or saved) and merges or prints nothing itself; Save As copies the file a document was
// opened or merged from. Each request is added to Log and written to standard error as "Word: ...".
using System;
using System.Collections.Generic;

namespace Word8
{
	public class ApplicationClass : Application
	{
		/// <summary>What Word was asked to do, by every instance, in order.</summary>
		public static readonly List<string> Log = new List<string>();

		internal readonly List<Document> Open = new List<Document>();
		readonly WordDocuments documents;
		bool visible;

		public ApplicationClass()
		{
			documents = new WordDocuments(this);
			Report("Start");
		}

		internal Document Add(Document document)
		{
			Open.Add(document);
			return document;
		}

		internal static void Report(string request)
		{
			lock (Log) Log.Add(request);
			Console.Error.WriteLine("Word: " + request);
		}

		public void Activate()
		{
			Report("Activate");
		}

		/// <summary>The document opened or made last that is still open.</summary>
		public Document ActiveDocument
		{
			get
			{
				if (Open.Count == 0) throw new InvalidOperationException("This command is not available because no document is open.");
				return Open[Open.Count - 1];
			}
		}

		public Documents Documents
		{
			get { return documents; }
		}

		/// <summary>This library's folder, which holds the placeholder winword.exe.</summary>
		public string Path
		{
			get { return System.IO.Path.GetDirectoryName(typeof(ApplicationClass).Assembly.Location); }
		}

		public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
		{
			Open.Clear();
			Report("Quit");
		}

		public bool Visible
		{
			get { return visible; }
			set { visible = value; Report("Visible = " + value); }
		}

		public WdWindowState WindowState { get; set; }
	}
}

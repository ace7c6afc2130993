using System;
using System.Windows.Forms;

namespace DebtManagerTest
{
	/// <summary>
	/// A node of the case's "other items" tree. A heading has only its text; a list node also has
	/// the query that counts the case's items ("... Where CaseID = ?") and the manager that lists,
	/// adds, edits and deletes them.
	/// </summary>
	public class OtherNode : TreeNode
	{
		public OtherListManager Manager;
		private string mCaption;
		private string mCountSQL;

		public OtherNode(string text, int image, int selectedImage) : base(text, image, selectedImage)
		{
			mCaption = text;
		}

		public OtherNode(string text, int image, int selectedImage, string countSQL) : this(text, image, selectedImage)
		{
			mCountSQL = countSQL;
		}

		public OtherNode(string text, int image, int selectedImage, string countSQL, OtherListManager manager) : this(text, image, selectedImage, countSQL)
		{
			Manager = manager;
		}

		/// <summary>
		/// Null for a heading, which shows no count.
		/// </summary>
		public string CountSQL
		{
			get { return mCountSQL; }
		}

		/// <summary>
		/// Shows the count after the node's own text, e.g. "Valuations (3)".
		/// </summary>
		public void ShowCount(int count)
		{
			Text = mCaption + " (" + count + ")";
		}
	}
}

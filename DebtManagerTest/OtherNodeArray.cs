using System;
using System.Collections;
using System.Data.OleDb;
using System.Windows.Forms;

namespace DebtManagerTest
{
	/// <summary>
	/// Holds the top-level nodes of the "other items" tree and keeps their counts up to date for
	/// the open case.
	/// </summary>
	public class OtherNodeArray
	{
		public OtherNode[] OtherNodes;

		private delegate void ShowCountHandler(int count);

		public OtherNodeArray(OtherNode[] nodes)
		{
			OtherNodes = nodes;
		}

		/// <summary>
		/// Counts every node's items (children too) for CSession.CaseID. It runs as a thread of its
		/// own, which may be aborted when another case opens, so it queries through a connection of
		/// its own (cMyDB's shared one must not be used by two threads at once) and changes the
		/// node texts on the thread that owns the tree.
		/// </summary>
		public void UpdateNodes()
		{
			int CaseID = CSession.CaseID;
			OleDbConnection conn = cMyDB.NewConnection();
			try
			{
				conn.Open();
				UpdateNodes(OtherNodes, conn, CaseID);
			}
			finally
			{
				conn.Dispose();
			}
		}

		private void UpdateNodes(IList nodes, OleDbConnection conn, int CaseID)
		{
			foreach (OtherNode node in nodes)
			{
				if (node.CountSQL != null)
				{
					OleDbCommand cmd = NewCountCommand(node, CaseID);
					cmd.Connection = conn;
					int count = Convert.ToInt32(cmd.ExecuteScalar());
					cmd.Dispose();

					TreeView tvw = node.TreeView;
					if (tvw != null && tvw.InvokeRequired)
						tvw.Invoke(new ShowCountHandler(node.ShowCount), new object[] { count });
					else
						node.ShowCount(count);
				}
				UpdateNodes(node.Nodes, conn, CaseID);
			}
		}

		/// <summary>
		/// Recounts one node after an add, edit or delete; a heading is left as it is.
		/// </summary>
		public void UpdateNodeText(OtherNode node, int CaseID)
		{
			if (node.CountSQL == null) return;
			OleDbCommand cmd = NewCountCommand(node, CaseID);
			node.ShowCount(Convert.ToInt32(cMyDB.GetResult(cmd)));
			cmd.Dispose();
		}

		private static OleDbCommand NewCountCommand(OtherNode node, int CaseID)
		{
			OleDbCommand cmd = new OleDbCommand(node.CountSQL);
			cmd.Parameters.Add(CUtil.NewParam("CaseID", OleDbType.Integer, CaseID));
			return cmd;
		}
	}
}

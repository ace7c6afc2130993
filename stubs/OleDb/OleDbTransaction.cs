// Stands in for System.Data.OleDb.OleDbTransaction (Jet 4.0 through OLE DB), replaced by SQLite here.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public sealed class OleDbTransaction : DbTransaction
	{
		readonly OleDbConnection connection;
		internal readonly SqliteTransaction Inner;

		internal OleDbTransaction(OleDbConnection connection, SqliteTransaction inner)
		{
			this.connection = connection;
			Inner = inner;
		}

		public new OleDbConnection Connection
		{
			get { return connection; }
		}

		protected override DbConnection DbConnection
		{
			get { return connection; }
		}

		public override IsolationLevel IsolationLevel
		{
			get { return Inner.IsolationLevel; }
		}

		/// <summary>
		/// Commit and Rollback go straight to the SQLite transaction, with no OLE DB provider
		/// behind them.
		/// </summary>
		public override void Commit()
		{
			Inner.Commit();
		}

		public override void Rollback()
		{
			Inner.Rollback();
		}
	}
}

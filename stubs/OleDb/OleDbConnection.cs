// Stands in for System.Data.OleDb.OleDbConnection: the Jet 4.0 provider reached through OLE DB.
// Here the connection string's Data Source names a SQLite database file, opened through Mono.Data.Sqlite.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	/// <summary>
	/// One SQLite connection while open; SELECT @@IDENTITY answers for the inserts made on it, as Jet
	/// did per connection. The file must exist, as a Jet database had to.
	/// </summary>
	public sealed class OleDbConnection : DbConnection
	{
		string connectionString = "";
		internal SqliteConnection Inner;

		public OleDbConnection()
		{
		}

		public OleDbConnection(string connectionString)
		{
			ConnectionString = connectionString;
		}

		public override string ConnectionString
		{
			get { return connectionString; }
			set { connectionString = value ?? ""; }
		}

		public override string DataSource
		{
			get
			{
				var b = new DbConnectionStringBuilder();
				b.ConnectionString = connectionString;
				object path;
				return b.TryGetValue("Data Source", out path) ? Convert.ToString(path).Replace('\\', IO.Path.DirectorySeparatorChar) : "";
			}
		}

		public override string Database
		{
			get { return ""; }
		}

		public override string ServerVersion
		{
			get { return Inner == null ? "" : Inner.ServerVersion; }
		}

		public override ConnectionState State
		{
			get { return Inner == null ? ConnectionState.Closed : ConnectionState.Open; }
		}

		public override void Open()
		{
			if (Inner != null)
				throw new InvalidOperationException("The connection is already open.");
			var b = new SqliteConnectionStringBuilder();
			b.DataSource = DataSource;
			b.FailIfMissing = true;
			var c = new SqliteConnection(b.ConnectionString);
			try
			{
				c.Open();
				using (var pragma = c.CreateCommand())
				{
					pragma.CommandText = "PRAGMA busy_timeout = 10000";
					pragma.ExecuteNonQuery();
				}
			}
			catch (SqliteException ex)
			{
				c.Dispose();
				throw new OleDbException(ex);
			}
			Inner = c;
			OnStateChange(new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open));
		}

		public override void Close()
		{
			if (Inner == null) return;
			Inner.Dispose();
			Inner = null;
			OnStateChange(new StateChangeEventArgs(ConnectionState.Open, ConnectionState.Closed));
		}

		public new OleDbTransaction BeginTransaction()
		{
			return (OleDbTransaction)BeginDbTransaction(IsolationLevel.Unspecified);
		}

		protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
		{
			if (Inner == null)
				throw new InvalidOperationException("The connection is not open.");
			return new OleDbTransaction(this, Inner.BeginTransaction());
		}

		public override void ChangeDatabase(string databaseName)
		{
			throw new NotSupportedException();
		}

		protected override DbCommand CreateDbCommand()
		{
			var c = new OleDbCommand();
			c.Connection = this;
			return c;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) Close();
			base.Dispose(disposing);
		}
	}
}

// Stands in for System.Data.OleDb.OleDbCommand (Jet 4.0 through OLE DB), replaced by SQLite here.
using System.ComponentModel;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	/// <summary>
	/// Runs Jet SQL on the connection's SQLite database: the text rewritten by Jet.Rewrite, each
	/// parameter bound to the next ? in order, whatever its name.
	/// </summary>
	public sealed class OleDbCommand : DbCommand
	{
		string commandText = "";
		OleDbConnection connection;
		OleDbTransaction transaction;
		readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

		public OleDbCommand()
		{
			UpdatedRowSource = UpdateRowSource.Both;
			CommandType = CommandType.Text;
		}

		public OleDbCommand(string cmdText) : this()
		{
			CommandText = cmdText;
		}

		public OleDbCommand(string cmdText, OleDbConnection connection) : this(cmdText)
		{
			Connection = connection;
		}

		public override string CommandText
		{
			get { return commandText; }
			set { commandText = value ?? ""; }
		}

		/// <summary>
		/// CommandTimeout defaults to 0 here and is never passed on to SQLite. The real
		/// OleDbCommand defaults to 30 seconds.
		/// </summary>
		public override int CommandTimeout { get; set; }
		public override CommandType CommandType { get; set; }
		public override bool DesignTimeVisible { get; set; }
		public override UpdateRowSource UpdatedRowSource { get; set; }

		public new OleDbConnection Connection
		{
			get { return connection; }
			set { connection = value; }
		}

		protected override DbConnection DbConnection
		{
			get { return connection; }
			set { connection = (OleDbConnection)value; }
		}

		public new OleDbTransaction Transaction
		{
			get { return transaction; }
			set { transaction = value; }
		}

		protected override DbTransaction DbTransaction
		{
			get { return transaction; }
			set { transaction = (OleDbTransaction)value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public new OleDbParameterCollection Parameters
		{
			get { return parameters; }
		}

		protected override DbParameterCollection DbParameterCollection
		{
			get { return parameters; }
		}

		protected override DbParameter CreateDbParameter()
		{
			return new OleDbParameter();
		}

		SqliteCommand Build()
		{
			if (connection == null || connection.Inner == null)
				throw new InvalidOperationException("ExecuteReader requires an open and available Connection.");
			SqliteCommand c = connection.Inner.CreateCommand();
			c.CommandText = Jet.Rewrite(commandText);
			if (transaction != null) c.Transaction = transaction.Inner;
			foreach (OleDbParameter p in parameters)
				c.Parameters.Add(new SqliteParameter { Value = Jet.ToDb(p) });
			return c;
		}

		public override int ExecuteNonQuery()
		{
			using (SqliteCommand c = Build())
			{
				try
				{
					return c.ExecuteNonQuery();
				}
				catch (SqliteException ex)
				{
					throw new OleDbException(ex);
				}
			}
		}

		public override object ExecuteScalar()
		{
			using (OleDbDataReader r = ExecuteReader())
				return r.Read() ? r.GetValue(0) : null;
		}

		public new OleDbDataReader ExecuteReader()
		{
			return ExecuteReader(CommandBehavior.Default);
		}

		public new OleDbDataReader ExecuteReader(CommandBehavior behavior)
		{
			SqliteCommand c = Build();
			try
			{
				return new OleDbDataReader(c.ExecuteReader(behavior & ~CommandBehavior.CloseConnection), c,
					(behavior & CommandBehavior.CloseConnection) != 0 ? connection : null);
			}
			catch (SqliteException ex)
			{
				c.Dispose();
				throw new OleDbException(ex);
			}
		}

		protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
		{
			return ExecuteReader(behavior);
		}

		/// <summary>
		/// Prepare does nothing in this stub. The real OleDbCommand prepares the command on the
		/// provider and throws if the connection is not open.
		/// </summary>
		public override void Prepare()
		{
		}

		public override void Cancel()
		{
		}
	}
}

// Stands in for System.Data.OleDb.OleDbDataReader (Jet 4.0 through OLE DB), replaced by SQLite here.
using System.Collections;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	/// <summary>Rows from SQLite with each column given the CLR type Jet gave it (Jet.ClrType).</summary>
	public sealed class OleDbDataReader : DbDataReader
	{
		readonly SqliteDataReader inner;
		readonly SqliteCommand command;
		readonly OleDbConnection closeWith;
		Type[] types;

		internal OleDbDataReader(SqliteDataReader inner, SqliteCommand command, OleDbConnection closeWith)
		{
			this.inner = inner;
			this.command = command;
			this.closeWith = closeWith;
		}

		public override Type GetFieldType(int ordinal)
		{
			if (types == null || types.Length != inner.FieldCount)
			{
				types = new Type[inner.FieldCount];
				for (int i = 0; i < types.Length; i++)
					types[i] = Jet.ClrType(inner.GetDataTypeName(i), inner.GetFieldType(i));
			}
			return types[ordinal];
		}

		public override object GetValue(int ordinal)
		{
			return Jet.ToClr(inner.GetValue(ordinal), GetFieldType(ordinal));
		}

		public override int GetValues(object[] values)
		{
			int n = Math.Min(values.Length, FieldCount);
			for (int i = 0; i < n; i++) values[i] = GetValue(i);
			return n;
		}

		public override DataTable GetSchemaTable()
		{
			DataTable t = inner.GetSchemaTable();
			if (t == null) return null;
			// The DataType column is made writable and overwritten with GetFieldType's Jet types,
			// so FillSchema builds columns of those types rather than of the types SQLite reports.
			t.Columns["DataType"].ReadOnly = false;
			for (int i = 0; i < t.Rows.Count; i++)
				t.Rows[i]["DataType"] = GetFieldType(i);
			return t;
		}

		public override bool Read()
		{
			try
			{
				return inner.Read();
			}
			catch (SqliteException ex)
			{
				throw new OleDbException(ex);
			}
		}

		public override void Close()
		{
			if (inner.IsClosed) return;
			inner.Close();
			command.Dispose();
			if (closeWith != null) closeWith.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) Close();
			base.Dispose(disposing);
		}

		public override bool NextResult() { return inner.NextResult(); }
		public override int Depth { get { return 0; } }
		public override int FieldCount { get { return inner.FieldCount; } }
		public override bool HasRows { get { return inner.HasRows; } }
		public override bool IsClosed { get { return inner.IsClosed; } }
		public override int RecordsAffected { get { return inner.RecordsAffected; } }
		public override object this[int ordinal] { get { return GetValue(ordinal); } }
		public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
		public override string GetName(int ordinal) { return inner.GetName(ordinal); }
		public override int GetOrdinal(string name) { return inner.GetOrdinal(name); }
		public override string GetDataTypeName(int ordinal) { return inner.GetDataTypeName(ordinal); }
		public override bool IsDBNull(int ordinal) { return inner.IsDBNull(ordinal); }
		public override bool GetBoolean(int ordinal) { return (bool)GetValue(ordinal); }
		public override byte GetByte(int ordinal) { return (byte)GetValue(ordinal); }
		public override char GetChar(int ordinal) { return (char)GetValue(ordinal); }
		public override DateTime GetDateTime(int ordinal) { return (DateTime)GetValue(ordinal); }
		public override decimal GetDecimal(int ordinal) { return (decimal)GetValue(ordinal); }
		public override double GetDouble(int ordinal) { return (double)GetValue(ordinal); }
		public override float GetFloat(int ordinal) { return (float)GetValue(ordinal); }
		public override Guid GetGuid(int ordinal) { return (Guid)GetValue(ordinal); }
		public override short GetInt16(int ordinal) { return (short)GetValue(ordinal); }
		public override int GetInt32(int ordinal) { return (int)GetValue(ordinal); }
		public override long GetInt64(int ordinal) { return (long)GetValue(ordinal); }
		public override string GetString(int ordinal) { return (string)GetValue(ordinal); }
		public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
		public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
		public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
	}
}

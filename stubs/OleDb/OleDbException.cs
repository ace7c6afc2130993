// Stands in for System.Data.OleDb.OleDbException (Jet 4.0 through OLE DB), replaced by SQLite here.
using System.Data.Common;

namespace System.Data.OleDb
{
	/// <summary>An error the database reported (SQLite's, carried as the inner exception).</summary>
	public sealed class OleDbException : DbException
	{
		internal OleDbException(Exception inner) : base(inner.Message, inner)
		{
		}
	}
}

// Stands in for System.Data.OleDb.OleDbType (Jet 4.0 through OLE DB), replaced by SQLite here.
namespace System.Data.OleDb
{
	/// <summary>The OLE DB parameter types the program names, with their OLE DB values.</summary>
	public enum OleDbType
	{
		Integer = 3,
		Single = 4,
		Double = 5,
		Currency = 6,
		Date = 7,
		Boolean = 11,
		Decimal = 14,
		UnsignedTinyInt = 17,
		DBDate = 133,
		DBTimeStamp = 135,
		VarChar = 200,
		VarWChar = 202
	}
}

// Stands in for System.Data.OleDb.OleDbRowUpdatedEventHandler (Jet 4.0 through OLE DB), replaced by SQLite here.
namespace System.Data.OleDb
{
	public delegate void OleDbRowUpdatedEventHandler(object sender, OleDbRowUpdatedEventArgs e);
}

// Stands in for System.Data.OleDb.OleDbDataAdapter (Jet 4.0 through OLE DB), replaced by SQLite here.
using System.Data.Common;

namespace System.Data.OleDb
{
	/// <summary>
	/// Fill, FillSchema and Update come from DbDataAdapter. An update or delete that matches no row
	/// reaches RowUpdated with RecordsAffected 0 and Errors a DBConcurrencyException, as with Jet.
	/// </summary>
	public sealed class OleDbDataAdapter : DbDataAdapter, IDbDataAdapter
	{
		OleDbCommand selectCommand, insertCommand, updateCommand, deleteCommand;

		public event OleDbRowUpdatedEventHandler RowUpdated;

		public OleDbDataAdapter()
		{
		}

		public OleDbDataAdapter(OleDbCommand selectCommand)
		{
			SelectCommand = selectCommand;
		}

		public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
		{
			SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
		}

		public new OleDbCommand SelectCommand
		{
			get { return selectCommand; }
			set { selectCommand = value; }
		}

		public new OleDbCommand InsertCommand
		{
			get { return insertCommand; }
			set { insertCommand = value; }
		}

		public new OleDbCommand UpdateCommand
		{
			get { return updateCommand; }
			set { updateCommand = value; }
		}

		public new OleDbCommand DeleteCommand
		{
			get { return deleteCommand; }
			set { deleteCommand = value; }
		}

		IDbCommand IDbDataAdapter.SelectCommand
		{
			get { return selectCommand; }
			set { selectCommand = (OleDbCommand)value; }
		}

		IDbCommand IDbDataAdapter.InsertCommand
		{
			get { return insertCommand; }
			set { insertCommand = (OleDbCommand)value; }
		}

		IDbCommand IDbDataAdapter.UpdateCommand
		{
			get { return updateCommand; }
			set { updateCommand = (OleDbCommand)value; }
		}

		IDbCommand IDbDataAdapter.DeleteCommand
		{
			get { return deleteCommand; }
			set { deleteCommand = (OleDbCommand)value; }
		}

		protected override RowUpdatedEventArgs CreateRowUpdatedEvent(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
		{
			return new OleDbRowUpdatedEventArgs(dataRow, command, statementType, tableMapping);
		}

		protected override RowUpdatingEventArgs CreateRowUpdatingEvent(DataRow dataRow, IDbCommand command, StatementType statementType, DataTableMapping tableMapping)
		{
			return new RowUpdatingEventArgs(dataRow, command, statementType, tableMapping);
		}

		protected override void OnRowUpdated(RowUpdatedEventArgs value)
		{
			if (RowUpdated != null) RowUpdated(this, (OleDbRowUpdatedEventArgs)value);
		}

		/// <summary>
		/// This stub has no RowUpdating event, so nothing is raised here. The real OleDbDataAdapter
		/// raises RowUpdating here before each row's command runs.
		/// </summary>
		protected override void OnRowUpdating(RowUpdatingEventArgs value)
		{
		}
	}
}

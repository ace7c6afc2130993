/*
 * Static data access over one shared Jet OLE DB connection, with its path taken from
 * CSession.DBPath. Initialise must run first, since it builds the connection string and creates
 * the shared connection, and CleanUp disposes that connection. Each helper that uses the shared
 * connection opens it, runs one fill, scalar, non-query or reader, and closes it again in a
 * finally block, so the connection is open only for the length of one call. Commands passed in by
 * callers are attached to the shared connection for that call. OutputRTF turns the first table of
 * a DataSet into an RTF table and writes it to a file.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Data.OleDb;
using System.IO;

namespace DebtManagerTest {
	/// <summary>
	/// Summary description for cMyDB.
	/// </summary>
	public class cMyDB {

	#region Class Lifetime Methods

		/// <summary>
		/// Jet connection string built by Initialise; it is null until then.
		/// </summary>
		private static string conn;
		/// <summary>
		/// Shared connection that the helpers open and close around each call; it is created in
		/// Initialise, so any helper called before that fails on a null connection.
		/// </summary>
		private static OleDbConnection db;

		/// <summary>
		/// Releases the shared connection; only Initialise creates a new one.
		/// </summary>
		public static void CleanUp() {
			db.Dispose();
		}

	#endregion

	#region DataSet Fill Methods

		/// <summary>
		/// Fills toFill through the caller's adapter, which borrows the shared connection; after a
		/// successful fill its SelectCommand connection is cleared so the adapter holds no
		/// reference to it, and the caller still owns and disposes the adapter.
		/// </summary>
		public static void FillDS(DataSet toFill, OleDbDataAdapter adapter)
		{
			try
			{
				adapter.SelectCommand.Connection = db;
				db.Open();
				adapter.Fill(toFill);
				adapter.SelectCommand.Connection = null;
			}
			catch ( Exception ex )
			{
				throw ex;
			}
			finally
			{
				db.Close();
			}
		}

		/// <summary>
		/// Same as the overload above, but loads the result under table_name, so several queries
		/// can fill separate tables of one DataSet.
		/// </summary>
		public static void FillDS(DataSet toFill, string table_name, OleDbDataAdapter adapter) 
		{
			try
			{
				adapter.SelectCommand.Connection = db;
				db.Open();
				adapter.Fill(toFill, table_name);
				adapter.SelectCommand.Connection = null;
			}
			catch ( Exception ex )
			{
				throw ex;
			}
			finally
			{
				db.Close();
			}
		}

		/// <summary>
		/// Wraps the caller's command in a temporary adapter; the command's connection is cleared
		/// in finally, and the adapter is disposed after a successful fill while the command stays
		/// with the caller.
		/// </summary>
		public static void FillDS(DataSet toFill, OleDbCommand command)
		{
			command.Connection = db;
			OleDbDataAdapter adapter = new OleDbDataAdapter(command);
			try
			{
				db.Open();
				adapter.Fill(toFill);
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				// needed to prevent problems with SelectCommand.Connection being already open!
				// for example datareport datasources!
				command.Connection = null;
				db.Close();
			}
			adapter.Dispose();
		}

		/// <summary>
		/// Runs SQL text through a temporary adapter bound to the shared connection.
		/// </summary>
		public static void FillDS(DataSet toFill, string sql)
		{
			OleDbDataAdapter adapter = new OleDbDataAdapter(sql, db);
			try
			{
				db.Open();
				adapter.Fill(toFill);
			}
			catch (Exception e)
			{
				throw e;
			}
			finally
			{
				db.Close();
			}
			adapter.Dispose();
		}
	#endregion

	#region Connection and Connection String Methods

		/// <summary>
		/// Returns a separate, unopened connection with the same string, for callers such as the
		/// report data engines that handle their own connection instead of sharing db.
		/// </summary>
		public static System.Data.OleDb.OleDbConnection NewConnection() {
			return new System.Data.OleDb.OleDbConnection(conn);
		}

		public static string GetConnectionString() {
			return conn;
		}

		/// <summary>
		/// Must run before any other helper; a later change to CSession.DBPath takes effect only
		/// when this is called again.
		/// </summary>
		public static void Initialise() {
			conn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + CSession.DBPath;
			db = new OleDbConnection(GetConnectionString());
		}

	#endregion

	#region DataTable & DataSet Retrieval Methods

		/// <summary>
		/// Fills a new DataTable from the SELECT text; a query with no matching rows still yields
		/// the columns, with zero rows.
		/// </summary>
		public static DataTable GetDataTable(string strSelectCommand) {
			OleDbDataAdapter adapter = new OleDbDataAdapter(strSelectCommand, db);
			DataTable dtResult = new DataTable();
			try {
				db.Open();
				adapter.Fill(dtResult);
			}
			catch (Exception e) {
				throw e;
			}
			finally {
				db.Close();
			}
			adapter.Dispose();
			return dtResult;
		}

		/// <summary>
		/// Returns a new DataSet whose first table holds the result; OutputRTF reads Tables[0] of
		/// such a set.
		/// </summary>
		public static DataSet GetDataSet(string strSelectCommand) {
			OleDbDataAdapter adapter = new OleDbDataAdapter(strSelectCommand, db);
			DataSet dsResult = new DataSet();
			try {
				db.Open();
				adapter.Fill(dsResult);
			}
			catch (Exception e) {
				throw e;
			}
			finally {
				db.Close();
			}
			adapter.Dispose();
			return dsResult;
		}

		/// <summary>
		/// The command is left attached to the shared connection and is not disposed here.
		/// </summary>
		public static DataSet GetDataSet(OleDbCommand cmd) {
			cmd.Connection = db;
			OleDbDataAdapter adapter = new OleDbDataAdapter(cmd);
			DataSet dsResult = new DataSet();
			try {
				db.Open();
				adapter.Fill(dsResult);
			}
			catch(Exception e) {
				throw e;
			}
			finally {
				db.Close();
			}
			adapter.Dispose();
			return dsResult;
		}

		/// <summary>
		/// Returns the same string as GetConnectionString.
		/// </summary>
		public static string ConnectionString()
		{
			return conn;
		}

	#endregion

	#region Scalar Value Retrieval Methods

		/// <summary>
		/// Returns the first column of the first row: null when no row comes back, DBNull.Value
		/// when that cell is NULL.
		/// </summary>
		public static object GetResult(string strSelectCommand) {
			OleDbCommand cmd = new OleDbCommand(strSelectCommand, db);
			object oResult;
			try {
				db.Open();
				oResult = cmd.ExecuteScalar();
			}
			catch(Exception e) {
				throw e;
			}
			finally {
				db.Close();
			}
			cmd.Dispose();
			return oResult;
		}

		/// <summary>
		/// Same as above for a prepared command, which the caller keeps and disposes.
		/// </summary>
		public static object GetResult(OleDbCommand cmd) {
			object oResult;
			try {
				cmd.Connection = db;
				db.Open();
				oResult = cmd.ExecuteScalar();
			}
			catch(Exception e) {
				throw e;
			}
			finally {
				db.Close();
			}
			return oResult;
		}
	#endregion

	#region IsEmpty Method - Checks if SQL SELECT Command would return Results

		/// <summary>
		/// Counts as empty only when ExecuteScalar returns null, that is when no row comes back; a
		/// row whose first column is NULL gives DBNull.Value and so counts as not empty.
		/// </summary>
		public static bool IsEmpty(OleDbCommand cmd) {
			object oResult;
			try {
				cmd.Connection = db;
				db.Open();
				oResult = cmd.ExecuteScalar();
			}
			catch(Exception e) {
				throw e;
			}
			finally {
				db.Close();
			}
			return oResult == null;
		}

		/// <summary>
		/// String form of the same check.
		/// </summary>
		public static bool IsEmpty(string strSQL) {
			OleDbCommand cmd = new OleDbCommand(strSQL, db);
			object oResult;
			try {
				db.Open();
				oResult = cmd.ExecuteScalar();
			}
			catch(Exception e) {
				throw e;
			}
			finally {
				db.Close();
			}
			cmd.Dispose();
			return oResult == null;
		}
	#endregion

	#region Execution Methods

		public static int ExecuteInsertAndGetID(OleDbCommand cmd) {
			object val=null;
			OleDbCommand dbResult;
			try {
				cmd.Connection = db;

				db.Open();
				cmd.ExecuteNonQuery(); // execute original query

				// next execute this query
				dbResult = new OleDbCommand("SELECT @@IDENTITY", db);
				// and return its value which *should* be the ID created
				// by the original query
				val = dbResult.ExecuteScalar();
				dbResult.Dispose();
			}
			catch(Exception e) {
				throw e; 
			}
			finally {
				db.Close();
			}
			// Conversion sits outside the database block: a DBNull identity fails to convert and
			// gives -1, while a null result converts to 0.
			try {
				return Convert.ToInt32(val);
			}
			catch {
				return -1;	
			}
		}

		/// <summary>
		/// Runs a non-query on the shared connection and discards the affected-row count.
		/// </summary>
		public static void Execute(OleDbCommand cmd) { 
			try {
				cmd.Connection = db;
				db.Open(); 
				cmd.ExecuteNonQuery();
			}
			catch(Exception e) {
				throw e; 
			}
			finally {
				db.Close(); 
			}
		}

		/// <summary>
		/// String form; the temporary command is disposed after a successful run.
		/// </summary>
		public static void Execute(string strSQL) {
			OleDbCommand cmd = new OleDbCommand(strSQL, db); 
			try {
				db.Open(); 
				cmd.ExecuteNonQuery();
			}
			catch(Exception e) {
				throw e; 
			}
			finally {
				db.Close();
			}
			cmd.Dispose();
		}
	#endregion

	#region First Row Retrieval Methods

		/// <summary>
		/// Reads only the first row into a list of its values in column order, with DBNull.Value
		/// for NULL cells; with no row the list is empty, so Count == 0 means no match.
		/// </summary>
		public static ArrayList GetFirstRow(OleDbCommand cmd) {
			OleDbDataReader dReader;
			ArrayList result = new ArrayList();
			try {
				cmd.Connection = db;
				db.Open();
				dReader = cmd.ExecuteReader();
				if (dReader.Read()) {
					for (int sField = 0; sField < dReader.FieldCount; sField++)
						result.Add(dReader.GetValue(sField));
				}
				dReader.Close();
			}
			catch(Exception e) {
				throw e; 
			}
			finally {
				db.Close();
			}
			return result;
		}

		/// <summary>
		/// String form of the same first-row read.
		/// </summary>
		public static ArrayList GetFirstRow(string strSelectCommand) {
			OleDbCommand cmd = new OleDbCommand(strSelectCommand, db);
			OleDbDataReader dReader;
			ArrayList result = new ArrayList();
			try {
				db.Open();
				dReader = cmd.ExecuteReader();
				if (dReader.Read()) {
					for (int sField = 0; sField < dReader.FieldCount; sField++)
						result.Add(dReader.GetValue(sField));
				}
				dReader.Close();
			}
			catch(Exception e) {
				throw e;
			}
			finally {
				db.Close();
			}
			cmd.Dispose();
			return result;
		}

		/// <summary>
		/// Same first-row read, but into a Queue so callers can dequeue the fields in column order.
		/// </summary>
		public static Queue GetFirstRowQ(string strSelectCommand) {
			OleDbCommand cmd = new OleDbCommand(strSelectCommand, db);
			Queue result = new Queue();
			try {
				db.Open();
				OleDbDataReader dReader = cmd.ExecuteReader();
				if (dReader.Read()) {
					for (int sField = 0; sField < dReader.FieldCount; sField++)
						result.Enqueue(dReader.GetValue(sField));
				}
			}
			catch(Exception e) {
				throw e;
			}
			finally {
				db.Close();
			}
			cmd.Dispose();
			return result;
		}
	#endregion

	#region RTF Report Outputting Methods

		/// <summary>
		/// The new command has no connection yet; GetDataSet attaches the shared one.
		/// </summary>
		public static bool OutputRTF(string sql, string filename, string directory, bool includeHeaders, bool headersOnly) {
			return OutputRTF(new OleDbCommand(sql), filename, directory, includeHeaders, headersOnly);
		}

		public static bool OutputRTF(OleDbCommand cmd, string filename, string directory, bool includeHeaders, bool headersOnly) {
			return OutputRTF(GetDataSet(cmd), filename, directory, includeHeaders, headersOnly);
		}

		/// <summary>
		/// Writes ds.Tables[0] as an RTF table to directory plus filename, overwriting any existing
		/// file. headersOnly without includeHeaders is refused, since it would output nothing at
		/// all. Returns false in that case, or after showing a message box when the file cannot be
		/// written; query errors in the overloads above propagate instead.
		/// </summary>
		public static bool OutputRTF(DataSet ds, string filename, string directory, bool includeHeaders, bool headersOnly) {
			if (headersOnly && !includeHeaders)
				return false;

			StringBuilder sb = new StringBuilder();
			// output header
			sb.Append(@"{\rtf1\ansi\ansicpg1252\deff0{\fonttbl{\f0\fnil\fcharset0 Arial;}}{\colortbl ;\red0\green0\blue0;}\trowd");
			// Each column's right edge sits 1400 twips past the previous one, so three columns
			// give \cellx1400, \cellx2800 and \cellx4200; these definitions are written once and
			// reused by every row.
			int i = 1;
			foreach (DataColumn dc in ds.Tables[0].Columns) {
				sb.Append(@"\cellx" + (i * 1400));
				i = i + 1;
			}
			sb.Append(@"\pard\intbl\cf1\lang1033");

			// Header row of column names in bold; \b0 and \row close it before the data rows.
			if (includeHeaders) {
				sb.Append(@"\b\fs20 ");
				foreach (DataColumn dc in ds.Tables[0].Columns)
					sb.Append(dc.ColumnName + @"\cell ");
				sb.Append(@"\cf0\b0\fs24\row");
			}

			if (!headersOnly) {
				// output data
				foreach (DataRow dr in ds.Tables[0].Rows) {
					sb.Append(@"\cf1\fs20 ");
					for (i = 0; i < ds.Tables[0].Columns.Count; i++) {
						StringBuilder strCellValue;
						// Formatting is chosen by the column's CLR type name, so a column typed
						// Decimal formats every cell the same way.
						switch (ds.Tables[0].Columns[i].DataType.Name) {
							case @"String":
								strCellValue = new StringBuilder(dr[i].ToString());
								strCellValue.Replace(@"\", @"\\");
								break;
							// Only a true value prints Yes; false and DBNull both print No.
							case "Boolean":
								if (dr[i].Equals(true))
									strCellValue = new StringBuilder("Yes");
								else
									strCellValue = new StringBuilder("No");
								break;
							case "DateTime":
								if (!dr[i].Equals(DBNull.Value)) {
									strCellValue = new StringBuilder(((DateTime) dr[i]).ToLongDateString());
									strCellValue.Replace(@"\", @"\\");
								}
								else
									strCellValue = new StringBuilder(string.Empty);
								break;
							case "Decimal":
								// Non-null decimals get the RTF escape \'A3 in front and the
								// #,##0.00 format, so 1234.5 prints as 1,234.50 after that prefix.
								if (!dr[i].Equals(DBNull.Value))
									strCellValue = new StringBuilder(@"\'A3" + ((decimal) dr[i]).ToString(@"#,##0.00"));
								else
									strCellValue = new StringBuilder(string.Empty);
								break;
							case "Single":
								// The % in the format multiplies by 100, so 0.125 prints as 12.5%
								// and 0.5 as 50%.
								if (!dr[i].Equals(DBNull.Value))
									strCellValue = new StringBuilder(((float) dr[i]).ToString(@"#0.##%"));
								else
									strCellValue = new StringBuilder(string.Empty);
								break;
							case "Int32":
								strCellValue = new StringBuilder(dr[i].ToString());
								strCellValue.Replace(@"\", @"\\");
								break;
							default:
								strCellValue = new StringBuilder(dr[i].ToString());
								strCellValue.Replace(@"\", @"\\");
								break;
						}
						// \r\n is replaced before a lone \n so a Windows line break becomes one
						// \par instead of two.
						strCellValue.Replace("\r\n", @"\par ");
						// Text typed under Mono ends its lines with "\n" alone.
						strCellValue.Replace("\n", @"\par ");
						// Braces are escaped after backslashes were doubled, so the backslashes
						// added here are not doubled again.
						strCellValue.Replace(@"}", @"\}");
						strCellValue.Replace(@"{", @"\{");
						// Each data cell is its own right-aligned group, so its formatting does
						// not leak into the next cell.
						sb.Append(@"\pard\intbl{\qr\fs20\f2\cf0\cb1 ");
						sb.Append(strCellValue.ToString());
						sb.Append(@"\cell}");
					}
					sb.Append(@"\cf0\fs24\row");
				}
			}
			sb.Append("}");

			// Adds the missing separator, so both "reports" and "reports\" lead to
			// reports\filename.
			if (!directory.EndsWith(@"\"))
				directory += @"\";
			try {
				// FileMode.Create replaces an existing file of the same name.
				StreamWriter stream = new StreamWriter(new FileStream(directory + filename, FileMode.Create, FileAccess.Write));
				stream.Write(sb.ToString());
				stream.Close();
			}
			catch (Exception ex) {
				MessageBox.Show(ex.Message, "Output Error");
				return false;
			}
			return true;
		}
	}
	#endregion
}

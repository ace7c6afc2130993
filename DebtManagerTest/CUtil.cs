using System;
using System.Data;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DebtManagerTest
{
	/// <summary>
	/// A generic database utility library
	/// </summary>
	public class CUtil
	{
		#region Private Constants
		private const uint WM_VSCROLL=0x115;
		private const uint SB_LINEUP=0;
		private const uint SB_LINEDOWN=1;
		#endregion

		#region Private Methods
		[DllImport("User32.dll")] private static extern bool
			SendMessage(IntPtr hwnd, uint msg, uint wParam, uint lParam);
		#endregion

		#region Public Methods
		/// <summary>
		/// scrolls the control identified by the Window handle down
		/// </summary>
		/// <param name="WindowHandle">The handle of the control</param>
		public static void ScrollDown(System.IntPtr WindowHandle)
		{
			SendMessage(WindowHandle ,WM_VSCROLL,SB_LINEDOWN, 0);
		}

		/// <summary>
		/// scrolls the control identified by the Window handle up
		/// </summary>
		/// <param name="WindowHandle">The handle of the control</param>
		public static void ScrollUp(System.IntPtr WindowHandle)
		{
			SendMessage(WindowHandle ,WM_VSCROLL,SB_LINEUP, 0);
		}

		/// <summary>
		/// Emulates ISNULL function by returning a replacement value in cases where the object is DBNull
		/// </summary>
		/// <param name="obj">An input object</param>
		/// <param name="replacewith">A replacement value</param>
		/// <returns>obj if it is not DBNull, otherwise returns replacewith</returns>
		public static object nz(object obj, object replacewith)
		{
			if(obj.GetType()!=typeof(System.DBNull))
				return obj;
			else
				return replacewith;
		}

		/// <summary>
		/// Creates a new OleDb Parameter
		/// </summary>
		/// <param name="name">Name of the parameter</param>
		/// <param name="dataType">Data type of the parameter</param>
		/// <param name="Value">Value of the parameter</param>
		/// <returns></returns>
		public static OleDbParameter NewParam(string name,OleDbType dataType,object Value)
		{
			OleDbParameter p = new OleDbParameter(name,dataType);
			p.Value=Value;
			return p;
		}

		/// <summary>
		/// Basic RowUpdatedHandler for an OleDbAdapter using command builders
		/// </summary>
		/// <param name="e">Event args passed by the adapter update</param>
		/// <param name="current">Current dataset</param>
		/// <param name="AdapterToUse">The data adapter to use</param>
		public static void RowUpdatedHandler(OleDbRowUpdatedEventArgs e,System.Data.DataSet current,OleDbDataAdapter AdapterToUse)
		{
			if (e.RecordsAffected==0 && e.Errors is DBConcurrencyException && current.Tables[0].Rows.Count>0)
			{
				// A deleted row has no values to compare, so it is not offered for overwriting.
				if (e.StatementType == StatementType.Delete)
				{
					MessageBox.Show("This item has been changed by another user and was not deleted.", "Update Error");
					e.Status = UpdateStatus.SkipCurrentRow;
					return;
				}
				RecordConflict rc = new RecordConflict();
				rc.Compare(current.Tables[0].Rows[0],e.Row);
				rc.ShowDialog();
				if(rc.DialogResult!=DialogResult.OK)e.Status = UpdateStatus.SkipCurrentRow;
				rc.Dispose();
				if (e.Status!=UpdateStatus.SkipCurrentRow)
				{
					current.Tables[0].Rows[0].BeginEdit();
					foreach (DataColumn c in current.Tables[0].Columns)
						current.Tables[0].Rows[0][c.ColumnName]=e.Row[c.ColumnName];
					current.Tables[0].Rows[0].EndEdit();
					AdapterToUse.Update(current,current.Tables[0].TableName);
					e.Status = UpdateStatus.Continue;
				}
			}		
		}
		#endregion
	}
}

/*
 * Loads every LookupDefinitions row once into a static table keyed by config ID, each with its
 * lookupFields rows attached, and returns configs by that key. GetConfig starts the load on first
 * use, and CleanUp empties the cache so the next GetConfig reads the database again.
 */
using System;
using System.Collections;
using System.Data;

namespace DebtManagerTest
{
	/// <summary>
	/// This has reference to all the Lookup data Tables in their LookupConfiguration form.
	/// </summary>
	public class LookupDataManager
	{
		private static bool loaded=false;
		/// <summary>
		/// Maps each LookupConfig.ID to its config and is filled only by GetDataSet.
		/// </summary>
		private static Hashtable ht;

		public static void CleanUp()
		{
			ht=null;
			loaded=false;
		}

		/// <summary>
		/// Gets all lookup list from the Lookup Definitions table
		/// </summary>
		private static void GetDataSet()
		{
			DataTable dtblLookupDefs=cMyDB.GetDataTable("Select * From LookupDefinitions");
			ht=new Hashtable();
			// Columns are read by position, so the column order must match the constructor
			// arguments; null text becomes "", null numbers become -1 or 0, and the two bool
			// columns have no default.
			for(int i=0;i<dtblLookupDefs.Rows.Count;i++)
			{
				//get definitions
				LookupConfig cfg=
					new LookupConfig(
						(string)nz(dtblLookupDefs.Rows[i][0],""),
						(string)nz(dtblLookupDefs.Rows[i][1],""),
						(string)nz(dtblLookupDefs.Rows[i][2],""),
						(string)nz(dtblLookupDefs.Rows[i][3],""),
						(bool)  dtblLookupDefs.Rows[i][4],
						(int)   nz(dtblLookupDefs.Rows[i][5],-1),
						(string)nz(dtblLookupDefs.Rows[i][6],""),
						(bool)dtblLookupDefs.Rows[i][7],
						(int)nz(dtblLookupDefs.Rows[i][8],-1),
						(string)nz(dtblLookupDefs.Rows[i][9],""),
						(string)nz(dtblLookupDefs.Rows[i][10],""),
						(string)nz(dtblLookupDefs.Rows[i][11],""),
						(string)nz(dtblLookupDefs.Rows[i][12],""),
						(string)nz(dtblLookupDefs.Rows[i][13],""),
						(string)nz(dtblLookupDefs.Rows[i][14],""),
						(int)nz(dtblLookupDefs.Rows[i][15],0),
						(int)nz(dtblLookupDefs.Rows[i][16],0),
						(int)nz(dtblLookupDefs.Rows[i][17],0)
						);
				//get fields
				DataTable dtblLookupFlds=cMyDB.GetDataTable("Select * from lookupFields Where LookupID = '"+nz(dtblLookupDefs.Rows[i][0],"").ToString().Replace("'","''")+"'");
				cfg.Dependents=dtblLookupFlds;
				// Hashtable.Add throws on a repeated ID, which ends the load with loaded still
				// false.
				ht.Add(cfg.ID,cfg);
				dtblLookupFlds.Dispose();
			}
			dtblLookupDefs.Dispose();
			// Set last, so a load that fails partway is retried on the next GetConfig.
			loaded=true;
		}

		/// <summary>
		/// Gets the Configuration for the passed dependent
		/// </summary>
		/// <param name="Lookup">Lookup Dependent name</param>
		/// <returns></returns>
		public static LookupConfig GetConfig(string Lookup)
		{
			if(loaded==false)
				GetDataSet();
			if(loaded==true)
			{
				// The key match is case-sensitive, so an unknown name or one with different casing
				// returns null.
				if(ht.Contains(Lookup))
					return     (LookupConfig) ht[Lookup];
				else
					return null;
			}
			else
				return null;

		}

		public static object nz(object obj,object replacewith)
		{
			// Replaces only DBNull; any other value, such as 5, is returned unchanged.
			if(obj.GetType()==typeof(System.DBNull))
				return replacewith;
			else
				return obj;
		}

	}

}

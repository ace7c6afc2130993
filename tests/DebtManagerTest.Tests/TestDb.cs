using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace DebtManagerTest.Tests
{
	/// <summary>
	/// A fresh database for a test, built from db/schema.sql (the seeded user is "admin", ID 1,
	/// level 3, no password).
	/// <list type="bullet">
	/// <item>Create(): a new temp folder (Folder, also made the working directory) holding
	/// Debt2000NET.mdb, letters/ and saved/; CSession points at them (DBPath, LetterPath, SavePath,
	/// edits allowed) and cMyDB.Initialise runs; then "admin" logs on through LogOn.</item>
	/// <item>CreateFile(path): only the database file, from db/schema.sql.</item>
	/// <item>LogOn(userId, password): CSession.CleanUp, then CSession.LoginNewUser with the
	/// LoginForm answered (user picked, password typed, OK clicked), which sets the rights from
	/// SecurityLevels.</item>
	/// <item>Rows(sql) / Value(sql): cMyDB.GetDataTable / cMyDB.GetResult, to look at rows.</item>
	/// </list>
	/// </summary>
	public static class TestDb
	{
		public static string Folder { get; private set; }

		public static string Create()
		{
			if (Folder != null && Directory.Exists(Folder)) Directory.Delete(Folder, true);
			Folder = Path.Combine(Path.GetTempPath(), "dmt-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(Folder, "letters"));
			Directory.CreateDirectory(Path.Combine(Folder, "saved"));
			Environment.CurrentDirectory = Folder;
			string db = Path.Combine(Folder, "Debt2000NET.mdb");
			CreateFile(db);
			CSession.DBPath = db;
			CSession.LetterPath = Path.Combine(Folder, "letters");
			CSession.SavePath = Path.Combine(Folder, "saved");
			CSession.AlwaysSave = false;
			CSession.DisallowEdits = false;
			cMyDB.Initialise();
			// Caches that would outlive the database: the lookup definitions and the companies' adapter.
			typeof(LookupDataManager).GetField("loaded", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
			typeof(CCompanies).GetField("mDaCompanies", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
			// CDiary's adapters (made with the connection of the database they first met) and its listeners.
			foreach (FieldInfo f in typeof(CDiary).GetFields(BindingFlags.NonPublic | BindingFlags.Static)) f.SetValue(null, null);
			LogOn(1, "");
			return db;
		}

		public static void CreateFile(string path)
		{
			string dir = Path.GetDirectoryName(typeof(TestDb).Assembly.Location);
			while (!File.Exists(Path.Combine(dir, "db", "schema.sql"))) dir = Path.GetDirectoryName(dir);
			using (var c = new Mono.Data.Sqlite.SqliteConnection("Data Source=" + path))
			{
				c.Open();
				using (var cmd = c.CreateCommand())
				{
					cmd.CommandText = File.ReadAllText(Path.Combine(dir, "db", "schema.sql"));
					cmd.ExecuteNonQuery();
				}
			}
		}

		public static void LogOn(int userId, string password)
		{
			CSession.CleanUp();
			Ui.OnDialog<LoginForm>(f =>
			{
				f.cboUser.SelectedValue = userId;
				f.txtPassword.Text = password;
				f.AcceptButton.PerformClick();
			});
			CSession.LoginNewUser();
		}

		public static DataTable Rows(string sql)
		{
			return cMyDB.GetDataTable(sql);
		}

		public static object Value(string sql)
		{
			return cMyDB.GetResult(sql);
		}
	}
}

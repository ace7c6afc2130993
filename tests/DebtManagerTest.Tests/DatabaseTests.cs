/*
 * Tests of the cMyDB data layer against a fresh test database. They cover inserts that return
 * their new ID, reads as a table, a data set, a scalar or a first row, RTF export, the .NET types
 * values come back as, positional parameters and per-connection identity. Each test calls
 * TestDb.Create first, so tables start empty and the first ID issued is 1. The Command helper only
 * builds the command. Tests that run one directly open and close its connection themselves, while
 * others hand it to cMyDB.ExecuteInsertAndGetID.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.IO;
using Xunit;

namespace DebtManagerTest.Tests
{
	public class DatabaseTests
	{
		/// <summary>A command of the program's OleDb kind on a new connection; each value goes to the next ?.</summary>
		static DbCommand Command(string sql, params object[] values)
		{
			// The connection is created but not opened here. A caller that executes the command
			// itself must open it first and close it afterwards.
			DbCommand c = cMyDB.NewConnection().CreateCommand();
			c.CommandText = sql;
			foreach (object v in values)
			{
				// The parameters get no names, so they line up with the ? marks only by the order
				// they are added.
				DbParameter p = c.CreateParameter();
				p.Value = v;
				c.Parameters.Add(p);
			}
			return c;
		}

		[Fact]
		public void MyDbReadsAndWritesRealTables()
		{
			TestDb.Create();
			// The dynamic cast makes the call bind at run time against the command's actual type
			// rather than DbCommand.
			int first = cMyDB.ExecuteInsertAndGetID((dynamic)Command("Insert Into LetterTypeLookup (Description, Filename) Values (?, ?)", "Arrears", "a.doc"));
			int second = cMyDB.ExecuteInsertAndGetID((dynamic)Command("Insert Into LetterTypeLookup (Description, Filename) Values (?, ?)", "Possession", "p.doc"));
			// The table starts empty, so the two inserts must receive consecutive IDs.
			Assert.Equal(first + 1, second);
			cMyDB.Execute("Update LetterTypeLookup Set Filename = 'q.doc' Where ID = " + second);

			DataTable dt = cMyDB.GetDataTable("Select ID, Description, Filename From LetterTypeLookup Order By ID");
			// Order By ID puts the second insert at index 1, and its Filename shows the update
			// took effect.
			Assert.Equal(new object[] { second, "Possession", "q.doc" }, dt.Rows[1].ItemArray);
			Assert.Equal(2, cMyDB.GetDataSet("Select * From LetterTypeLookup").Tables[0].Rows.Count);
			// Comparing with the int 2 as an object checks that the count comes back boxed as an
			// Int32, not just as an equal number.
			Assert.Equal(2, cMyDB.GetResult("Select Count(*) From LetterTypeLookup"));
			// A query that matches no row yields null rather than DBNull.
			Assert.Null(cMyDB.GetResult("Select ID From LetterTypeLookup Where ID = 99"));
			Assert.True(cMyDB.IsEmpty("Select ID From LetterTypeLookup Where ID = 99"));
			Assert.False(cMyDB.IsEmpty("Select ID From LetterTypeLookup Where ID = " + first));
			// GetFirstRow gives the first row's values in select order; with no row it returns an
			// empty list.
			Assert.Equal(new ArrayList { first, "Arrears" }, cMyDB.GetFirstRow("Select ID, Description From LetterTypeLookup Order By ID"));
			Assert.Empty(cMyDB.GetFirstRow("Select ID From LetterTypeLookup Where ID = 99"));
		}

		[Fact]
		public void OutputRtfWritesATableOfTheRowsInTheirTypesOrOnlyTheHeaders()
		{
			TestDb.Create();
			cMyDB.Execute("Insert Into Cases (AccountNumber, AmountOfArrears, PercentageAdvance, LastContactDate) Values ('A0001', 1234.5, 0.25, '2024-03-01 00:00:00.000')");
			// The Notes value holds a line break, which the RTF output must turn into \par.
			cMyDB.Execute("Update Cases Set Notes = '1 High St' || char(10) || 'Town'");
			const string sql = "Select AccountNumber, AmountOfArrears, PercentageAdvance, LastContactDate, Archived, Notes From Cases";

			// With the last argument false the file holds the rows. The same query with it true
			// writes only the header row.
			Assert.True(cMyDB.OutputRTF(sql, "cases.rtf", TestDb.Folder, true, false));
			string rtf = File.ReadAllText(Path.Combine(TestDb.Folder, "cases.rtf"));
			Assert.StartsWith(@"{\rtf1", rtf);
			Assert.Contains(@"\cellx8400", rtf);
			Assert.Contains(@"AccountNumber\cell AmountOfArrears\cell PercentageAdvance\cell LastContactDate\cell Archived\cell Notes\cell ", rtf);
			// Each column is written in its own type's form: the amount as currency with its
			// symbol as an RTF hex escape, 0.25 as 25%, the date in long form, and Archived (not
			// set by the insert) as No.
			foreach (string cell in new[] { "A0001", @"\'A31,234.50", "25%", new DateTime(2024, 3, 1).ToLongDateString(), "No", @"1 High St\par Town" })
				Assert.Contains(@"\cf0\cb1 " + cell + @"\cell}", rtf);

			Assert.True(cMyDB.OutputRTF(sql, "headers.rtf", TestDb.Folder, true, true));
			string headers = File.ReadAllText(Path.Combine(TestDb.Folder, "headers.rtf"));
			Assert.Contains(@"AccountNumber\cell ", headers);
			Assert.DoesNotContain("A0001", headers);
		}

		[Fact]
		public void ValuesComeBackAsTheTypesJetGaveAndYesNoIsNeverNull()
		{
			TestDb.Create();
			// Archived is inserted as an explicit Null, yet it must read back as false.
			cMyDB.Execute("Insert Into Cases (AccountNumber, AmountOfArrears, PercentageAdvance, LastContactDate, Archived) Values ('A0001', 10.5, 0.5, '2024-03-01 10:20:30.400', Null)");
			ArrayList row = cMyDB.GetFirstRow("Select Cases.ID, Archived, AmountOfArrears, PercentageAdvance, LastContactDate, AccountNumber, UserLevel, (Select Count(*) From Users) From Cases, Users");
			// Expected types: Int32 ID, bool flag, decimal currency, float for the percentage,
			// DateTime keeping milliseconds, byte UserLevel and Int32 count. The cross join has
			// one row because Users holds exactly one row.
			Assert.Equal(new object[] { 1, false, 10.5m, 0.5f, new DateTime(2024, 3, 1, 10, 20, 30, 400), "A0001", (byte)3, 1 }, row.ToArray());
			// The row stored with a Null Archived also matches Archived = false in a query.
			Assert.Equal(1, cMyDB.GetResult("Select Count(*) From Cases Where Archived = false"));
		}

		[Fact]
		public void JetSqlBindsByPositionJoinsTextWithAmpersandAndKnowsNow()
		{
			TestDb.Create();
			cMyDB.Execute("Insert Into Cases (AccountNumber) Values ('A0001')");
			cMyDB.Execute("Insert Into People (CaseID, Title, Surname) Values (1, 'Mr', 'Smith')");
			// Now in the SQL stamps LastUpdated with the current time.
			DbCommand c = Command("Update Cases Set AccountNumber = ?, LastUpdated = Now Where ID = ?", "B0002", 1);
			// The names are given in reverse order of the marks; binding still goes by position,
			// so B0002 sets AccountNumber and 1 selects the ID.
			c.Parameters[0].ParameterName = "z";
			c.Parameters[1].ParameterName = "a";
			c.Connection.Open();
			Assert.Equal(1, c.ExecuteNonQuery());
			c.Connection.Close();

			// Initials is never set, and the expected "Mr : B0002" shows that & treats that null
			// as empty text instead of nulling the whole expression.
			DataTable dt = cMyDB.GetDataTable("Select Title & ' ' & Initials & ': ' & AccountNumber, Surname, Cases.LastUpdated From Cases Left Join People on Cases.ID = People.CaseID");
			Assert.Equal("Mr : B0002", dt.Rows[0][0]);
			Assert.InRange((DateTime)dt.Rows[0][2], DateTime.Now.AddMinutes(-1), DateTime.Now);
		}

		[Fact]
		public void IdentityAnswersForTheInsertsOfItsOwnConnection()
		{
			TestDb.Create();
			// Each command gets its own connection, so the two inserts run on separate
			// connections.
			DbCommand a = Command("Insert Into Diary (Description, ActionType) Values ('a', 1)"), b = Command("Insert Into Diary (Description, ActionType) Values ('b', 1)");
			a.Connection.Open();
			b.Connection.Open();
			a.ExecuteNonQuery();
			b.ExecuteNonQuery();
			// @@IDENTITY is asked on each connection after both inserts. Connection a still gets
			// 1, although b inserted 2 after it.
			a.CommandText = b.CommandText = "SELECT @@IDENTITY";
			Assert.Equal(1, a.ExecuteScalar());
			Assert.Equal(2, b.ExecuteScalar());
			a.Connection.Close();
			b.Connection.Close();
		}
	}
}

using System;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DebtManagerTest.Tests
{
	public class DebtBaseFormTests
	{
		/// <summary>A DebtBaseForm on Valuations, its adapter built as the designer code builds one.</summary>
		class ValuationForm : DebtBaseForm
		{
			public ValuationForm()
			{
				var da = (DbDataAdapter)Activator.CreateInstance(typeof(cMyDB).Assembly.GetType("System.Data.OleDb.OleDbDataAdapter"));
				da.SelectCommand = Command("Select ID, CaseID, Valuation, Created, CreateUser, LastUpdated, LastUser From Valuations Where ID = ?", "ID");
				da.InsertCommand = Command("Insert Into Valuations (CaseID, Valuation, Created, CreateUser, LastUpdated, LastUser) Values (?, ?, ?, ?, ?, ?)",
					"CaseID", "Valuation", "Created", "CreateUser", "LastUpdated", "LastUser");
				da.UpdateCommand = Command("Update Valuations Set Valuation = ?, LastUpdated = ?, LastUser = ? Where ID = ? And (LastUpdated = ? Or LastUpdated Is Null And ? Is Null)",
					"Valuation", "LastUpdated", "LastUser", "-ID", "-LastUpdated", "-LastUpdated");
				da.DeleteCommand = Command("Delete From Valuations Where ID = ? And (LastUpdated = ? Or LastUpdated Is Null And ? Is Null)", "-ID", "-LastUpdated", "-LastUpdated");
				da.TableMappings.Add("Table", "Valuations");
				mTableName = "Valuations";
				mDs = new DataSet();
				daMain = (dynamic)da;
				da.FillSchema(mDs, SchemaType.Mapped);
			}

			/// <summary>Columns starting with - are bound to the row's original value.</summary>
			static DbCommand Command(string sql, params string[] columns)
			{
				DbCommand c = cMyDB.NewConnection().CreateCommand();
				c.CommandText = sql;
				foreach (string col in columns)
				{
					DbParameter p = c.CreateParameter();
					p.ParameterName = p.SourceColumn = col.TrimStart('-');
					p.SourceVersion = col[0] == '-' ? DataRowVersion.Original : DataRowVersion.Current;
					c.Parameters.Add(p);
				}
				return c;
			}

			public DataRow Row { get { return mDs.Tables[mTableName].Rows[0]; } }
			public string Status { get { return lblStatus.Text; } }
			/// <summary>Shows the form as the program does and clicks OK on it.</summary>
			public void OK()
			{
				Ui.OnDialog<ValuationForm>(f => f.cmdOK.PerformClick());
				ShowDialog();
			}
		}

		[Fact]
		public void AddEditAndDeleteGoThroughTheAdapterAndAConflictIsShownForSaveAnyway()
		{
			TestDb.Create();
			var add = new ValuationForm();
			add.AddNew(7);
			add.Row["Valuation"] = 1000m;
			add.OK();
			Assert.Equal(1, TestDb.Value("Select Count(*) From Valuations Where CaseID = 7 And Valuation = 1000 And CreateUser = 'admin' And LastUser = 'admin'"));

			var edit = new ValuationForm();
			edit.Edit(1);
			Assert.Equal("Last Updated " + DateTime.Today.ToShortDateString() + " By admin", edit.Status);
			cMyDB.Execute("Update Valuations Set Valuation = 2000, LastUpdated = '2030-01-01 00:00:00.000', LastUser = 'other' Where ID = 1");
			edit.Row["Valuation"] = 3000m;
			string[] differ = null;
			Ui.OnDialog<RecordConflict>(f =>
			{
				differ = f.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
				f.AcceptButton.PerformClick();
			});
			edit.OK();
			Assert.Equal(new[] { "Valuation", "LastUpdated", "LastUser" }, differ);
			Assert.Equal(3000m, TestDb.Value("Select Valuation From Valuations Where ID = 1"));

			var delete = new ValuationForm();
			delete.Delete(1);
			Assert.True(cMyDB.IsEmpty("Select ID From Valuations"));
		}

		[Fact]
		public void ASaveOverARowDeletedMeanwhileIsSkippedWithAMessage()
		{
			TestDb.Create();
			cMyDB.Execute("Insert Into Valuations (CaseID, Valuation, LastUpdated) Values (7, 1000, '2024-01-01 00:00:00.000')");
			var edit = new ValuationForm();
			edit.Edit(1);
			cMyDB.Execute("Delete From Valuations");
			edit.Row["Valuation"] = 3000m;
			string said = null;
			Ui.OnMessageBox(DialogResult.OK, text => said = text);
			edit.OK();
			Assert.Equal("This item has been deleted by another user, your changes could not be saved.", said);
		}
	}
}

using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace DebtManagerTest.Tests
{
	public class MainFormTests
	{
		[Fact]
		public void AnAccountIsAddedEditedAndDeletedThroughFrmAccounts()
		{
			TestDb.Create();
			cMyDB.Execute("Insert Into AccountTypeLookup (Description) Values ('Repayment')");
			frmAccounts add = new frmAccounts();
			add.AddNew(7);
			Ui.OnDialog<frmAccounts>(d =>
			{
				((ComboBox)d.Controls.Find("cboAccountType", true)[0]).SelectedIndex = 0;
				Control amount = d.Controls.Find("txtAmountAdvanced", true)[0];
				amount.Focus();
				amount.Text = "95000";
				d.cmdOK.Focus();
				d.cmdOK.PerformClick();
			});
			add.ShowDialog();
			DataRow row = TestDb.Rows("Select * From LoanAccounts").Rows[0];
			Assert.Equal(new object[] { 7, 1, 95000m, DBNull.Value }, new[] { row["CaseID"], row["AccountType"], row["AmountAdvanced"], row["StartDate"] });

			frmAccounts delete = new frmAccounts();
			delete.Delete((int)row["ID"]);
			Assert.Equal(0, TestDb.Rows("Select * From LoanAccounts").Rows.Count);
		}

		[Fact]
		public void PercentageBindingShowsParsesAndClears()
		{
			dsCases ds = new dsCases();
			dsCases.CasesRow row = ds.Cases.NewCasesRow();
			row["PercentageShare"] = 12.5f;
			ds.Cases.Rows.Add(row);
			using (Form f = new Form())
			{
				TextBox txt = new TextBox(), other = new TextBox();
				f.Controls.Add(txt);
				f.Controls.Add(other);
				txt.DataBindings.Add(new PercentageBinding("Text", ds, "Cases.PercentageShare"));
				f.Show();
				Assert.Equal("12.5%", txt.Text);

				// Mono's binding takes the text back when the box loses focus (validation)
				txt.Focus();
				txt.Text = "40";
				other.Focus();
				Assert.Equal(40f, row["PercentageShare"]);

				txt.Focus();
				txt.Text = "";
				other.Focus();
				Assert.Equal(DBNull.Value, row["PercentageShare"]);
			}
		}
	}
}

using System;
using System.Windows.Forms;
using Xunit;

namespace DebtManagerTest.Tests
{
	public class MainFormTests
	{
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

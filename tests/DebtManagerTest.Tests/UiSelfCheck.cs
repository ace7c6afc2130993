using System.Windows.Forms;
using Xunit;

namespace DebtManagerTest.Tests
{
	public class UiSelfCheck
	{
		[Fact]
		public void MessageBoxIsAnswered()
		{
			string text = null;
			Ui.OnMessageBox(DialogResult.No, s => text = s);
			Assert.Equal(DialogResult.No, MessageBox.Show("hello", "t", MessageBoxButtons.YesNo));
			Assert.Equal("hello", text);
		}
	}
}

using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DebtManagerTest.Tests
{
	public class LettersTests
	{
		static string Letters
		{
			get { return Path.Combine(TestDb.Folder, "letters"); }
		}

		/// <summary>Setup Letters as the Admin menu opens it: the file and name given, Attach Letter clicked; returns the messages shown.</summary>
		static string SetupLetter(string file, string name, bool copy)
		{
			string said = null;
			Ui.OnDialog<frmCreateLetter>(f =>
			{
				f.Controls["txtFile"].Text = file;
				f.Controls["txtSysName"].Text = name;
				((CheckBox)f.Controls["chkCopy"]).Checked = copy;
				Ui.OnMessageBox(DialogResult.No, t => said = t);
				((Button)f.Controls["button2"]).PerformClick();
				if (f.Visible) f.Close();
			});
			frmCreateLetter frm = new frmCreateLetter();
			frm.ShowDialog();
			frm.Dispose();
			return said;
		}

		[Fact]
		public void SetupLettersRegistersALetterTypeAndCreatesTheHeader()
		{
			TestDb.Create();
			string file = Path.Combine(TestDb.Folder, "Arrears.doc");
			File.WriteAllText(file, "template");
			Word8.ApplicationClass.Log.Clear();

			Assert.StartsWith("Would you like to open the letter now", SetupLetter(file, "Arrears", false));

			Assert.Equal(file, TestDb.Value("Select Filename From LetterTypeLookup Where Description = 'Arrears'"));
			string header = File.ReadAllText(Path.Combine(Letters, "DebtHeader.rtf"));
			Assert.Contains(@"Account_Number\cell Amount_Of_Arrears\cell ", header);
			Assert.Contains(@"Within_Early_Repayment_Period\cell \cf0\b0\fs24\row}", header);
			Assert.Contains("MailMerge.OpenHeaderSource " + file + " <- " + CSession.LetterPath + "\\DebtHeader.rtf", Word8.ApplicationClass.Log);
			Assert.Contains("Save " + file, Word8.ApplicationClass.Log);
		}

		[Fact]
		public void SetupLettersCopiesUnderANewNameAndRefusesAUsedNameOrAMissingFile()
		{
			TestDb.Create();
			string file = Path.Combine(TestDb.Folder, "Arrears.doc");
			File.WriteAllText(file, "template");
			File.WriteAllText(Path.Combine(Letters, "Arrears.doc"), "an older letter");
			Word8.ApplicationClass.Log.Clear();

			SetupLetter(file, "Arrears", true);
			string copy = (string)TestDb.Value("Select Filename From LetterTypeLookup Where Description = 'Arrears'");
			Assert.Equal(Path.Combine(Letters, "Arrears 1 .doc"), copy.Replace('\\', '/'));
			Assert.Contains("SaveAs " + file + " -> " + copy, Word8.ApplicationClass.Log);

			Assert.Equal("The selected system name already exists, please choose a different name.", SetupLetter(file, "arrears", false));
			Assert.Equal("The selected file does not exist.", SetupLetter(file + "x", "Other", false));
			Assert.Equal(1, TestDb.Value("Select Count(*) From LetterTypeLookup"));
		}
	}
}

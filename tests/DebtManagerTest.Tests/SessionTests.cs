/*
 * Covers session setup and sign-in: first-launch configuration, saving and re-reading the config
 * file, the rights set by a user's level, the limit on login attempts, and changing a password.
 * Each dialog or message box is answered by a Ui handler registered before the call that shows it.
 * Nested registrations answer a chain of dialogs in the order they appear.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DebtManagerTest.Tests
{
	public class SessionTests
	{
		[Fact]
		public void FirstLaunchAsksForTheMissingSettingsSavesThemAndTheNextStartReadsThem()
		{
			TestDb.Create();
			string letters = Path.Combine(TestDb.Folder, "letters"), saved = Path.Combine(TestDb.Folder, "saved");
			// With every path cleared and no config file, GetConfig has to configure itself and
			// ask for the settings.
			CSession.DBPath = CSession.LetterPath = CSession.SavePath = CSession.WordAppPath = null;
			var said = new List<string>();
			bool okWithoutFolders = true;
			// Nesting arms each handler only after the previous box has appeared: two message
			// boxes, then the settings form.
			Ui.OnMessageBox(DialogResult.OK, first =>
			{
				said.Add(first);
				Ui.OnMessageBox(DialogResult.OK, second =>
				{
					said.Add(second);
					Ui.OnDialog<frmConfig>(f =>
					{
						Button ok = (Button)f.AcceptButton;
						// The folder browser answer is registered just before the button that
						// opens it.
						Ui.OnCommonDialog(d => ((FolderBrowserDialog)d).SelectedPath = letters);
						f.cmdLetters.PerformClick();
						// OK is still disabled while the save folder has not been chosen.
						okWithoutFolders = ok.Enabled;
						Ui.OnCommonDialog(d => ((FolderBrowserDialog)d).SelectedPath = saved);
						f.cmdSavePath.PerformClick();
						ok.PerformClick();
					});
				});
			});
			CSession.GetConfig();
			Assert.Equal(new[] { "The configuration file for the system cannot be found, the system will now attempt to configure itself.",
				"The system was unable to obtain all required configuration settings, please provide the remaining settings in the following form." }, said);
			Assert.False(okWithoutFolders);
			Assert.True(File.Exists(Path.Combine(TestDb.Folder, "config.xml")));

			// Clearing the paths again means the next GetConfig can only get them back from the
			// saved file.
			CSession.DBPath = CSession.LetterPath = CSession.SavePath = CSession.WordAppPath = null;
			CSession.GetConfig();
			Assert.Equal(Path.Combine(TestDb.Folder, "Debt2000NET.mdb"), CSession.DBPath);
			Assert.Equal(letters, CSession.LetterPath);
			Assert.Equal(saved, CSession.SavePath);
			// The Word path was filled in without being asked for.
			Assert.EndsWith("winword.exe", CSession.WordAppPath);
		}

		[Fact]
		public void SettingsSavedAgainReplaceTheFileAndAreReadBack()
		{
			TestDb.Create();
			string word = Path.Combine(Path.GetDirectoryName(typeof(Word8.ApplicationClass).Assembly.Location), "winword.exe");
			// The second save changes only the fifth argument, and AlwaysSave is read back as true
			// afterwards.
			CSession.SaveConfig(CSession.DBPath, CSession.LetterPath, CSession.SavePath, word, false, false);
			CSession.SaveConfig(CSession.DBPath, CSession.LetterPath, CSession.SavePath, word, true, false);
			// Load throws unless the file is well-formed XML after saving twice.
			new System.Xml.XmlDocument().Load(Path.Combine(TestDb.Folder, "config.xml"));
			CSession.GetConfig();
			Assert.True(CSession.AlwaysSave);
		}

		[Fact]
		public void LogOnChecksThePasswordAndSetsTheRightsOfTheUsersLevel()
		{
			TestDb.Create();
			// TestDb.Create logs on as admin, who has every right.
			Assert.Equal("admin", CSession.User.Username);
			Assert.True(CSession.AccessUserEditor && CSession.DeleteCases && CSession.AccessSettings);

			cMyDB.Execute("Insert Into Users (UserName, [Password], UserLevel) Values ('clerk', 'pw', 1)");
			int clerk = (int)TestDb.Value("Select ID From Users Where UserName = 'clerk'");
			TestDb.LogOn(clerk, "pw");
			Assert.Equal(clerk, CSession.User.UserID);
			Assert.Equal(1, CSession.User.UserLevel);
			Assert.True(CSession.Reports && CSession.AddCases && !CSession.DisallowEdits);
			Assert.False(CSession.AccessSettings || CSession.AccessUserEditor || CSession.DeleteCases || CSession.ChangeSaveOptions);
		}

		[Fact]
		public void AWrongPasswordIsRefusedAndAskedForAgainAtMostFourTimes()
		{
			TestDb.Create();
			cMyDB.Execute("Insert Into Users (UserName, [Password], UserLevel) Values ('clerk', 'pw', 1)");
			int clerk = (int)TestDb.Value("Select ID From Users Where UserName = 'clerk'");
			// CleanUp ends the admin session, so LoginNewUser shows the login form.
			CSession.CleanUp();
			var said = new List<string>();
			AnswerLogin(clerk, "wrong", said);
			CSession.LoginNewUser();
			Assert.Equal(new[] { "Password incorrect, try again", "Password incorrect, try again", "Password incorrect, try again", "Number of login attempts exceeded" }, said);
		}

		static void AnswerLogin(int user, string password, List<string> said)
		{
			Ui.OnDialog<LoginForm>(f =>
			{
				f.cboUser.SelectedValue = user;
				f.txtPassword.Text = password;
				Ui.OnMessageBox(DialogResult.OK, text =>
				{
					said.Add(text);
					// Each "incorrect" message re-arms the login answer. After the fourth message
					// nothing is re-armed, so four login forms appear in all: three refusals and
					// then "attempts exceeded".
					if (said.Count < 4) AnswerLogin(user, password, said);
				});
				f.AcceptButton.PerformClick();
			});
		}

		[Fact]
		public void ChangePasswordRefusesAWrongCurrentOneAndUnmatchedNewOnesThenStoresIt()
		{
			TestDb.Create();
			var said = new List<string>();
			// Three attempts in turn: a wrong current password, then new passwords that differ,
			// then a matching pair that is accepted.
			AnswerChange("x", "new", "new", said, () =>
				AnswerChange("", "new", "other", said, () =>
					AnswerChange("", "secret", "secret", said, null)));
			Assert.True(CSession.ChangePassword(CSession.User.UserID));
			Assert.Equal(new[] { "The current password specified is not correct", "The new passwords do not match." }, said);
			Assert.Equal("secret", TestDb.Value("Select [Password] From Users Where ID = 1"));
		}

		static void AnswerChange(string old, string typed, string confirm, List<string> said, System.Action next)
		{
			Ui.OnDialog<frmChangePassword>(f =>
			{
				f.txtOld.Text = old;
				f.txtNew.Text = typed;
				f.txtConfirm.Text = confirm;
				// The last attempt passes null for next and expects no message box, so only the
				// two refusals are recorded.
				if (next != null) Ui.OnMessageBox(DialogResult.OK, text => { said.Add(text); next(); });
				f.AcceptButton.PerformClick();
			});
		}
	}
}

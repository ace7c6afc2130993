/*
 * Tests for creating, merging, printing, reprinting and setting up letters, driven through
 * frmCreateLetter and frmLetters. Each test starts from TestDb.Create. Most then call
 * CaseWithBorrowers, which seeds one case, two borrowers and one letter type, and empties the Word
 * log. The tests register Ui.OnDialog and Ui.OnMessageBox callbacks before the call that opens a
 * modal form, because ShowDialog does not return until the callback has closed that form. Results
 * are read back from the Letters and LetterRecipients rows, from MailMergeData.rtf under
 * TestDb.Folder and from the ordered list of Word calls in Word8.ApplicationClass.Log.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DebtManagerTest.Tests
{
	public class LettersTests
	{
		/// <summary>
		/// Folder under the test database folder that holds the letter templates and the
		/// DebtHeader.rtf header file the setup writes.
		/// </summary>
		static string Letters
		{
			get { return Path.Combine(TestDb.Folder, "letters"); }
		}

		/// <summary>Setup Letters as the Admin menu opens it: the file and name given, Attach Letter clicked; returns the messages shown.</summary>
		static string SetupLetter(string file, string name, bool copy)
		{
			// Stays null when no message box appears, so callers can tell a silent success from a
			// refusal.
			string said = null;
			Ui.OnDialog<frmCreateLetter>(f =>
			{
				f.Controls["txtFile"].Text = file;
				f.Controls["txtSysName"].Text = name;
				((CheckBox)f.Controls["chkCopy"]).Checked = copy;
				// Registered before the click so that the message raised by button2 is captured.
				// Answering No declines the "open the letter now" prompt, so Word is not asked to
				// open the template.
				Ui.OnMessageBox(DialogResult.No, t => said = t);
				((Button)f.Controls["button2"]).PerformClick();
				// A refused input leaves the form open, and closing it here lets the ShowDialog
				// call below return.
				if (f.Visible) f.Close();
			});
			// The callback registered above acts on this dialog once it is shown.
			frmCreateLetter frm = new frmCreateLetter();
			frm.ShowDialog();
			frm.Dispose();
			return said;
		}

		/// <summary>A case (ID returned) with a borrower at his own address and one at the property, and the letter type "Arrears" (its template Arrears.doc).</summary>
		static int CaseWithBorrowers()
		{
			// The property address holds a CR-LF, which the merge data is asserted to turn into an
			// RTF \par. The arrears of 250.5 are asserted to appear with two decimals, as 250.50.
			cMyDB.Execute("Insert Into Cases (AccountNumber, AccountTitle, AccountSalutation, PropertyAddress, PropertyPostCode, AmountOfArrears) Values ('A0001', 'Mr J and Mrs A Smith', 'Mr and Mrs Smith', '1 High St\r\nTown', 'TN1 1AA', 250.5)");
			// TestDb.Create gives an empty database, so this is the only case.
			int id = (int)TestDb.Value("Select ID From Cases");
			// First borrower, with his own address. He gets person ID 1, which the
			// LetterRecipients assertion relies on.
			cMyDB.Execute("Insert Into People (CaseID, PersonType, Title, Initials, Surname, Address, PostCode) Values (" + id + ", 'B', 'Mr', 'J', 'Smith', '5 Low Rd\r\nCity', 'CT2 2BB')");
			// Second borrower (ID 2), with no initials and AddressAsProperty set. He is listed
			// with "Property Address" and with a double space where the initials would be.
			cMyDB.Execute("Insert Into People (CaseID, PersonType, Title, Surname, AddressAsProperty) Values (" + id + ", 'B', 'Mrs', 'Smith', true)");
			string template = Path.Combine(Letters, "Arrears.doc");
			// The template must exist on disk. Its text "template" is later compared with the
			// saved letter.
			File.WriteAllText(template, "template");
			// This is the only letter type, so index 0 of the letter-type combo selects it.
			cMyDB.Execute("Insert Into LetterTypeLookup (Description, Filename) Values ('Arrears', '" + template + "')");
			// Clears any Word calls made so far, so the log assertions see only calls the test
			// itself triggers.
			Word8.ApplicationClass.Log.Clear();
			return id;
		}

		static Control On(frmLetters f, string name)
		{
			// frmLetters keeps these controls on its tabGeneral page, so they are looked up there
			// and not in the form's own Controls.
			return f.tabGeneral.Controls[name];
		}

		static string[] Listed(frmLetters f)
		{
			// One "name | address" string per row, taken from the item text and its second
			// subitem.
			return ((ListView)On(f, "listViewEx1")).Items.Cast<ListViewItem>().Select(i => i.Text + " | " + i.SubItems[1].Text).ToArray();
		}

		/// <summary>Add clicked and the people at these indexes picked in frmSelectRecipients.</summary>
		static void AddRecipients(frmLetters f, params int[] people)
		{
			// Picks the available people by position in lvwAvailable and accepts. The handler is
			// queued before cmdAdd opens frmSelectRecipients.
			Ui.OnDialog<frmSelectRecipients>(s =>
			{
				foreach (int i in people) s.lvwAvailable.Items[i].Selected = true;
				s.AcceptButton.PerformClick();
			});
			((Button)On(f, "cmdAdd")).PerformClick();
		}

		[Fact]
		public void ANewLetterIsMergedForItsRecipientsPrintedSavedAndListed()
		{
			TestDb.Create();
			int caseId = CaseWithBorrowers();
			string[] listed = null;
			Ui.OnDialog<frmLetters>(f =>
			{
				((ComboBox)On(f, "lookupCombo1")).SelectedIndex = 0;
				// Validates the combo so the chosen letter type is committed before recipients are
				// added.
				f.ValidateChildren();
				((CheckBox)On(f, "chkSave")).Checked = true;
				AddRecipients(f, 0, 1);
				// Picks index 1 a second time. The asserted list still has three rows, so this
				// pick adds no further row.
				AddRecipients(f, 1);
				listed = Listed(f);
				// OK merges, prints and saves. The Cancel fallback keeps ShowDialog from waiting
				// if OK leaves the form open.
				f.cmdOK.PerformClick();
				if (f.Visible) f.cmdCancel.PerformClick();
			});
			// Add opens frmLetters for a new letter on this case and runs the callback above.
			new LetterListManager().Add(caseId);

			// The "Default Borrowers" row comes first and is addressed to the property, followed
			// by the two people in the order they were added.
			Assert.Equal(new[] { "Default Borrowers | Property Address", "Mr J Smith | 5 Low Rd, City", "Mrs  Smith | Property Address" }, listed);
			string rtf = File.ReadAllText(Path.Combine(TestDb.Folder, "MailMergeData.rtf"));
			// Three recipient rows plus the text after the last \row give four pieces. Every
			// recipient row carries the account number and the arrears.
			string[] rows = rtf.Split(new[] { @"\row" }, StringSplitOptions.None);
			Assert.Equal(4, rows.Length);
			Assert.All(rows.Take(3), r => Assert.Contains(@"\cf0\cb1 A0001\cell}", r));
			Assert.All(rows.Take(3), r => Assert.Contains(@"\'A3250.50\cell}", r));
			// Row 0 (the default row) uses the account title and property address, row 1 the
			// borrower's own address, and row 2 the property address.
			Assert.Contains(@"1 High St\par Town\cell}", rows[0]);
			Assert.Contains(@"Mr J and Mrs A Smith\cell}", rows[0]);
			Assert.Contains(@"5 Low Rd\par City\cell}", rows[1]);
			Assert.Contains(@"Mr J Smith\cell}", rows[1]);
			Assert.Contains(@"1 High St\par Town\cell}", rows[2]);

			// Single fails unless exactly one letter was stored for the case.
			var letter = TestDb.Rows("Select ID, LetterType, Saved, Directory, Filename From Letters Where CaseID = " + caseId).Rows.Cast<System.Data.DataRow>().Single();
			Assert.Equal(true, letter["Saved"]);
			Assert.StartsWith(caseId + "-", (string)letter["Filename"]);
			// Directory may or may not end in a backslash. Trimming it before adding one yields
			// exactly one separator.
			string saved = ((string)letter["Directory"]).TrimEnd('\\') + "\\" + letter["Filename"];
			string template = Path.Combine(Letters, "Arrears.doc");
			// The expected order: the template is merged into "Merged Arrears.doc" and closed, and
			// the merged document is then saved to the stored path, printed once, closed, and Word
			// quits.
			Assert.Equal(new[] { "Start", "Open " + template, "MailMerge.OpenDataSource " + template + " <- " + TestDb.Folder + @"\MailMergeData.rtf",
				"MailMerge.Execute " + template + " with " + TestDb.Folder + @"\MailMergeData.rtf -> Merged Arrears.doc", "Close " + template,
				"SaveAs Merged Arrears.doc -> " + saved, "PrintOut " + saved + ", copies 1", "Close " + saved, "Quit" }, Word8.ApplicationClass.Log);
			// The default row is stored with a null PersonID. The people are stored with their IDs
			// 1 and 2.
			Assert.Equal(new object[] { DBNull.Value, 1, 2 }, TestDb.Rows("Select PersonID From LetterRecipients Where LetterID = " + letter["ID"] + " Order By PersonID").Rows.Cast<System.Data.DataRow>().Select(r => r[0]));

			ListView lvw = new ListView();
			new LetterListManager().FillList(lvw, caseId);
			// The letter list shows today's date, the type description, "Yes" for Saved, and "No"
			// in its fourth column.
			Assert.Equal(new[] { DateTime.Today.ToShortDateString(), "Arrears", "Yes", "No" }, lvw.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(i => i.Text));

			// The saved copy (the Word stand-in's merge is the template as it stands) is reprinted.
			Assert.Equal("template", File.ReadAllText(saved));
			// Cleared so that the next assertion sees only the reprint's Word calls.
			Word8.ApplicationClass.Log.Clear();
			Ui.OnDialog<frmLetters>(f =>
			{
				f.cmdOK.PerformClick();
				if (f.Visible) f.cmdCancel.PerformClick();
			});
			// Edit opens the stored letter. OK on a saved letter opens and prints the saved file
			// with no merge, as the shorter log shows.
			new LetterListManager().Edit((int)letter["ID"]);
			Assert.Equal(new[] { "Start", "Open " + saved, "PrintOut " + saved + ", copies 1", "Close " + saved, "Quit" }, Word8.ApplicationClass.Log);
		}

		[Fact]
		public void WithNoRecipientsALetterCannotBePrinted()
		{
			TestDb.Create();
			int caseId = CaseWithBorrowers();
			// Each flag starts at the opposite of its expected value, so the asserts fail if the
			// callback never ran.
			bool before = false, after = true;
			string[] listed = null;
			Ui.OnDialog<frmLetters>(f =>
			{
				((ComboBox)On(f, "lookupCombo1")).SelectedIndex = 0;
				// With a letter type chosen and the default row present, OK is enabled.
				before = f.cmdOK.Enabled;
				((ListView)On(f, "listViewEx1")).Items[0].Selected = true;
				((Button)On(f, "cmdRemove")).PerformClick();
				listed = Listed(f);
				after = f.cmdOK.Enabled;
				f.cmdCancel.PerformClick();
			});
			new LetterListManager().Add(caseId);

			Assert.True(before);
			Assert.Empty(listed);
			Assert.False(after);
			// Cancelling writes no Letters row.
			Assert.Equal(0, TestDb.Value("Select Count(*) From Letters"));
		}

		[Fact]
		public void AStoredLetterShowsItsRecipientsAndOnlyASavedOneIsReprinted()
		{
			TestDb.Create();
			int caseId = CaseWithBorrowers();
			// The saved letter file is named after the case ID with "-1.doc", inside
			// CSession.SavePath.
			string file = Path.Combine(CSession.SavePath, caseId + "-1.doc");
			File.WriteAllText(file, "merged letter");
			// Letter 1 is saved with its file. Letter 2, inserted next, is unsaved and has no
			// file. The recipient inserts rely on these IDs being 1 and 2.
			cMyDB.Execute("Insert Into Letters (CaseID, LetterType, LetterDate, Saved, Directory, Filename) Values (" + caseId + ", 1, '2024-03-01 00:00:00.000', true, '" + CSession.SavePath + "', '" + caseId + "-1.doc')");
			cMyDB.Execute("Insert Into Letters (CaseID, LetterType, LetterDate, Saved) Values (" + caseId + ", 1, '2024-03-02 00:00:00.000', false)");
			// Letter 1 goes to the default row (null person) and person 1. Letter 2 goes to person
			// 2 only.
			cMyDB.Execute("Insert Into LetterRecipients (LetterID, PersonID) Values (1, Null)");
			cMyDB.Execute("Insert Into LetterRecipients (LetterID, PersonID) Values (1, 1)");
			cMyDB.Execute("Insert Into LetterRecipients (LetterID, PersonID) Values (2, 2)");
			string[] listed = null, listedUnsaved = null;
			string ok = null, close = null;
			bool okUnsaved = true;
			Ui.OnDialog<frmLetters>(f =>
			{
				listed = Listed(f);
				// Reads the caption only if OK is shown, so a hidden button leaves ok null.
				ok = f.cmdOK.Visible ? f.cmdOK.Text : null;
				f.cmdOK.PerformClick();
				if (f.Visible) f.cmdCancel.PerformClick();
			});
			new LetterListManager().Edit(1);
			Ui.OnDialog<frmLetters>(f =>
			{
				listedUnsaved = Listed(f);
				// For an unsaved letter, OK is expected to be hidden and Cancel to read "Close ".
				okUnsaved = f.cmdOK.Visible;
				close = f.cmdCancel.Text;
				f.cmdCancel.PerformClick();
			});
			new LetterListManager().Edit(2);

			Assert.Equal(new[] { "Default Borrowers | Property Address", "Mr J Smith | 5 Low Rd, City" }, listed);
			// The expected caption ends with a space.
			Assert.Equal("Reprint Letter ", ok);
			Assert.Equal(new[] { "Start", "Open " + CSession.SavePath + "\\" + caseId + "-1.doc", "PrintOut " + CSession.SavePath + "\\" + caseId + "-1.doc, copies 1",
				"Close " + CSession.SavePath + "\\" + caseId + "-1.doc", "Quit" }, Word8.ApplicationClass.Log);
			Assert.Equal(new[] { "Mrs  Smith | Property Address" }, listedUnsaved);
			Assert.False(okUnsaved);
			Assert.Equal("Close ", close);
			// Viewing the two stored letters creates no new Letters row.
			Assert.Equal(2, TestDb.Value("Select Count(*) From Letters"));
		}

		[Fact]
		public void OpeningATemplateSaysWordIsNotAvailableWhereWordCannotBeAttached()
		{
			TestDb.Create();
			int caseId = CaseWithBorrowers();
			// Word's path as the settings give it: the stand-in's placeholder winword.exe.
			CSession.WordAppPath = Path.Combine(Path.GetDirectoryName(typeof(Word8.ApplicationClass).Assembly.Location), "winword.exe");
			string said = null;
			Ui.OnDialog<frmLetters>(f =>
			{
				((ComboBox)On(f, "lookupCombo1")).SelectedIndex = 0;
				// Answers the expected message box with OK and keeps its text.
				Ui.OnMessageBox(DialogResult.OK, t => said = t);
				((Button)On(f, "cmdOpenTemplate")).PerformClick();
				f.cmdCancel.PerformClick();
			});
			new LetterListManager().Add(caseId);

			// The message shown when the template cannot be opened in Word from the configured
			// WordAppPath.
			Assert.Equal("Microsoft Word based functions are not currently available on this PC. Please Contact Tech Support.", said);
		}

		[Fact]
		public void SetupLettersRegistersALetterTypeAndCreatesTheHeader()
		{
			TestDb.Create();
			// The template lies outside the letters folder. Without the copy option, the letter
			// type points at it where it is.
			string file = Path.Combine(TestDb.Folder, "Arrears.doc");
			File.WriteAllText(file, "template");
			Word8.ApplicationClass.Log.Clear();

			// A successful setup ends with the prompt to open the letter, which SetupLetter
			// answers No.
			Assert.StartsWith("Would you like to open the letter now", SetupLetter(file, "Arrears", false));

			Assert.Equal(file, TestDb.Value("Select Filename From LetterTypeLookup Where Description = 'Arrears'"));
			// The header is a one-row RTF table of merge field names joined by underscores,
			// written into the letters folder.
			string header = File.ReadAllText(Path.Combine(Letters, "DebtHeader.rtf"));
			Assert.Contains(@"Account_Number\cell Amount_Of_Arrears\cell ", header);
			Assert.Contains(@"Within_Early_Repayment_Period\cell \cf0\b0\fs24\row}", header);
			// The template is given DebtHeader.rtf as its header source and is then saved.
			Assert.Contains("MailMerge.OpenHeaderSource " + file + " <- " + CSession.LetterPath + "\\DebtHeader.rtf", Word8.ApplicationClass.Log);
			Assert.Contains("Save " + file, Word8.ApplicationClass.Log);
		}

		[Fact]
		public void SetupLettersCopiesUnderANewNameAndRefusesAUsedNameOrAMissingFile()
		{
			TestDb.Create();
			string file = Path.Combine(TestDb.Folder, "Arrears.doc");
			File.WriteAllText(file, "template");
			// A file named Arrears.doc already sits in the letters folder, so the copy must be
			// given another name.
			File.WriteAllText(Path.Combine(Letters, "Arrears.doc"), "an older letter");
			Word8.ApplicationClass.Log.Clear();

			SetupLetter(file, "Arrears", true);
			string copy = (string)TestDb.Value("Select Filename From LetterTypeLookup Where Description = 'Arrears'");
			// The expected copy name is "Arrears 1 .doc", with a space before the extension.
			// Backslashes are turned into '/' so the stored name can be compared with the
			// Path.Combine result.
			Assert.Equal(Path.Combine(Letters, "Arrears 1 .doc"), copy.Replace('\\', '/'));
			Assert.Contains("SaveAs " + file + " -> " + copy, Word8.ApplicationClass.Log);
			// The copy holds the chosen template's text, not the older file's text.
			Assert.Equal("template", File.ReadAllText(copy.Replace('\\', '/')));

			// The name check ignores case, so "arrears" clashes with the stored "Arrears".
			Assert.Equal("The selected system name already exists, please choose a different name.", SetupLetter(file, "arrears", false));
			cMyDB.Execute("Update LetterTypeLookup Set Description = 'Arrears first letter'");
			// A name with ".doc" added is still refused against the renamed description.
			Assert.Equal("The selected system name already exists, please choose a different name.", SetupLetter(file, "Arrears first letter.doc", false));
			Assert.Equal("The selected file does not exist.", SetupLetter(file + "x", "Other", false));
			// None of the refused setups added a letter type.
			Assert.Equal(1, TestDb.Value("Select Count(*) From LetterTypeLookup"));
		}
	}
}

/*
 * Tests of MainForm's menus, case tabs, lists and case saving, run against a shown main window as
 * a user would run them. Start creates a fresh database and shows the form, and Field reads the
 * form's private controls by reflection. Menu opens a top menu before clicking one of its
 * commands, and Type focuses a control before setting its text so that a later focus change
 * commits the value to the binding. Dialogs closes every modal form a command opens while noting
 * its type, and Ui.OnDialog callbacks answer the rest. Results are read from Cases rows, from the
 * case's index tree node and from CSession.CaseID, which holds the open case between steps.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace DebtManagerTest.Tests
{
	public class MainFormTests
	{
		#region helpers
		/// <summary>A fresh database, logged on as admin, and the main window shown.</summary>
		static MainForm Start()
		{
			TestDb.Create();
			MainForm f = new MainForm();
			f.Show();
			// Processes pending messages so the form's startup work is done before the test
			// inspects it.
			Application.DoEvents();
			return f;
		}

		static T Field<T>(MainForm f, string name)
		{
			// Reads a private instance field by name and casts it to the requested type.
			return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
		}

		/// <summary>Chooses a command from the menu bar, as a click does (the menu opens first).</summary>
		static void Menu(MainForm f, string menu, string command)
		{
			// mnuMain is a container whose first child is the MenuStrip.
			MenuStrip strip = (MenuStrip)Field<Control>(f, "mnuMain").Controls[0];
			ToolStripMenuItem top = strip.Items.Cast<ToolStripMenuItem>().First(i => i.Text == menu);
			// The drop-down is opened before its items are searched, as a click on the menu would
			// do, and hidden again before the command is clicked.
			top.ShowDropDown();
			ToolStripItem item = top.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == command);
			top.HideDropDown();
			item.PerformClick();
			// Lets messages raised by the command be processed before the test continues.
			Application.DoEvents();
		}

		/// <summary>Right-clicks the list's first item (or, in an empty list, below it) and chooses a command from the popup menu.</summary>
		static void Popup(MainForm f, ListView lvw, string command)
		{
			CaseIndexTests.Pick(command);
			// With no items, the point is 4 pixels above the bottom of the client area, so the
			// click lands on empty space.
			System.Drawing.Rectangle r = lvw.Items.Count > 0 ? lvw.Items[0].Bounds : new System.Drawing.Rectangle(0, lvw.ClientSize.Height - 4, 1, 1);
			// Calls the borrower list's mouse-up handler with whichever list is passed as sender,
			// so the accounts list is driven through it too.
			typeof(MainForm).GetMethod("lvwBorrowers_MouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(f, new object[] { lvw, new MouseEventArgs(MouseButtons.Right, 1, r.X + 2, r.Y + 2, 0) });
		}

		/// <summary>Chooses a command and closes the dialog it opens; returns the dialog's type name.</summary>
		static string Opens(MainForm f, string menu, string command)
		{
			// Null when the command opens no modal form.
			return Dialogs(() => Menu(f, menu, command)).FirstOrDefault();
		}

		/// <summary>
		/// Runs the action; each modal dialog it opens is noted (a message box by its text) and closed
		/// (Cancel where it has one). Returns what was noted.
		/// </summary>
		static string[] Dialogs(Action action)
		{
			var seen = new System.Collections.Generic.List<string>();
			Timer t = new Timer();
			// A WinForms timer ticks on the UI thread, including inside the message loop of a
			// ShowDialog call, so it can close a form the action is blocked on.
			t.Interval = 50;
			t.Tick += delegate
			{
				foreach (Form d in Application.OpenForms)
					if (d.Visible && d.Modal)
					{
						// Message boxes are recorded by their text, and other forms by their type
						// name.
						seen.Add(d.GetType().Name == "MessageBoxForm" ? Ui.MessageText(d) : d.GetType().Name);
						if (d.CancelButton != null)
							d.CancelButton.PerformClick();
						else
							d.Close();
						// Handles one form per tick. A form opened behind it is caught on a later
						// tick.
						return;
					}
			};
			t.Start();
			try { action(); }
			finally { t.Dispose(); }
			return seen.ToArray();
		}

		static string[] Commands(MainForm f, string menu)
		{
			MenuStrip strip = (MenuStrip)Field<Control>(f, "mnuMain").Controls[0];
			ToolStripMenuItem top = strip.Items.Cast<ToolStripMenuItem>().First(i => i.Text == menu);
			// As in Menu, the drop-down is opened before its items are read.
			top.ShowDropDown();
			top.HideDropDown();
			return top.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray();
		}

		/// <summary>Types into a control as a user does: focus, text, then the focus moves on.</summary>
		static void Type(MainForm f, string tab, string control, string text)
		{
			Tab(f, tab);
			Control c = Field<Control>(f, control);
			// Focus goes to the control first, so that when focus later moves away the control
			// validates and the text reaches its binding.
			c.Focus();
			c.Text = text;
		}

		static void Tab(MainForm f, string tab)
		{
			// The tab is selected and messages processed so the page's controls are in place
			// before they are used.
			Field<Crownwood.Magic.Controls.TabControl>(f, "tabsMain").SelectedTab = Field<Crownwood.Magic.Controls.TabPage>(f, tab);
			Application.DoEvents();
		}

		/// <summary>The texts of every node below n.</summary>
		static string[] Under(TreeNode n)
		{
			// Depth first: each node's text comes before the texts of its children.
			return n.Nodes.Cast<TreeNode>().SelectMany(c => new[] { c.Text }.Concat(Under(c))).ToArray();
		}

		static int NewCase(MainForm f)
		{
			Menu(f, "&File", "&New Case");
			// A new case becomes the open case, so its ID is read from CSession.
			return CSession.CaseID;
		}

		static DataRow Case(int id)
		{
			return TestDb.Rows("Select * From Cases Where ID = " + id).Rows[0];
		}

		static CaseTreeNodeText Node(MainForm f, int id)
		{
			// Node text is null when the case is not in the tree, which the delete test checks.
			TreeNode n = Field<InterfaceComponents.CaseTreeViewEx>(f, "tvwIndex").FindNode("AC", id);
			return new CaseTreeNodeText { Text = n == null ? null : n.Text, Selected = n != null && n.IsSelected };
		}

		/// <summary>
		/// A struct, so Assert.Equal compares Text and Selected field by field.
		/// </summary>
		struct CaseTreeNodeText { public string Text; public bool Selected; }
		#endregion

		#region start
		[Fact]
		public void StartShowsTheCaseIndexTheDiaryAndTheOtherTree()
		{
			using (MainForm f = Start())
			{
				Assert.Contains("Account Number", Field<TreeView>(f, "tvwIndex").Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
				Assert.NotNull(Field<Control>(f, "diaryMain").Parent);
				// The other tree starts with eleven top-level nodes.
				Assert.Equal(11, Field<TreeView>(f, "tvwOther").Nodes.Count);
				// The status bar shows the logged-on user's name in capitals.
				Assert.Equal("ADMIN", Field<StatusBarPanel>(f, "sbarPanel3").Text);
			}
		}
		#endregion

		#region File menu
		[Fact]
		public void NewCaseIsSelectedInTheTreeAndSaveStoresEveryTabAndMovesTheTree()
		{
			using (MainForm f = Start())
			{
				int id = NewCase(f);
				Assert.True(id > 0);
				// A new case starts with PropertyType "R".
				Assert.Equal("R", Case(id)["PropertyType"]);
				Assert.True(Node(f, id).Selected);

				Type(f, "tabGeneral", "txtAcc", "AC1");
				Type(f, "tabGeneral", "txtPostCode", "AB1 2CD");
				// "85%" is expected to be stored as 0.85.
				Type(f, "tabAccount", "txtPercentageAdvance", "85%");
				Type(f, "tabAccount", "txtAmountofArrears", "1250");
				Type(f, "tabPossession", "txtWrittenOff", "300");
				Type(f, "tabJournal", "txtNotes", "note");
				Menu(f, "&File", "&Save Case");

				DataRow r = Case(id);
				Assert.Equal(new object[] { "AC1", "AB1 2CD", 0.85f, 1250m, 300m, "note" },
					new[] { r["AccountNumber"], r["PropertyPostCode"], r["PercentageAdvance"], r["AmountOfArrears"], r["AmountWrittenOff"], r["Notes"] });
				// After the save, the case's tree node shows the account number and stays
				// selected.
				Assert.Equal(new CaseTreeNodeText { Text = "AC1", Selected = true }, Node(f, id));
			}
		}

		[Fact]
		public void CloseArchiveReactivateFavouritesAndDelete()
		{
			using (MainForm f = Start())
			{
				int id = NewCase(f);
				Menu(f, "&File", "&Archive Case");
				Assert.Equal(true, Case(id)["Archived"]);
				Menu(f, "&File", "&Make Active");
				Assert.Equal(false, Case(id)["Archived"]);

				Menu(f, "&File", "Add to &Favourites");
				Assert.Equal(1, Convert.ToInt32(TestDb.Value("Select Count(*) From UserFavourites Where CaseID = " + id)));
				Menu(f, "&File", "&Delete from Favourites");
				Assert.Equal(0, Convert.ToInt32(TestDb.Value("Select Count(*) From UserFavourites")));

				Menu(f, "&File", "&Close Case");
				// Closing clears CaseID and hides the tabs.
				Assert.Equal(0, CSession.CaseID);
				Assert.False(Field<Control>(f, "tabsMain").Visible);

				// Reopens the case, since Close Case cleared it, so Delete Case has a case to act
				// on.
				CSession.SelectCase(id);
				Menu(f, "&File", "Delete Case");
				Assert.Empty(TestDb.Rows("Select ID From Cases").Rows);
				Assert.Null(Node(f, id).Text);
			}
		}

		[Fact]
		public void MovingToAnotherCaseOrClosingTheWindowSaves()
		{
			using (MainForm f = Start())
			{
				int first = NewCase(f);
				Type(f, "tabGeneral", "txtTitle", "Mr A");
				// Creating another case saves the open one first.
				int second = NewCase(f);
				Assert.Equal("Mr A", Case(first)["AccountTitle"]);

				Type(f, "tabGeneral", "txtTitle", "Mrs B");
				// Closing the window saves the open case.
				f.Close();
				Assert.Equal("Mrs B", Case(second)["AccountTitle"]);
				Assert.NotNull(LookupDataManager.GetConfig("Branch"));
			}
		}

		[Fact]
		public void ASaveTheIndexShowsKeepsTheNewCaseAndEachCaseItsOwnValues()
		{
			using (MainForm f = Start())
			{
				int first = NewCase(f);
				Type(f, "tabGeneral", "txtAcc", "AC1");
				int second = NewCase(f);
				Type(f, "tabGeneral", "txtAcc", "AC2");
				// Save is run under Dialogs so that any form it opens would be recorded. Empty
				// proves none opened.
				string[] shown = Dialogs(() => Menu(f, "&File", "&Save Case"));
				Assert.Empty(shown);
				Assert.Equal(second, CSession.CaseID);
				Assert.Equal(new object[] { "AC1", "AC2" }, new[] { Case(first)["AccountNumber"], Case(second)["AccountNumber"] });
				Assert.Equal(new CaseTreeNodeText { Text = "AC2", Selected = true }, Node(f, second));
			}
		}

		[Fact]
		public void ANewValueAddedFromACaseListIsStoredWithTheCase()
		{
			using (MainForm f = Start())
			{
				int id = NewCase(f);
				ComboBox branch = Field<ComboBox>(f, "cboBranch");
				Ui.OnDialog<LookupAddAndEditForm>(d =>
				{
					// txtID is the code stored with the case. The description is what the combo
					// shows.
					d.txtID.Text = "LDS";
					d.txtDescription.Text = "Leeds Branch";
					d.AcceptButton.PerformClick();
				});
				branch.SelectedIndex = branch.FindStringExact("<new value>");
				// Commits the choice as a user's pick would, which opens the add dialog answered
				// above.
				typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(branch, new object[] { EventArgs.Empty });
				Assert.Equal("Leeds Branch", branch.Text);
				Menu(f, "&File", "&Save Case");
				Assert.Equal("LDS", Case(id)["BranchRef"]);
			}
		}

		[Fact]
		public void AFailedSaveKeepsTheCaseOrOffersToDiscardIt()
		{
			using (MainForm f = Start())
			{
				int first = NewCase(f);
				// Both cases get the same account number. The asserted message shows the second
				// save fails.
				Type(f, "tabGeneral", "txtAcc", "DUP");
				int second = NewCase(f);
				Type(f, "tabGeneral", "txtAcc", "DUP");

				string seen = null;
				Ui.OnMessageBox(DialogResult.OK, s => seen = s);
				Menu(f, "&File", "&Save Case");
				Assert.Contains("can not be saved", seen);
				Assert.Equal(second, CSession.CaseID);

				// Moving on: No keeps the case open, Yes discards the change.
				Ui.OnMessageBox(DialogResult.No);
				CSession.SelectCase(first);
				Assert.Equal(second, (int)Field<dsCases>(f, "dsCases1").Cases.Rows[0]["ID"]);
				// Yes discards the change. The first case loads, and the second case's account
				// number stays null.
				Ui.OnMessageBox(DialogResult.Yes);
				CSession.SelectCase(first);
				Assert.Equal(first, (int)Field<dsCases>(f, "dsCases1").Cases.Rows[0]["ID"]);
				Assert.Equal(DBNull.Value, Case(second)["AccountNumber"]);
			}
		}

		[Fact]
		public void ACaseChangedByAnotherUserGoesThroughRecordConflict()
		{
			using (MainForm f = Start())
			{
				int id = NewCase(f);
				// Another user's change, with a later LastUpdated than the open case holds.
				cMyDB.Execute("Update Cases Set AccountTitle = 'Theirs', LastUpdated = '2030-01-01 00:00:00.000' Where ID = " + id);
				Type(f, "tabGeneral", "txtTitle", "Mine");
				string[] listed = null;
				Ui.OnDialog<RecordConflict>(d =>
				{
					listed = ((ListView)d.Controls.Find("lstDifferences", true)[0]).Items.Cast<ListViewItem>()
						.Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
					d.AcceptButton.PerformClick();
				});
				Menu(f, "&File", "&Save Case");
				Assert.Equal("Mine", Case(id)["AccountTitle"]);
				// Each difference row reads column|stored value|this user's value.
				Assert.Equal("AccountTitle|Theirs|Mine", listed[0]);
				// Only AccountTitle and LastUpdated differ.
				Assert.Equal(new[] { "AccountTitle", "LastUpdated" }, listed.Select(l => l.Split('|')[0]));
			}
		}

		[Fact]
		public void ACompanyEditedFromOneCompanyListIsRenamedInTheOthers()
		{
			using (MainForm f = Start())
			{
				// One company valid for three roles, so it appears in three company lists on the
				// case.
				cMyDB.Execute("Insert Into Companies (ShortName, FullName, ValidForEstateAgent, ValidForHousingAssociation, ValidForIndemnityCompany) Values ('C1', 'Old Name', 1, 1, 1)");
				NewCase(f);
				ComboBox agents = Field<ComboBox>(f, "cboEstateAgent"), housing = Field<ComboBox>(f, "cboHousingAssociation");
				Assert.Contains("Old Name", housing.Items.Cast<object>().Select(i => housing.GetItemText(i)));
				agents.SelectedValue = "C1";
				Ui.OnDialog<frmCompanies>(d =>
				{
					Control name = d.Controls.Find("txtFullName", true)[0];
					name.Focus();
					name.Text = "New Name";
					Button ok = (Button)d.Controls.Find("cmdOK", true)[0];
					ok.Focus();
					ok.PerformClick();
				});
				// Runs the edit command of the estate-agent list directly. The other two lists are
				// then expected to show the new name.
				typeof(InterfaceComponents.CompanyLookup).GetMethod("mnuEdit_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(agents, new object[] { null, EventArgs.Empty });
				foreach (ComboBox other in new[] { housing, Field<ComboBox>(f, "cboIndemnityCompany") })
					Assert.Contains("New Name", other.Items.Cast<object>().Select(i => other.GetItemText(i)));
			}
		}
		#endregion

		#region Case menu and lists
		[Fact]
		public void ABorrowerIsAddedEditedAndDeletedAndTheTreeFollowsTheName()
		{
			using (MainForm f = Start())
			{
				int id = NewCase(f);
				Ui.OnDialog<frmPerson>(d =>
				{
					// textBox2 is the surname field of frmPerson.
					Control surname = d.Controls.Find("textBox2", true)[0];
					surname.Focus();
					surname.Text = "Smith";
					d.Controls.Find("cmdOK", true)[0].Focus();
					((Button)d.Controls.Find("cmdOK", true)[0]).PerformClick();
				});
				Menu(f, "&Case Items", "New &Borrower");
				Assert.Equal("Smith", TestDb.Value("Select Surname From People Where PersonType = 'B' And CaseID = " + id));
				Assert.Equal("Smith", Field<ListView>(f, "lvwBorrowers").Items[0].Text.Trim());
				// The index tree does not show the new borrower until the case is saved.
				Assert.DoesNotContain("Smith", Under(Field<TreeView>(f, "tvwIndex").Nodes[0].Nodes[2]));

				Menu(f, "&File", "&Save Case");
				Assert.Contains("Smith", Under(Field<TreeView>(f, "tvwIndex").Nodes[0].Nodes[2]));

				ListView lvw = Field<ListView>(f, "lvwBorrowers");
				Ui.OnDialog<frmPerson>(d =>
				{
					Control surname = d.Controls.Find("textBox2", true)[0];
					surname.Focus();
					surname.Text = "Smythe";
					d.Controls.Find("cmdOK", true)[0].Focus();
					((Button)d.Controls.Find("cmdOK", true)[0]).PerformClick();
				});
				Popup(f, lvw, "&Edit");
				Assert.Equal("Smythe", TestDb.Value("Select Surname From People"));
				Popup(f, lvw, "&Delete");
				Assert.Empty(TestDb.Rows("Select ID From People").Rows);
				Assert.Empty(lvw.Items);
				// The static flag records that the borrowers changed.
				Assert.True(MainForm.BorrowersChanged);
			}
		}

		[Fact]
		public void NewAccountIsListedAndThePopupMenuAddsRefreshesEditsAndDeletes()
		{
			using (MainForm f = Start())
			{
				int id = NewCase(f);
				cMyDB.Execute("Insert Into AccountTypeLookup (Description) Values ('Repayment')");
				Ui.OnDialog<frmAccounts>(Account("95000"));
				Menu(f, "&Case Items", "New &Account");
				ListView lvw = Field<ListView>(f, "lvwAccounts");
				Assert.Equal(new[] { "Repayment", DateTime.Today.ToShortDateString() }, lvw.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Take(2).Select(i => i.Text));

				Ui.OnDialog<frmAccounts>(Account("1000"));
				Popup(f, lvw, "&Add New");
				// An account inserted outside the form. Refresh lists it with empty type and start
				// date and its maturity date and amount formatted.
				cMyDB.Execute("Insert Into LoanAccounts (CaseID, MaturityDate, AmountAdvanced) Values (" + id + ", '2040-01-31 00:00:00.000', 5)");
				Popup(f, lvw, "&Refresh");
				Assert.Equal(3, lvw.Items.Count);
				Assert.Equal(new[] { "", "", "31/01/2040", 5m.ToString("c") }, lvw.Items[2].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(i => i.Text));

				// The item's Tag holds the account's ID.
				int account = (int)lvw.Items[0].Tag;
				Ui.OnDialog<frmAccounts>(Account("96000"));
				Popup(f, lvw, "&Edit");
				Assert.Equal(96000m, TestDb.Value("Select AmountAdvanced From LoanAccounts Where ID = " + account));
				Popup(f, lvw, "&Delete");
				// Deleting the first account removes its row and leaves the other two.
				Assert.Equal(2, lvw.Items.Count);
				Assert.Empty(TestDb.Rows("Select ID From LoanAccounts Where ID = " + account).Rows);
			}
		}

		/// <summary>Answers frmAccounts: the first account type, today's start date, the amount, OK.</summary>
		static Action<frmAccounts> Account(string amount)
		{
			return d =>
			{
				((ComboBox)d.Controls.Find("cboAccountType", true)[0]).SelectedIndex = 0;
				DateTimePicker start = (DateTimePicker)d.Controls.Find("dtpStartDate", true)[0];
				start.Focus();
				// Ticking the date picker makes its date count as set.
				start.Checked = true;
				Control c = d.Controls.Find("txtAmountAdvanced", true)[0];
				c.Focus();
				c.Text = amount;
				// Moving focus to OK commits the amount before the click.
				d.cmdOK.Focus();
				d.cmdOK.PerformClick();
			};
		}

		[Fact]
		public void EachCaseItemsCommandOpensItsDialogForTheOpenCase()
		{
			using (MainForm f = Start())
			{
				NewCase(f);
				// One dialog type per command, in menu order.
				string[] expected = { "frmPerson", "frmPerson", "frmPerson", "frmAccounts", "frmHoldCodes", "frmCompleteDiary", "frmDiarise",
					"frmEndowments", "frmInvestmentAccounts", "frmInvoices", "frmLetters", "frmAssociatedCosts", "frmOffers", "frmVisits", "frmValuations" };
				// Entries with empty text, such as separators, are dropped.
				string[] commands = Commands(f, "&Case Items").Where(c => c != "").ToArray();
				Assert.Equal(expected, commands.Select(c => Opens(f, "&Case Items", c)).ToArray());
			}
		}

		[Fact]
		public void NewInvestmentAccountIsAddedToTheCaseAndCounted()
		{
			using (MainForm f = Start())
			{
				int id = NewCase(f);
				Ui.OnDialog<frmInvestmentAccounts>(d => d.cmdOK.PerformClick());
				Menu(f, "&Case Items", "New &Investment Account");
				Assert.Equal(1, Convert.ToInt32(TestDb.Value("Select Count(*) From InvestmentAccounts Where CaseID = " + id)));
				// The other tree's eleventh node shows the count of investment accounts.
				Assert.Equal("Investment Accounts (1)", Field<TreeView>(f, "tvwOther").Nodes[10].Text);
			}
		}
		#endregion

		#region Case figures and check boxes
		[Fact]
		public void AHistoryButtonTakesTheLatestFigureAndClearsItWhenNoneIsLeft()
		{
			using (MainForm f = Start())
			{
				int id = NewCase(f);
				// Two figures. The later AsAtDate, with degree 4, is the latest.
				cMyDB.Execute("Insert Into ArrearsHistory (CaseID, AsAtDate, Degree) Values (" + id + ", '2020-01-01 00:00:00.000', 2), (" + id + ", '2021-06-01 00:00:00.000', 4)");
				Tab(f, "tabAccount");
				Button update = Field<Button>(f, "cmdDegreeHistory");
				DataRow row = Field<dsCases>(f, "dsCases1").Cases.Rows[0];
				// The history dialog is closed unchanged. The button then copies the latest figure
				// into the case row.
				Ui.OnDialog<frmDegreeHistory>(d => d.Close());
				update.PerformClick();
				Assert.Equal(new object[] { 4, new DateTime(2021, 6, 1) }, new[] { row["Degree"], row["DegreeDate"] });

				cMyDB.Execute("Delete From ArrearsHistory");
				Ui.OnDialog<frmDegreeHistory>(d => d.Close());
				update.PerformClick();
				// With no history left, both degree and date are cleared to DBNull.
				Assert.Equal(new object[] { DBNull.Value, DBNull.Value }, new[] { row["Degree"], row["DegreeDate"] });
			}
		}

		[Fact]
		public void TheCheckBoxesShowAndHideTheirFields()
		{
			using (MainForm f = Start())
			{
				NewCase(f);
				// Each triple gives a tab, a check box and the field it shows when ticked and
				// hides when cleared.
				foreach (string[] pair in new[] { new[] { "tabAccount", "chkSharedOwnership", "txtShare" }, new[] { "tabAccount", "chkDSS", "txtDSS" },
					new[] { "tabPossession", "chkIndemnityInsurance", "txtIndemnityAmount" } })
				{
					Tab(f, pair[0]);
					CheckBox chk = Field<CheckBox>(f, pair[1]);
					Control field = Field<Control>(f, pair[2]);
					chk.Checked = true;
					Assert.True(field.Visible, pair[2]);
					chk.Checked = false;
					Assert.False(field.Visible, pair[2]);
				}

				// The possession date's check box is ticked with the mouse.
				DateTimePicker possession = Field<DateTimePicker>(f, "dtpPossessionDate");
				Control agent = Field<Control>(f, "cboEstateAgent");
				// The date picker's check box is acted on by the mouse. OnMouseUp is raised by
				// reflection after Checked is set.
				MethodInfo mouseUp = typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance);
				possession.Checked = true;
				mouseUp.Invoke(possession, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
				Assert.True(agent.Visible);
				possession.Checked = false;
				mouseUp.Invoke(possession, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
				Assert.False(agent.Visible);
			}
		}

		[Fact]
		public void PercentageBindingShowsParsesAndClears()
		{
			dsCases ds = new dsCases();
			dsCases.CasesRow row = ds.Cases.NewCasesRow();
			// 0.125 is shown as "12.5%".
			row["PercentageShare"] = 0.125f;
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
				// A number typed without a percent sign is read as a percentage: 40 becomes 0.4.
				txt.Text = "40";
				other.Focus();
				Assert.Equal(0.4f, row["PercentageShare"]);

				txt.Focus();
				// An empty box stores DBNull.
				txt.Text = "";
				other.Focus();
				Assert.Equal(DBNull.Value, row["PercentageShare"]);
			}
		}
		#endregion

		#region Admin, Reports and Help
		[Fact]
		public void AdminReportsAndHelpCommandsOpenTheirDialogs()
		{
			using (MainForm f = Start())
			{
				// Each Admin command opens its own dialog, checked in menu order.
				Assert.Equal(new[] { "frmConfig", "frmUsers", "frmCreateLetter", "frmBulkMailMerge", "frmChangePassword" },
					new[] { "&System Settings", "&User Management", "Setup &Letters", "&Bulk Mail Merge", "&Change My Password" }.Select(c => Opens(f, "&Admin", c)).ToArray());
				Assert.Equal("frmReports", Opens(f, "&Reports", "&Reports Menu"));

				string name = null;
				Ui.OnDialog<frmAbout>(d => { name = string.Join(" ", d.Controls.Cast<Control>().Select(c => c.Text)); d.Close(); });
				Menu(f, "&Help", "&About DRADENO Arrears Manager");
				Assert.Contains("DebtManagerTest", name);
				// The About dialog shows the assembly version.
				Assert.Contains("Version " + typeof(MainForm).Assembly.GetName().Version, name);
			}
		}

		[Fact]
		public void ChangeMyPasswordStoresTheNewPassword()
		{
			using (MainForm f = Start())
			{
				Ui.OnDialog<frmChangePassword>(d =>
				{
					d.txtNew.Text = d.txtConfirm.Text = "secret";
					d.AcceptButton.PerformClick();
				});
				Menu(f, "&Admin", "&Change My Password");
				// User 1 is the admin logged on by TestDb.Create.
				Assert.Equal("secret", TestDb.Value("Select Password From Users Where ID = 1"));
			}
		}

		[Fact]
		public void CommandsARightGovernsAreHiddenFromAUserWithoutIt()
		{
			using (MainForm f = Start())
			{
				Assert.Contains("&New Case", Commands(f, "&File"));
				cMyDB.Execute("Insert Into Users (ID, UserName, Password, UserLevel) Values (2, 'clerk', Null, 1)");
				// Requires level 2 for adding cases and for reports, above the clerk's level 1.
				cMyDB.Execute("Update SecurityLevels Set AddCases = 2, Reports = 2");
				TestDb.LogOn(2, "");
				string[] file = Commands(f, "&File"), admin = Commands(f, "&Admin");
				Assert.DoesNotContain("&New Case", file);
				Assert.DoesNotContain("Delete Case", file);
				Assert.DoesNotContain("&Archive Case", file);
				Assert.DoesNotContain("&Make Active", file);
				// Of the Admin commands, the clerk keeps only these two.
				Assert.Equal(new[] { "Setup &Letters", "&Change My Password" }, admin);
				Assert.Empty(Commands(f, "&Reports"));
			}
		}

		[Fact]
		public void BulkMailMergeMergesTheLetterForEveryActiveCase()
		{
			using (MainForm f = Start())
			{
				string template = Path.Combine(TestDb.Folder, "letters", "Reminder.doc");
				File.WriteAllText(template, "template");
				cMyDB.Execute("Insert Into LetterTypeLookup (Description, Filename) Values ('Reminder', '" + template + "')");
				// A3 is archived, so only A1 and A2 are merged.
				cMyDB.Execute("Insert Into Cases (AccountNumber, Archived) Values ('A1', 0), ('A2', 0), ('A3', 1)");
				Word8.ApplicationClass.Log.Clear();
				Ui.OnDialog<frmBulkMailMerge>(d =>
				{
					((ComboBox)d.Controls.Find("cboLetterType", true)[0]).SelectedIndex = 0;
					d.AcceptButton.PerformClick();
				});
				Menu(f, "&Admin", "&Bulk Mail Merge");
				string data = File.ReadAllText(Path.Combine(TestDb.Folder, "MailMergeData.rtf"));
				Assert.Contains("A1", data);
				Assert.Contains("A2", data);
				Assert.DoesNotContain("A3", data);
				Assert.Contains(Word8.ApplicationClass.Log, l => l.StartsWith("MailMerge.Execute"));
				Assert.Contains(Word8.ApplicationClass.Log, l => l.StartsWith("PrintOut"));
			}
		}
		#endregion
	}
}

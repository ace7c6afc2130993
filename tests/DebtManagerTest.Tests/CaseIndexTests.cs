/*
 * Drives the case index tree (CaseTreeViewEx) and the FindCase search against the cases Cases()
 * writes, as a user would: selecting nodes, right-clicking for PopupMenu commands, dropping a case
 * and pressing Enter, with protected Control handlers invoked through reflection. Menus are
 * answered by Pick, which is armed before the RightClick that opens them. Results are read back
 * from the tree, the static CSession and the database.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Crownwood.Magic.Menus;
using DebtManagerTest.InterfaceComponents;
using Xunit;

namespace DebtManagerTest.Tests
{
	public class CaseIndexTests
	{
		int a1, a2, a3, a4;

		/// <summary>
		/// The ID is read back by account number, so each account must be unique; columns and
		/// values are pasted in as given, each starting with a comma: Case("A0003", ", Archived",
		/// ", 1") runs Insert Into Cases (AccountNumber, Archived) Values ('A0003', 1).
		/// </summary>
		internal static int Case(string account, string columns = "", string values = "")
		{
			cMyDB.Execute("Insert Into Cases (AccountNumber" + columns + ") Values ('" + account + "'" + values + ")");
			return (int)TestDb.Value("Select ID From Cases Where AccountNumber = '" + account + "'");
		}

		internal static Control Find(Control f, string name)
		{
			// Searches every descendant; [0] throws IndexOutOfRangeException when no control has
			// the name.
			return f.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// Answers the PopupMenu that the code tracks next: the texts of the commands shown go to the
		/// list returned, then <paramref name="command"/> is chosen (null: the menu is closed).
		/// </summary>
		internal static List<string> Pick(string command)
		{
			List<string> shown = new List<string>();
			Timer t = new Timer();
			t.Interval = 50;
			// Polls every 50 ms until the tracked menu is visible, then stops and disposes itself,
			// so each Pick answers one menu and its list stays empty until then.
			t.Tick += delegate
			{
				ContextMenuStrip strip = PopupMenu.Tracking;
				if (strip == null || !strip.Visible) return;
				t.Stop();
				t.Dispose();
				foreach (ToolStripItem i in strip.Items) shown.Add(i.Text);
				// Texts match exactly, & mnemonics included; a command not in the menu, or null,
				// closes it with nothing chosen.
				ToolStripItem item = strip.Items.Cast<ToolStripItem>().FirstOrDefault(i => i.Text == command);
				if (item != null) item.PerformClick(); else strip.Close();
			};
			t.Start();
			return shown;
		}

		internal static void RightClick(Control c, Point p)
		{
			// A single right-button release at p, in the control's client coordinates, with no
			// mouse-down before it.
			typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Right, 1, p.X, p.Y, 0) });
		}


		/// <summary>
		/// Four cases: A0001 and A0002 in Leeds with borrowers, A0003 archived, A0004 with nothing
		/// but its number; A0002 is a favourite of admin.
		/// </summary>
		void Cases()
		{
			TestDb.Create();
			// The address lines, split on CR LF, nest from the last line up in the index, as the
			// expected shapes show: Yorkshire, then Leeds, then the street.
			a1 = Case("A0001", ", PropertyAddress, PropertyPostCode, Degree, PossessionDate", ", '1 High St\r\nLeeds\r\nYorkshire', 'LS1 4AB', 2, '2023-03-05 00:00:00.000'");
			a2 = Case("A0002", ", PropertyAddress, PropertyPostCode, Degree", ", '2 Low Rd\r\nLeeds\r\nYorkshire', 'LS1 5CD', 2");
			a3 = Case("A0003", ", Archived", ", 1");
			a4 = Case("A0004");
			cMyDB.Execute("Insert Into People (CaseID, Title, Initials, Surname) Values (" + a1 + ", 'Mr', 'J', 'Smith')");
			cMyDB.Execute("Insert Into People (CaseID, Title, Initials, Surname) Values (" + a2 + ", 'Mrs', 'K', 'Jones')");
			cMyDB.Execute("Insert Into UserFavourites (CaseID, UserID) Values (" + a2 + ", 1)");
		}

		static CaseTreeViewEx Tree(Form form)
		{
			CaseTreeViewEx tree = new CaseTreeViewEx();
			tree.Dock = DockStyle.Fill;
			form.Size = new Size(300, 600);
			form.Controls.Add(tree);
			// Shown so the tree has a window handle, which the node bounds read by Show depend on.
			form.Show();
			tree.FillDefaultDebtTree();
			return tree;
		}

		/// <summary>A node and what is under it: "text(child child ...)".</summary>
		static string Shape(TreeNode n)
		{
			// For example, the Post Code index gives "Post Code(Not Specified(A0004)
			// LS1(4AB(A0001) 5CD(A0002)))".
			if (n.Nodes.Count == 0) return n.Text;
			return n.Text + "(" + string.Join(" ", n.Nodes.Cast<TreeNode>().Select(Shape)) + ")";
		}

		static TreeNode Index(CaseTreeViewEx tree, string text)
		{
			// Looks only among the root's children, the indexes; First throws when none has the
			// text.
			return tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == text);
		}

		static string Favourites(CaseTreeViewEx tree)
		{
			return string.Join(" ", Index(tree, "Favourites").Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(t => t));
		}

		static Point Show(CaseTreeViewEx tree, TreeNode n)
		{
			// Scrolls the node into view so that the point, 3 pixels in and halfway down its
			// bounds, lands on it.
			n.EnsureVisible();
			return new Point(n.Bounds.X + 3, n.Bounds.Y + n.Bounds.Height / 2);
		}

		[Fact]
		public void TheEightIndexesGroupTheCasesEachInItsOwnWay()
		{
			Cases();
			using (Form form = new Form())
			{
				CaseTreeViewEx tree = Tree(form);
				TreeNode root = tree.Nodes[0];
				Assert.Equal("Arrears Manager Index", root.Text);
				// The month node shows the month's name in the current culture, so the expected
				// text is built the same way.
				string march = string.Format("{0:MMMM}", new DateTime(2023, 3, 5));
				// Not Specified comes first in each index; A0004 falls there in all but Account
				// Number, and archived A0003 appears only under Archived Cases.
				Assert.Equal(new[]
				{
					"Account Number(A0001 A0002 A0004)",
					"Address(Yorkshire(Leeds(1 High St(A0001) 2 Low Rd(A0002))) Not Specified(A0004))",
					"Customer Name(Not Specified( : A0004) Jones(Mrs K: A0002) Smith(Mr J: A0001))",
					"Degree(Not Specified(A0004) 2(A0001 A0002))",
					"Possession Date(Not Specified(A0002 A0004) 2023(" + march + "(5(A0001))))",
					"Post Code(Not Specified(A0004) LS1(4AB(A0001) 5CD(A0002)))",
					"Archived Cases(A0003)",
					"Favourites(A0002)"
				}, root.Nodes.Cast<TreeNode>().Select(Shape));
				// Post Code, then LS1 (after Not Specified), then 4AB, then its leaf.
				Assert.Equal(a1, ((CaseTreeNode)Index(tree, "Post Code").Nodes[1].Nodes[0].Nodes[0]).CaseID);
			}
		}

		[Fact]
		public void ChoosingACaseNodeSelectsTheCaseAndSelectingACaseShowsItsNode()
		{
			Cases();
			using (Form form = new Form())
			{
				CaseTreeViewEx tree = Tree(form);
				var selected = new List<int>();
				CSession.CaseSelected += (s, e) => selected.Add(e.CaseID);

				// The leaf of LS1 5CD, A0002; selecting it opens the case and raises CaseSelected
				// once.
				tree.SelectedNode = Index(tree, "Post Code").Nodes[1].Nodes[1].Nodes[0];
				Assert.Equal(a2, CSession.CaseID);
				Assert.Equal(new[] { a2 }, selected);

				// Selecting through CSession moves the tree: an archived case is found under
				// Archived Cases, an active one under Account Number, the first index.
				CSession.SelectCase(a3);
				Assert.Equal(a3, ((CaseTreeNode)tree.SelectedNode).CaseID);
				Assert.Equal("Archived Cases", tree.SelectedNode.Parent.Text);
				CSession.SelectCase(a1);
				Assert.Equal("Account Number", tree.SelectedNode.Parent.Text);
				Assert.Equal(new[] { a2, a3, a1 }, selected);
			}
		}

		[Fact]
		public void FavouritesAreAddedFromTheMenuOrByADropOnceOnlyAndRemoved()
		{
			Cases();
			using (Form form = new Form())
			{
				CaseTreeViewEx tree = Tree(form);
				// The same case is added twice; the second add changes nothing.
				for (int i = 0; i < 2; i++)
				{
					Pick("&Add to favourites");
					RightClick(tree, Show(tree, Index(tree, "Account Number").Nodes[0]));
				}
				Assert.Equal("A0001 A0002", Favourites(tree));

				// DragEventArgs takes screen coordinates, so the point is converted; the data is
				// the case ID as text.
				Point drop = tree.PointToScreen(Show(tree, Index(tree, "Favourites")));
				typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[]
				{
					new DragEventArgs(new DataObject(DataFormats.Text, a4.ToString()), 0, drop.X, drop.Y, DragDropEffects.Copy, DragDropEffects.Copy)
				});
				Assert.Equal("A0001 A0002 A0004", Favourites(tree));

				// The open case stays open when it leaves the favourites.
				TreeNode fav = Index(tree, "Favourites").Nodes.Cast<TreeNode>().First(n => n.Text == "A0001");
				tree.SelectedNode = fav;
				List<string> shown = Pick("&Remove from favourites");
				RightClick(tree, Show(tree, fav));
				Assert.DoesNotContain("&Add to favourites", shown);
				Assert.Equal("A0002 A0004", Favourites(tree));
				Assert.Equal(a1, CSession.CaseID);
				// Two rows, A0002 and A0004: the removal deleted one and the repeated add stored
				// none.
				Assert.Equal(2, Convert.ToInt32(TestDb.Value("Select Count(*) From UserFavourites")));

				// A row written straight to the database shows only after Refresh.
				cMyDB.Execute("Insert Into UserFavourites (CaseID, UserID) Values (" + a1 + ", 1)");
				Pick("&Refresh");
				RightClick(tree, Show(tree, Index(tree, "Favourites")));
				Assert.Equal("A0001 A0002 A0004", Favourites(tree));
			}
		}

		[Fact]
		public void TheMenuOffersWhatTheUsersRightsAllowAndRaisesItsCommandsWithTheCase()
		{
			Cases();
			using (Form form = new Form())
			{
				CaseTreeViewEx tree = Tree(form);
				var raised = new List<string>();
				tree.NewCase += (s, e) => raised.Add("new " + e.CaseID);
				tree.ArchiveCase += (s, e) => raised.Add("archive " + e.CaseID);
				tree.ReactivateCase += (s, e) => raised.Add("reactivate " + e.CaseID);
				tree.DeleteCase += (s, e) => raised.Add("delete " + e.CaseID);

				TreeNode active = Index(tree, "Account Number").Nodes[0], archived = Index(tree, "Archived Cases").Nodes[0];
				List<string> shown = Pick("A&rchive Case");
				RightClick(tree, Show(tree, active));
				// The session user here is ID 1, whose favourite shows in the tree, and is offered
				// every command.
				Assert.Equal(new[] { "A&rchive Case", "&Add to favourites", "&Delete Case", "&Diarise", "&New Case", "&Refresh" }, shown);
				Pick("&Delete Case");
				RightClick(tree, Show(tree, active));
				Pick("&New Case");
				RightClick(tree, Show(tree, active));
				shown = Pick("&Re-activate Case");
				RightClick(tree, Show(tree, archived));
				Assert.DoesNotContain("A&rchive Case", shown);
				// Each command carries the right-clicked case's ID, except New Case, which carries
				// 0.
				Assert.Equal(new[] { "archive " + a1, "delete " + a1, "new 0", "reactivate " + a3 }, raised);

				object diarised = null;
				// When frmDiarise opens, the handler records the case chosen in cboCases and
				// closes the dialog.
				Ui.OnDialog<frmDiarise>(f =>
				{
					diarised = ((ComboBox)Find(f, "cboCases")).SelectedValue;
					f.Close();
				});
				Pick("&Diarise");
				RightClick(tree, Show(tree, active));
				Assert.Equal(a1, diarised);

				cMyDB.Execute("Insert Into Users (UserName, UserLevel) Values ('clerk', 1)");
				cMyDB.Execute("Insert Into Users (UserName, UserLevel) Values ('senior', 2)");
				// Level 1 loses Archive and Delete; level 2 on an archived case gains Re-activate
				// but still has no Delete.
				TestDb.LogOn((int)TestDb.Value("Select ID From Users Where UserName = 'clerk'"), "");
				shown = Pick(null);
				RightClick(tree, Show(tree, active));
				Assert.Equal(new[] { "&Add to favourites", "&Diarise", "&New Case", "&Refresh" }, shown);
				TestDb.LogOn((int)TestDb.Value("Select ID From Users Where UserName = 'senior'"), "");
				shown = Pick(null);
				RightClick(tree, Show(tree, archived));
				Assert.Equal(new[] { "&Add to favourites", "&Diarise", "&New Case", "&Re-activate Case", "&Refresh" }, shown);
			}
		}

		[Fact]
		public void FindCaseListsTheCasesWhoseSurnamePostCodeOrAddressMatchesAndOpensTheOneChosen()
		{
			Cases();
			using (Form form = new Form())
			{
				FindCase find = new FindCase();
				find.Dock = DockStyle.Fill;
				form.Controls.Add(find);
				form.Show();
				ComboBox search = (ComboBox)Find(find, "cboSearch");
				ListView results = (ListView)Find(find, "lvwResults");
				MethodInfo keyPress = typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance);
				Func<string, string[]> seek = text =>
				{
					search.Text = text;
					// A carriage-return key press runs the search over the combo's text.
					keyPress.Invoke(search, new object[] { new KeyPressEventArgs('\r') });
					return results.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
				};

				// Matches come from part of a surname, ignoring case, part of a post code, or an
				// address line.
				Assert.Equal(new[] { "A0002" }, seek("jon"));
				Assert.Equal(new[] { "A0001" }, seek("4AB"));
				Assert.Equal(new[] { "A0001", "A0002" }, seek("Leeds").OrderBy(s => s));
				Assert.Empty(seek("Nowhere"));
				cMyDB.Execute("Insert Into Cases (PropertyPostCode) Values ('YO1 7HH')");
				// A case with no account number lists as a row with empty text.
				Assert.Equal(new[] { "" }, seek("YO1"));

				seek("Low Rd");
				Rectangle r = results.Items[0].Bounds;
				// OnDoubleClick carries no position, so the cursor is put over the first row
				// first.
				Cursor.Position = results.PointToScreen(new Point(r.X + 5, r.Y + r.Height / 2));
				typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(results, new object[] { EventArgs.Empty });
				Assert.Equal(a2, CSession.CaseID);

				seek("Smith");
				Pick("&Open");
				// r is still the first row's bounds from the Low Rd search, where Smith's single
				// row now stands.
				RightClick(results, new Point(r.X + 5, r.Y + r.Height / 2));
				Assert.Equal(a1, CSession.CaseID);
			}
		}
	}
}

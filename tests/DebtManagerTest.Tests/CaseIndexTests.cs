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

		internal static int Case(string account, string columns = "", string values = "")
		{
			cMyDB.Execute("Insert Into Cases (AccountNumber" + columns + ") Values ('" + account + "'" + values + ")");
			return (int)TestDb.Value("Select ID From Cases Where AccountNumber = '" + account + "'");
		}

		internal static Control Find(Control f, string name)
		{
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
			t.Tick += delegate
			{
				ContextMenuStrip strip = PopupMenu.Tracking;
				if (strip == null || !strip.Visible) return;
				t.Stop();
				t.Dispose();
				foreach (ToolStripItem i in strip.Items) shown.Add(i.Text);
				ToolStripItem item = strip.Items.Cast<ToolStripItem>().FirstOrDefault(i => i.Text == command);
				if (item != null) item.PerformClick(); else strip.Close();
			};
			t.Start();
			return shown;
		}

		internal static void RightClick(Control c, Point p)
		{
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
			a1 = Case("A0001", ", PropertyAddress, PropertyPostCode, Degree, PossessionDate", ", '1 High St\r\nLeeds\r\nYorkshire', 'LS1 4AB', 2, '2023-03-05 00:00:00.000'");
			a2 = Case("A0002", ", PropertyAddress, PropertyPostCode, Degree", ", '2 Low Rd\r\nLeeds\r\nYorkshire', 'LS1 5CD', 2");
			a3 = Case("A0003", ", Archived", ", 1");
			a4 = Case("A0004");
			cMyDB.Execute("Insert Into People (CaseID, Title, Initials, Surname) Values (" + a1 + ", 'Mr', 'J', 'Smith')");
			cMyDB.Execute("Insert Into People (CaseID, Title, Initials, Surname) Values (" + a2 + ", 'Mrs', 'K', 'Jones')");
			cMyDB.Execute("Insert Into UserFavourites (CaseID, UserID) Values (" + a2 + ", 1)");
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
					keyPress.Invoke(search, new object[] { new KeyPressEventArgs('\r') });
					return results.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
				};

				Assert.Equal(new[] { "A0002" }, seek("jon"));
				Assert.Equal(new[] { "A0001" }, seek("4AB"));
				Assert.Equal(new[] { "A0001", "A0002" }, seek("Leeds").OrderBy(s => s));
				Assert.Empty(seek("Nowhere"));

				seek("Low Rd");
				Rectangle r = results.Items[0].Bounds;
				Cursor.Position = results.PointToScreen(new Point(r.X + 5, r.Y + r.Height / 2));
				typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(results, new object[] { EventArgs.Empty });
				Assert.Equal(a2, CSession.CaseID);

				seek("Smith");
				Pick("&Open");
				RightClick(results, new Point(r.X + 5, r.Y + r.Height / 2));
				Assert.Equal(a1, CSession.CaseID);
			}
		}
	}
}

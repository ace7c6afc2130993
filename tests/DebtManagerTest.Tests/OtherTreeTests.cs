/*
 * Exercises the tree of case lists: counting each list's items for the selected case, showing
 * those counts in the node texts, and letting a node's list manager add, edit and delete items.
 * Tree builds the node hierarchy and shows it on a form. Node finds a node by a slash-separated
 * path of its names. Type answers an edit dialog and presses OK. Each test first calls
 * TestDb.Create and selects a case, and the tests that build the tree close its form at the end.
 */
using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DebtManagerTest.Tests
{
	public class OtherTreeTests
	{
		/// <summary>The nodes as MainForm.FillOtherTree builds them, in a tree on a shown form.</summary>
		static OtherNodeArray Tree(out TreeView tvw)
		{
			// Nodes given a count query get a " (n)" suffix after counting, and the others keep
			// their plain text. The query's single "?" takes the case ID. Budget Planners is given
			// a query but no manager, which the first test checks.
			var nodes = new OtherNodeArray(new OtherNode[] {
				new OtherNode("Paperwork", 0, 1),
				new OtherNode("Valuations", 0, 1, "Select Count(ID) From Valuations Where CaseID = ?", new ValuationListManager()),
				new OtherNode("Costs Incurred", 0, 1),
				new OtherNode("Endowment Policies", 0, 1, "Select Count(ID) From EndowmentPolicies Where CaseID = ?", new EndowmentListManager()),
				new OtherNode("Offers", 0, 1, "Select Count(ID) From Offers Where CaseID = ?", new OfferListManager()),
				new OtherNode("Hold Codes", 0, 1, "Select Count(ID) From HoldCodes Where CaseID = ?", new HoldCodeListManager()),
				new OtherNode("Second Charges", 0, 1, "Select Count(ID) From SecondCharges Where CaseID = ?", new SecondChargesListManager()),
				new OtherNode("Marketing Reports", 0, 1, "Select Count(ID) From MarketingReports Where CaseID = ?", new MarketingReportListManager()),
				new OtherNode("Site Visits", 0, 1, "Select Count(ID) From Visits Where CaseID = ?", new VisitListManager()),
				new OtherNode("Payment Agreements", 0, 1, "Select Count(ID) From PaymentAgreements Where CaseID = ?", new PaymentAgreementListManager()),
				new OtherNode("Investment Accounts", 0, 1, "Select Count(ID) From InvestmentAccounts Where CaseID = ?", new InvestmentAccountListManager())
			});
			// Index 2 is Costs Incurred and index 0 is Paperwork, so Invoices and Miscellaneous
			// Expenses go under Costs Incurred, and Letters and Forms go under Paperwork.
			nodes.OtherNodes[2].Nodes.AddRange(new OtherNode[] {
				new OtherNode("Invoices", 0, 1, "Select Count(ID) From Invoices Where CaseID = ?", new InvoiceListManager()),
				new OtherNode("Miscellaneous Expenses", 0, 1, "Select Count(ID) From AssociatedCosts Where CaseID = ?", new AssociatedCostListManager())});
			nodes.OtherNodes[0].Nodes.AddRange(new OtherNode[] {
				new OtherNode("Letters and Memos", 0, 1, "Select Count(ID) From Letters Where CaseID = ?", new LetterListManager()),
				new OtherNode("Forms", 0, 1)});
			nodes.OtherNodes[0].Nodes[1].Nodes.Add(new OtherNode("Budget Planners", 0, 1, "Select Count(ID) From BudgetPlanners Where CaseID = ?"));
			var form = new Form();
			tvw = new TreeView();
			form.Controls.Add(tvw);
			tvw.Nodes.AddRange(nodes.OtherNodes);
			// Showing the form creates the tree's window. The counting thread's text updates then
			// run on this thread when its messages are pumped.
			form.Show();
			return nodes;
		}

		static OtherNode Node(TreeView tvw, string path)
		{
			TreeNodeCollection level = tvw.Nodes;
			TreeNode n = null;
			foreach (string name in path.Split('/'))
			{
				// A name matches either the whole text or the text before a count suffix, so
				// "Valuations" finds "Valuations (2)" both before and after counting. Single
				// throws when no node matches or more than one does.
				n = level.Cast<TreeNode>().Single(x => x.Text == name || x.Text.StartsWith(name + " ("));
				level = n.Nodes;
			}
			// The tree holds the same OtherNode objects that were added to it, so the found
			// TreeNode can be cast back to one.
			return (OtherNode)n;
		}

		/// <summary>Types into a box (a new endowment also takes the one endowment company), moves to OK (a
		/// binding takes its control's value as the control loses the focus) and clicks it.</summary>
		static void Type(DebtBaseForm f, string control, string text)
		{
			Control[] company = f.Controls.Find("cboCompany", true);
			// Dialogs without cboCompany return an empty array here and skip this step. A company
			// that is already selected, as when editing, is left unchanged.
			if (company.Length == 1 && ((ComboBox)company[0]).SelectedIndex == -1)
			{
				company[0].Focus();
				((ComboBox)company[0]).SelectedIndex = 0;
			}
			// Single fails when the named control is missing or appears more than once.
			Control box = f.Controls.Find(control, true).Single();
			box.Focus();
			box.Text = text;
			f.cmdOK.Focus();
			f.cmdOK.PerformClick();
		}

		[Fact]
		public void OpeningACaseCountsEachListOnAThreadAndTheNodesShowTheCounts()
		{
			TestDb.Create();
			// Case 7 gets two valuations. The valuation on case 8 must not be counted.
			cMyDB.Execute("Insert Into Valuations (CaseID) Values (7)");
			cMyDB.Execute("Insert Into Valuations (CaseID) Values (7)");
			cMyDB.Execute("Insert Into Valuations (CaseID) Values (8)");
			cMyDB.Execute("Insert Into Invoices (CaseID) Values (7)");
			cMyDB.Execute("Insert Into BudgetPlanners (CaseID) Values (7)");
			CSession.SelectCase(7);
			TreeView tvw;
			OtherNodeArray nodes = Tree(out tvw);

			// UpdateNodes runs on a separate thread, as opening a case does.
			var thread = new Thread(new ThreadStart(nodes.UpdateNodes));
			thread.Start();
			// The texts change on this (the tree's) thread: the counting thread waits for it.
			Assert.False(thread.Join(500));
			while (thread.IsAlive) Application.DoEvents();

			// Only nodes with a query show a count, and a count of zero still shows as "(0)".
			Assert.Equal(new[] { "Paperwork", "Valuations (2)", "Costs Incurred", "Endowment Policies (0)", "Offers (0)", "Hold Codes (0)", "Second Charges (0)",
				"Marketing Reports (0)", "Site Visits (0)", "Payment Agreements (0)", "Investment Accounts (0)" }, tvw.Nodes.Cast<TreeNode>().Select(n => n.Text));
			Assert.Equal("Invoices (1)", Node(tvw, "Costs Incurred/Invoices").Text);
			OtherNode budget = Node(tvw, "Paperwork/Forms/Budget Planners");
			Assert.Equal("Budget Planners (1)", budget.Text);
			Assert.Null(budget.Manager);
			tvw.FindForm().Close();
		}

		/// <summary>
		/// The last argument is the list column that shows the typed value. For endowments it is 2,
		/// because column 0 holds the company name.
		/// </summary>
		[Theory]
		[InlineData("Endowment Policies", "txtPolicyValue", "5000", "6000", 2)]
		[InlineData("Offers", "txtAmount", "1250", "2000", 1)]
		[InlineData("Marketing Reports", "txtComments", "Board up", "Sold sign", 1)]
		[InlineData("Payment Agreements", "txtAmountToPay", "300", "350", 1)]
		public void AManagerAddsEditsAndDeletesItsItemsAndTheCountFollows(string node, string control, string added, string edited, int column)
		{
			TestDb.Create();
			// The company is valid for endowments, so the endowment dialog's combo has an item to
			// pick. The other managers ignore it.
			cMyDB.Execute("Insert Into Companies (ShortName, FullName, ValidForEndowmentCompany) Values ('LIFE', 'Life Assurance', 1)");
			CSession.SelectCase(7);
			TreeView tvw;
			OtherNodeArray nodes = Tree(out tvw);
			OtherNode n = Node(tvw, node);
			var lvw = new ListView();
			tvw.FindForm().Controls.Add(lvw);
			n.Manager.SetupColums(lvw);
			// Amounts are shown in the list as currency. For example, "5000" is parsed to 5000 and
			// formatted with "c" in the current culture.
			Func<string, string> shown = s => control == "txtComments" ? s : decimal.Parse(s).ToString("c");

			// The dialog handler is registered before Add, because Add shows the dialog modally
			// and only returns after it closes.
			Ui.OnDialog<DebtBaseForm>(f => Type(f, control, added));
			n.Manager.Add(7);
			// UpdateNodeText recounts a single node for case 7 on this thread, with no worker
			// thread involved.
			nodes.UpdateNodeText(n, 7);
			n.Manager.FillList(lvw, 7);
			Assert.Equal(node + " (1)", n.Text);
			Assert.Equal(shown(added), lvw.Items[0].SubItems[column].Text);
			if (node == "Endowment Policies") Assert.Equal("Life Assurance", lvw.Items[0].Text);

			Ui.OnDialog<DebtBaseForm>(f => Type(f, control, edited));
			// Each list item's Tag holds the record ID that Edit and Delete take.
			n.Manager.Edit((int)lvw.Items[0].Tag);
			n.Manager.FillList(lvw, 7);
			Assert.Equal(shown(edited), lvw.Items[0].SubItems[column].Text);

			// No dialog handler is registered before Delete. After it, the count goes back to
			// "(0)" and the list is empty.
			n.Manager.Delete((int)lvw.Items[0].Tag);
			nodes.UpdateNodeText(n, 7);
			n.Manager.FillList(lvw, 7);
			Assert.Equal(node + " (0)", n.Text);
			Assert.Empty(lvw.Items);
			tvw.FindForm().Close();
		}

		/// <summary>
		/// Switches to the tab page that contains the payments grid. It returns the CurrencyManager
		/// the grid is bound through, so rows added through it are rows the form sees.
		/// </summary>
		static CurrencyManager Payments(DebtBaseForm f)
		{
			var grid = (DataGrid)f.Controls.Find("grdPayments", true).Single();
			f.tabControl1.SelectedTab = (Crownwood.Magic.Controls.TabPage)grid.Parent;
			return (CurrencyManager)grid.BindingContext[grid.DataSource, grid.DataMember];
		}

		[Fact]
		public void AnAgreementsPaymentsAreSavedWithItShownWithItAndDeletedWithIt()
		{
			TestDb.Create();
			var manager = new PaymentAgreementListManager();
			Ui.OnDialog<DebtBaseForm>(f =>
			{
				// What the grid does with a payment typed into its new row.
				CurrencyManager cm = Payments(f);
				// AddNew starts a new row, and EndCurrentEdit commits it to the table, as leaving
				// a grid row would.
				cm.AddNew();
				((DataRowView)cm.Current)["Date"] = new DateTime(2024, 5, 1);
				((DataRowView)cm.Current)["Amount"] = 50m;
				cm.EndCurrentEdit();
				f.cmdOK.PerformClick();
			});
			manager.Add(7);
			// Only one agreement exists, so this single value is its ID.
			object id = TestDb.Value("Select ID From PaymentAgreements");
			// The payment is saved against that agreement as unpaid, with the logged-on admin user
			// as its creator.
			Assert.Equal(1L, Convert.ToInt64(TestDb.Value("Select Count(*) From PaymentAgreementPayments Where Amount = 50 And PaymentMade = 0 And CreateUser = 'admin' And PaymentAgreementID = " + id)));

			int shown = -1;
			// The edit dialog is cancelled after its payments are counted, so Edit saves nothing.
			Ui.OnDialog<DebtBaseForm>(f => { shown = Payments(f).Count; f.cmdCancel.PerformClick(); });
			manager.Edit(Convert.ToInt32(id));
			Assert.Equal(1, shown);

			manager.Delete(Convert.ToInt32(id));
			// Counting the whole table shows that deleting the agreement removed its payments too.
			Assert.Equal(0L, Convert.ToInt64(TestDb.Value("Select Count(*) From PaymentAgreementPayments")));
		}
	}
}

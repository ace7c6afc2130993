/*
 * Builds the tvwOther tree of case-related categories the first time it is filled, and caches the
 * nodes in OtherNodes so later calls add nothing. Most nodes carry a count query keyed by a case
 * ID parameter, and many also carry a list manager. Dispose releases the form's components and
 * calls CleanUp on several shared helpers.
 */
using System.Windows.Forms;

namespace DebtManagerTest
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		private void FillOtherTree()
		{
			// Suppresses redrawing while nodes are added. It is paired with EndUpdate below, which
			// runs on both paths.
			tvwOther.BeginUpdate();

			// The tree is built only once. When OtherNodes already exists, the existing tree is
			// kept and no nodes are added.
			if (OtherNodes == null)
			{
				OtherNodes = new OtherNodeArray(new OtherNode[] {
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

				// Add the other nodes that are for costs incurred
				OtherNodes.OtherNodes[2].Nodes.AddRange(new OtherNode[] {
												new OtherNode("Invoices", 0, 1, "Select Count(ID) From Invoices Where CaseID = ?", new InvoiceListManager()),
												new OtherNode("Miscellaneous Expenses", 0, 1, "Select Count(ID) From AssociatedCosts Where CaseID = ?", new AssociatedCostListManager())});
				// Index 2 is "Costs Incurred" only because of its position in the array above, so
				// reordering that array changes which node gets these children.
				OtherNodes.OtherNodes[2].Expand();

				// Add the other nodes that are for paperwork
				OtherNodes.OtherNodes[0].Nodes.AddRange(new OtherNode[] {
												new OtherNode("Letters and Memos", 0, 1, "Select Count(ID) From Letters Where CaseID = ?", new LetterListManager()),
												new OtherNode("Forms", 0, 1)});
				OtherNodes.OtherNodes[0].Expand();
				// Nodes[1] is "Forms", the second child added to Paperwork just above. Budget
				// Planners is given a query but no list manager.
				OtherNodes.OtherNodes[0].Nodes[1].Nodes.Add(
					new OtherNode("Budget Planners", 0, 1, "Select Count(ID) From BudgetPlanners Where CaseID = ?"));

				// Add the other nodes, as they are initialized above
				tvwOther.Nodes.AddRange(OtherNodes.OtherNodes);
			}

			tvwOther.EndUpdate();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}

				// These CleanUp calls run only when disposing is true, not when Dispose is called
				// with false.
				LookupDataManager.CleanUp();
				cMyDB.CleanUp();
				CSession.CleanUp();
			}

			// Runs on both paths so the base form always releases its own resources.
			base.Dispose( disposing );
		}
	}
}

/*
 * Drives the main case window's context menus, menu commands and case-level actions. The
 * right-click handlers record two pieces of shared state before showing one shared popup menu:
 * MenuSelected, a list code ("B", "G", "T", "ACC" or "OTHER"), and MenuSelection, the ID taken
 * from the clicked item's Tag. The Add, Edit and Delete handlers then read that state. Row 0 of
 * dsCases1.Cases holds the open case, and CSession.CaseID of 0 means no case is open. The history
 * buttons copy the newest history values back into that row, archive and delete either edit it or
 * act on other cases through the database, and the adapter's RowUpdated handler resolves conflicts
 * and supplies new IDs after inserts.
 */
using System;
using System.Collections;
using System.Runtime.ConstrainedExecution;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

using Crownwood.Magic.Controls;
using Crownwood.Magic.Menus;

using System.Drawing;
using UtilityLibrary.WinControls;
using DebtManagerTest;
namespace DebtManagerTest
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		private void SetupToolbars()
		{

		}

		#region Popup Menu Initiations and Functions

		/// <summary>
		/// Builds the single popup that every list and the Other tree share. Its four commands are
		/// not rebuilt for each click, so the mouse handlers show or hide mnuEdit and mnuDelete
		/// before each display.
		/// </summary>
		private void SetupMenus()
		{
			pm = new PopupMenu();

			pm.MenuCommands.Add(mnuAdd);
			pm.MenuCommands.Add(mnuEdit);
			pm.MenuCommands.Add(mnuDelete);
			pm.MenuCommands.Add(mnuRefresh);
		}

		/// <summary>
		/// Reloads only the list that matches the current MenuSelected code, and any other code
		/// does nothing. Every add, edit and delete path ends here, so a list changed by a dialog
		/// is redrawn once that dialog closes.
		/// </summary>
		private void RefreshSelectedMenu()
		{
		    switch (MenuSelected)
		    {
		        case "B":
		            FillPeopleListView(lvwBorrowers);
		            break;
		        case "G":
		            FillPeopleListView(lvwGuaruntors);
		            break;
		        case "T":
		            FillPeopleListView(lvwTenants);
		            break;
		        case "ACC":
		            FillAccountListView(lvwAccounts);
		            break;
		        case "OTHER":
		            // Only OtherNode entries carry a Manager. A grouping node or an OtherNode
		            // without a manager leaves lvwOther and the node text as they are.
		            if (tvwOther.SelectedNode is OtherNode)
		            {
		                if (((OtherNode) tvwOther.SelectedNode).Manager != null)
		                    ((OtherNode) tvwOther.SelectedNode).Manager.FillList(lvwOther, CSession.CaseID);

		                OtherNodes.UpdateNodeText((OtherNode) tvwOther.SelectedNode, CSession.CaseID);
		            }
		            break;
		    }
		}

		/// <summary>
		/// Shared by the list views, so the list is found through sender. Its Tag must hold one of
		/// the menu codes, and each item's Tag must hold a boxed int ID, or the cast throws.
		/// Example: right-clicking a tenant row whose Tag is 42 in a list tagged "T" gives
		/// MenuSelected "T", MenuSelection 42, and shows Edit and Delete.
		/// </summary>
		private void lvwBorrowers_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Right)
			{
				ListViewEx lvw = (ListViewEx)sender;
				MenuSelected = lvw.Tag.ToString();

				if(lvw.GetItemAt(e.X, e.Y) != null)
				{
					mnuEdit.Visible = true;
					mnuDelete.Visible = true;
					MenuSelection = (int)lvw.GetItemAt(e.X, e.Y).Tag;
				}
				else
				{
					// A click on empty space hides the item commands and resets MenuSelection to
					// 0, so only Add and Refresh apply.
					mnuEdit.Visible = false;
					mnuDelete.Visible = false;
					MenuSelection = 0;
				}				

				// MenuSelected is already set at this point, but no popup appears for the Other
				// list when the selected tree node has no manager to dispatch to.
				if(MenuSelected == "OTHER")
				{
					if(!(tvwOther.SelectedNode is OtherNode) || ((OtherNode)tvwOther.SelectedNode).Manager == null) return;
				}
			
				pm.TrackPopup(lvw.PointToScreen(new Point(e.X, e.Y)));
			}
		}

		/// <summary>
		/// Right-clicking a tree node first makes it the selected node, which fires AfterSelect and
		/// fills lvwOther for that node before the menu opens. Add then targets the node under the
		/// pointer.
		/// </summary>
		private void tvwOther_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Right)
			{
			// Select the node that the mouse pointer is at if not already selected
				TreeNode tn = tvwOther.GetNodeAt(e.X, e.Y);
				if(tn != null && tn != tvwOther.SelectedNode) tvwOther.SelectedNode = tn;

				// Ensure selected Node is valid
				if(tvwOther.SelectedNode is OtherNode && ((OtherNode)tvwOther.SelectedNode).Manager == null) return;

				// Clear unneeded menu options
				mnuEdit.Visible = false;
				mnuDelete.Visible = false;
				mnuAdd.Visible = true;

				MenuSelected = "OTHER";
				MenuSelection = 0;
			
				pm.TrackPopup(tvwOther.PointToScreen(new Point(e.X, e.Y)));
			}
		}

		/// <summary>
		/// Does nothing when no case is open. Any one-letter code is a person type and is passed
		/// through to frmPerson, so "B", "G" and "T" share one branch. Example: MenuSelected "G"
		/// calls AddNew(CaseID, "G").
		/// </summary>
		private void mnuAdd_Click(object sender, System.EventArgs e)
		{
			if(CSession.CaseID == 0) return;

			if(MenuSelected.Length == 1)
			{
				// People
				frmPerson frm = new frmPerson();
				frm.AddNew(CSession.CaseID, MenuSelected);
				frm.ShowDialog();
				frm.Dispose();
			}
			else if(MenuSelected == "ACC")
			{
				frmAccounts frm = new frmAccounts();
				frm.AddNew(CSession.CaseID);
				frm.ShowDialog();
				frm.Dispose();
			}
			else if(MenuSelected == "OTHER" &&
				tvwOther.SelectedNode is OtherNode &&
				((OtherNode)tvwOther.SelectedNode).Manager != null)
			{
				((OtherNode)tvwOther.SelectedNode).Manager.Add(CSession.CaseID);
			}

			RefreshSelectedMenu();
		}

		/// <summary>
		/// Edits the ID recorded by the last right-click. It is 0 only when the click was on empty
		/// space, and Edit is hidden in that case.
		/// </summary>
		private void mnuEdit_Click(object sender, System.EventArgs e)
		{
			if(CSession.CaseID == 0) return;

			if(MenuSelected.Length == 1)
			{
				// People
				frmPerson frm = new frmPerson();
				frm.Edit(MenuSelection);
				frm.ShowDialog();
				frm.Dispose();
			}
			else if(MenuSelected == "ACC")
			{
				frmAccounts frm = new frmAccounts();
				frm.Edit(MenuSelection);
				frm.ShowDialog();
				frm.Dispose();
			}
			else if(MenuSelected == "OTHER" &&
				tvwOther.SelectedNode is OtherNode &&
				((OtherNode)tvwOther.SelectedNode).Manager != null)
			{
				((OtherNode)tvwOther.SelectedNode).Manager.Edit(MenuSelection);
			}

			RefreshSelectedMenu();
		}

		/// <summary>
		/// The person and account forms are never shown here. Each is created only to run its
		/// Delete for MenuSelection, then disposed.
		/// </summary>
		private void mnuDelete_Click(object sender, System.EventArgs e)
		{
			if(CSession.CaseID == 0) return;

			if(MenuSelected.Length == 1)
			{
				// People
				frmPerson frm = new frmPerson();
				frm.Delete(MenuSelection);
				frm.Dispose();
			}
			else if(MenuSelected == "ACC")
			{
				frmAccounts frm = new frmAccounts();
				frm.Delete(MenuSelection);
				frm.Dispose();
			}
			else if(MenuSelected == "OTHER" &&
				tvwOther.SelectedNode is OtherNode &&
				((OtherNode)tvwOther.SelectedNode).Manager != null)
			{
				((OtherNode)tvwOther.SelectedNode).Manager.Delete(MenuSelection);
			}

			RefreshSelectedMenu();
		}
		
		private void mnuRefresh_Click(object sender, System.EventArgs e)
		{
			RefreshSelectedMenu();
		}

		#endregion Popup Menu Initiations and Functions

		#region Actions for Action checkboxes
		/// <summary>
		/// Binds each picker's Checked property, not its Value, to a Cases date column through
		/// DTPBinding. cboIndemnityClaimDate is bound the same way as the date pickers.
		/// </summary>
		private void SetupDateBindings()
		{
			dtpLastContact.DataBindings.Add(new DTPBinding("Checked", dsCases1, "Cases.LastContactDate"));
			dtpDateInstructed.DataBindings.Add(new DTPBinding("Checked", dsCases1, "Cases.DateInstructed"));
			dtpDateMarketed.DataBindings.Add(new DTPBinding("Checked", dsCases1, "Cases.DateMarketed"));
			dtpDateSold.DataBindings.Add(new DTPBinding("Checked", dsCases1, "Cases.DateSold"));	
			dtpPayoutDate.DataBindings.Add(new DTPBinding("Checked", dsCases1, "Cases.IndemnityPayoutDate"));	
			dtpPossessionDate.DataBindings.Add(new DTPBinding("Checked", dsCases1, "Cases.PossessionDate"));	
			cboIndemnityClaimDate.DataBindings.Add(new DTPBinding("Checked", dsCases1, "Cases.IndemnityClaimDate"));	
		}

		/// <summary>
		/// Hiding these fields changes only their visibility, not their bound values. The same
		/// holds for the DSS and indemnity toggles below.
		/// </summary>
		private void chkSharedOwnership_CheckedChanged(object sender, System.EventArgs e)
		{
			if(chkSharedOwnership.Checked)
			{
				lblHousingAssociation.Visible = true;
				cboHousingAssociation.Visible = true;
				lblShare.Visible = true;
				txtShare.Visible = true;
			}
			else
			{
				lblHousingAssociation.Visible = false;
				cboHousingAssociation.Visible = false;
				lblShare.Visible = false;
				txtShare.Visible = false;
			}
		}

		private void chkDSS_CheckedChanged(object sender, System.EventArgs e)
		{
			if(chkDSS.Checked)
			{
				lblDSS.Visible = true;
				txtDSS.Visible = true;
			}
			else
			{
				lblDSS.Visible = false;
				txtDSS.Visible = false;
			}
		}

		private void chkIndemnityInsurance_CheckedChanged(object sender, System.EventArgs e)
		{
			if(chkIndemnityInsurance.Checked)
			{
				lblIndemnityCompany.Visible = true;
				lblIndemnityScheme.Visible = true;
				lblIndemnityAmount.Visible = true;
				lblIndemnityClaimed.Visible = true;
				lblIndemnityPayout.Visible = true;
				lblPayoutDate.Visible = true;									
				cboIndemnityCompany.Visible = true;
				cboIndemnityScheme.Visible = true;
				txtIndemnityAmount.Visible = true;
				txtIndemnityClaimed.Visible = true;
				lblIndemnityClaimDate.Visible = true;
				cboIndemnityClaimDate.Visible = true;
				txtIndemnityPayout.Visible = true;
				dtpPayoutDate.Visible = true;
			}
			else
			{
				lblIndemnityCompany.Visible = false;
				lblIndemnityScheme.Visible = false;
				lblIndemnityAmount.Visible = false;
				lblIndemnityClaimed.Visible = false;
				lblIndemnityPayout.Visible = false;
				lblPayoutDate.Visible = false;									
				cboIndemnityCompany.Visible = false;
				cboIndemnityScheme.Visible = false;
				txtIndemnityAmount.Visible = false;
				txtIndemnityClaimed.Visible = false;
				lblIndemnityClaimDate.Visible = false;
				cboIndemnityClaimDate.Visible = false;
				txtIndemnityPayout.Visible = false;
				dtpPayoutDate.Visible = false;
			}
		}

		/// <summary>
		/// Shows the estate agent, marketing and sale fields when true and hides all of them when
		/// false. The possession date picker's checked state drives this.
		/// </summary>
		private void SwitchPossessionDate(bool theValue)
		{
			if(theValue)
			{
				lblEstateAgent.Visible = true;
				lblDateInstructed.Visible = true;
				lblDateMarketed.Visible = true;
				lblMarketPriceLabel.Visible = true;
				lblMarketPriceAsAt.Visible = true;
				lblMarketPriceDate.Visible = true;
				lblDateSold.Visible = true;
				lblSalePrice.Visible = true;
				lblDebtOnSale.Visible = true;
				lblDeferredInterest.Visible = true;				
				lblLossProvision.Visible = true;				
				cboEstateAgent.Visible = true;
				dtpDateInstructed.Visible = true;
				dtpDateMarketed.Visible = true;
				lblMarketPrice.Visible = true;
				dtpDateSold.Visible = true;
				txtSalePrice.Visible = true;
				txtDebtOnSale.Visible = true;
				txtDeferredInterest.Visible = true;				
				txtLossProvision.Visible = true;				
				cmdMarketPriceHistory.Visible = true;
			}
			else
			{
				lblEstateAgent.Visible = false;
				lblDateInstructed.Visible = false;
				lblDateMarketed.Visible = false;
				lblMarketPriceLabel.Visible = false;
				lblMarketPriceAsAt.Visible = false;
				lblMarketPriceDate.Visible = false;
				lblDateSold.Visible = false;
				lblSalePrice.Visible = false;
				lblDebtOnSale.Visible = false;
				lblDeferredInterest.Visible = false;				
				lblLossProvision.Visible = false;				
				cboEstateAgent.Visible = false;
				dtpDateInstructed.Visible = false;
				dtpDateMarketed.Visible = false;
				lblMarketPrice.Visible = false;
				dtpDateSold.Visible = false;
				txtSalePrice.Visible = false;
				txtDebtOnSale.Visible = false;
				txtDeferredInterest.Visible = false;				
				txtLossProvision.Visible = false;				
				cmdMarketPriceHistory.Visible = false;
			}
		}

		/// <summary>
		/// While SupressValueEvent is set, the sale fields keep their current visibility. Otherwise
		/// they follow whether a possession date is checked.
		/// </summary>
		private void dtpPossessionDate_ValueChanged(object sender, System.EventArgs e)
		{
			if(!SupressValueEvent)
				SwitchPossessionDate(dtpPossessionDate.Checked);
		}
		#endregion

		/// <summary>
		/// Each manager sets up its own columns before filling. Switching between Other categories
		/// therefore rebuilds the column layout as well as the rows, and nodes without a manager
		/// clear the list.
		/// </summary>
		private void tvwOther_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if(tvwOther.SelectedNode is OtherNode)
			{
				OtherNode onSel = (OtherNode)tvwOther.SelectedNode;

				if(onSel.Manager != null)
				{
					onSel.Manager.SetupColums(lvwOther);
					onSel.Manager.FillList(lvwOther, CSession.CaseID);
				}
				else
					lvwOther.Clear();
			}
			else
				lvwOther.Clear();
		}

		/// <summary>
		/// CloseCase returning false, for example when closing the open case does not go ahead,
		/// keeps the application open.
		/// </summary>
		private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// cancel Application Close??
			if(!CloseCase())
				e.Cancel = true;
		}

		// Retrieve most recent balance for this case - if any..
		private void cmdBalanceHistory_Click(object sender, System.EventArgs e)
		{
			// The dialog is modal, so the query below runs only after the user has finished
			// editing the history.
			frmCapitalBalanceHistory frm = new frmCapitalBalanceHistory();
			frm.SetupForm(CSession.CaseID);
			frm.ShowDialog();
			
			try
			{
				// Takes the row with the latest AsAtDate for this case. Column 0 is the balance
				// and column 1 is its date, in select order, and both are copied into the open
				// case row.
				ArrayList lstData = cMyDB.GetFirstRow(
					"Select CapitalBalance, AsAtDate From CapitalBalanceHistory Where CaseID = " + CSession.CaseID
					+ " AND AsAtDate = (Select Max(AsAtDate) From CapitalBalanceHistory Where CaseID = " + CSession.CaseID + ")");

				
				// With no history rows left, both fields are set to DBNull so the form stops
				// showing a balance that no longer exists.
				if(lstData.Count == 0)
				{
					dsCases1.Cases.Rows[0].BeginEdit();
					dsCases1.Cases.Rows[0]["CapitalBalance"] = DBNull.Value;
					dsCases1.Cases.Rows[0]["CapitalBalanceDate"] = DBNull.Value;
					dsCases1.Cases.Rows[0].EndEdit();
				}
				else
				{
					dsCases1.Cases.Rows[0].BeginEdit();
					dsCases1.Cases.Rows[0]["CapitalBalance"] = lstData[0];
					dsCases1.Cases.Rows[0]["CapitalBalanceDate"] = lstData[1];
					dsCases1.Cases.Rows[0].EndEdit();
				}
			}
			catch
			{
				// empty response.. no valid entries yet.
			}
			finally
			{
				frm.Dispose();
			}
		}

		// Retrieve most recent degree for this case - if any..
		private void cmdDegreeHistory_Click(object sender, System.EventArgs e)
		{
			// Same pattern as the balance history, reading Degree and its date from ArrearsHistory
			// into the Degree and DegreeDate columns.
			frmDegreeHistory frm = new frmDegreeHistory();
			frm.SetupForm(CSession.CaseID);
			frm.ShowDialog();

			try
			{
				ArrayList lstData = cMyDB.GetFirstRow(
					"Select Degree, AsAtDate From ArrearsHistory Where CaseID = " + CSession.CaseID
					+ " AND AsAtDate = (Select Max(AsAtDate) From ArrearsHistory Where CaseID = " + CSession.CaseID + ")");


				if(lstData.Count == 0)
				{
					dsCases1.Cases.Rows[0].BeginEdit();
					dsCases1.Cases.Rows[0]["Degree"] = DBNull.Value;
					dsCases1.Cases.Rows[0]["DegreeDate"] = DBNull.Value;
					dsCases1.Cases.Rows[0].EndEdit();
				}
				else
				{
					dsCases1.Cases.Rows[0].BeginEdit();
					dsCases1.Cases.Rows[0]["Degree"] = lstData[0];
					dsCases1.Cases.Rows[0]["DegreeDate"] = lstData[1];
					dsCases1.Cases.Rows[0].EndEdit();
				}
			}
			catch
			{
				// empty response.. no valid entries yet.
			}
			finally
			{
				frm.Dispose();
			}
		}

		private void cmdPaymentHistory_Click(object sender, System.EventArgs e)
		{
			// Same pattern, copying the newest PaymentAmountHistory amount and date into
			// PaymentAmount and PaymentAmountDate.
			frmPaymentHistory frm = new frmPaymentHistory();
			frm.SetupForm(CSession.CaseID);
			frm.ShowDialog();
			
			try
			{
				ArrayList lstData = cMyDB.GetFirstRow(
					"Select Amount, AsAtDate From PaymentAmountHistory Where CaseID = " + CSession.CaseID
					+ " AND AsAtDate = (Select Max(AsAtDate) From PaymentAmountHistory Where CaseID = " + CSession.CaseID + ")");

				
				if(lstData.Count == 0)
				{
					dsCases1.Cases.Rows[0].BeginEdit();
					dsCases1.Cases.Rows[0]["PaymentAmount"] = DBNull.Value;
					dsCases1.Cases.Rows[0]["PaymentAmountDate"] = DBNull.Value;
					dsCases1.Cases.Rows[0].EndEdit();
				}
				else
				{
					dsCases1.Cases.Rows[0].BeginEdit();
					dsCases1.Cases.Rows[0]["PaymentAmount"] = lstData[0];
					dsCases1.Cases.Rows[0]["PaymentAmountDate"] = lstData[1];
					dsCases1.Cases.Rows[0].EndEdit();
				}
			}
			catch
			{
				// empty response.. no valid entries yet.
			}
			finally
			{
				frm.Dispose();
			}
		}

		private void cmdMarketPriceHistory_Click(object sender, System.EventArgs e)
		{
			// Same pattern, copying the newest MarketPriceHistory price and date into MarketPrice
			// and MarketPriceDate.
			frmMarketPriceHistory frm = new frmMarketPriceHistory();
			frm.SetupForm(CSession.CaseID);
			frm.ShowDialog();

			try
			{
				ArrayList lstData = cMyDB.GetFirstRow(
					"Select MarketPrice, AsAtDate From MarketPriceHistory Where CaseID = " + CSession.CaseID
					+ " AND AsAtDate = (Select Max(AsAtDate) From MarketPriceHistory Where CaseID = " + CSession.CaseID + ")");

				
				if(lstData.Count == 0)
				{
					dsCases1.Cases.Rows[0].BeginEdit();
					dsCases1.Cases.Rows[0]["MarketPrice"] = DBNull.Value;
					dsCases1.Cases.Rows[0]["MarketPriceDate"] = DBNull.Value;
					dsCases1.Cases.Rows[0].EndEdit();
				}
				else
				{
					dsCases1.Cases.Rows[0].BeginEdit();
					dsCases1.Cases.Rows[0]["MarketPrice"] = lstData[0];
					dsCases1.Cases.Rows[0]["MarketPriceDate"] = lstData[1];
					dsCases1.Cases.Rows[0].EndEdit();
				}
			}
			catch
			{
				// empty response.. no valid entries yet.
			}
			finally
			{
				frm.Dispose();
			}
		}
		#region Case Toolbar menu actions
		private void tvwIndex_NewCase(object sender, CaseEventArgs e)
		{
			// Creates a new case exactly as the File menu does. The case ID in the event arguments
			// is not used.
			mnuFileNew_Click(sender, e);
		}

		private void tvwIndex_ReactivateCase(object sender, CaseEventArgs e)
		{
			ArchiveCase(e.CaseID, false);
		}

		/// <summary>
		/// Archives when Archived is true and reactivates when false. The open case is changed in
		/// row 0 and saved through SaveCase, so the flag goes out with the rest of the open record.
		/// Any other positive ID is updated directly with the current user and time. A non-positive
		/// ID that is not the open case does nothing.
		/// </summary>
		private void ArchiveCase(int CaseID, bool Archived)
		{
			// if it is THE CASE in session then
			// edit the current record, save, then recreate tree and switch to active case
			if(CaseID == CSession.CaseID && dsCases1.Cases.Rows.Count > 0)
			{
				dsCases1.Cases.Rows[0].BeginEdit();
				dsCases1.Cases.Rows[0]["Archived"] = Archived;
				dsCases1.Cases.Rows[0].EndEdit();
				SaveCase(false);
			}
			else if(CaseID > 0) // otherwise update the appropriate record.
			{
				cmdChangeArchiveStatus.Parameters["ID"].Value = CaseID;
				cmdChangeArchiveStatus.Parameters["Archived"].Value = Archived;
				cmdChangeArchiveStatus.Parameters["LastUser"].Value = CSession.User.Username;
				cmdChangeArchiveStatus.Parameters["LastUpdated"].Value = DateTime.Now;
				cMyDB.Execute(cmdChangeArchiveStatus);
				// The index tree is rebuilt so the case moves between its active and archived
				// places.
				tvwIndex.FillDefaultDebtTree();
				if(CSession.CaseID > 0)
				{
					// this is done to force the current case to re-highlight AFTER focus has been returned
					// to the new form.  In order to achieve this a variable is used to discourage the 
					// case change code from running at this point.  The same effect could be acheived with
					// exit events, but these get complex if the user has mutliple instances of the App open.
					HoldCaseTransition = true;
					tvwIndex.ShowCase(CSession.CaseID);
					HoldCaseTransition = false;
				}
			}
		}

		private void tvwIndex_ArchiveCase(object sender, CaseEventArgs e)
		{
			ArchiveCase(e.CaseID, true);
		}

		private void DeleteCase(int CaseID)
		{
			// A non-positive ID means no case, so nothing is deleted. This covers File, Delete
			// with no case open.
			if(CaseID <= 0)
				return;

			// Case is open so delete the row in the main tables dataset and then save
			if(CaseID == CSession.CaseID && dsCases1.Cases.Rows.Count > 0)
			{
				// The open case is deleted from the bound dataset and pushed to the database. The
				// dataset is then cleared and the session set to no case, so the form no longer
				// shows the removed record.
				dsCases1.Cases.Rows[0].Delete();
				daCases.Update(dsCases1, "Cases");
				dsCases1.Clear();
				CSession.SelectCase(0);
				tvwIndex.FillDefaultDebtTree();
			}
			else // Is not the open case so manually update the record using a temporary dataset to hold it.
			{
				// Any other case is loaded into a throwaway dataset by ID and deleted there, which
				// leaves dsCases1 and the open case untouched. If no row matches, Update has
				// nothing to send.
				dsCases ds = new dsCases();
				daCases.SelectCommand.Parameters["ID"].Value = CaseID;
				daCases.Fill(ds, "Cases");
				if(ds.Cases.Rows.Count > 0)
					ds.Cases.Rows[0].Delete();
				daCases.Update(ds, "Cases");
				ds.Dispose();

				tvwIndex.FillDefaultDebtTree();
				if(CSession.CaseID > 0)
				{
					// this is done to force the current case to re-highlight AFTER focus has been returned
					// to the new form.  In order to achieve this a variable is used to discourage the 
					// case change code from running at this point.  The same effect could be acheived with
					// exit events, but these get complex if the user has mutliple instances of the App open.
					HoldCaseTransition = true;
					tvwIndex.ShowCase(CSession.CaseID);
					HoldCaseTransition = false;
				}
			}
		}

		private void tvwIndex_DeleteCase(object sender, CaseEventArgs e)
		{
			DeleteCase(e.CaseID);
		}
		#endregion Case Toolbar menu actions

		#region Action Menu Items
		/// <summary>
		/// Inserts a new case row with creation details and PropertyType "R". daCases_RowUpdated
		/// writes the database-assigned ID back into the row after the insert, and the SelectCase
		/// call below reads that ID to open the new case.
		/// </summary>
		private void mnuFileNew_Click(object sender, System.EventArgs e)
		{
			dsCases ds = new dsCases();
			dsCases.CasesRow drowNew = ds.Cases.NewCasesRow();
			drowNew.Created = DateTime.Today;
			drowNew.CreateUser = CSession.User.Username;
			drowNew.LastUser = CSession.User.Username;
			drowNew.LastUpdated = DateTime.Now;
			drowNew.PropertyType = "R";
			drowNew.EndEdit();
			ds.Cases.Rows.Add(drowNew);

			try
			{
				daCases.Update(ds, "Cases");
			}
			catch(Exception)
			{
				// On a failed insert the tree is not refreshed and no case is selected.
				MessageBox.Show("An unexpected error occured when trying to add the new record. If this problem persists please contact support.", "System Error");
				return;
			}

			tvwIndex.FillDefaultDebtTree();
			CSession.SelectCase((int)ds.Cases.Rows[0]["ID"]);
			ds.Dispose();
		}

		private void mnuFileSave_Click(object sender, System.EventArgs e)
		{
			// Saves only when a case is open and its row is loaded.
			if(CSession.CaseID > 0 && dsCases1.Cases.Rows.Count > 0)
				SaveCase(false);
		}

		private void mnuFileClose_Click(object sender, System.EventArgs e)
		{
			// Selecting case 0 is the closed state that the other handlers test for.
			CSession.SelectCase(0);
		}

		private void mnuFileDelete_Click(object sender, System.EventArgs e)
		{
			DeleteCase(CSession.CaseID);	
		}

		private void mnuFilePrint_Click(object sender, System.EventArgs e)
		{
		}

		private void mnuFileExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void mnuCaseBorrower_Click(object sender, System.EventArgs e)
		{
			// Sets MenuSelected so the refresh reloads the borrowers list. Unlike mnuAdd_Click,
			// these Case menu handlers do not check for an open case first.
			MenuSelected = "B";
			frmPerson frm = new frmPerson();
			frm.AddNew(CSession.CaseID, MenuSelected);
			frm.ShowDialog();
			frm.Dispose();
			RefreshSelectedMenu();
		}

		private void mnuCaseGuarantor_Click(object sender, System.EventArgs e)
		{
			MenuSelected = "G";
			frmPerson frm = new frmPerson();
			frm.AddNew(CSession.CaseID, MenuSelected);
			frm.ShowDialog();
			frm.Dispose();
			RefreshSelectedMenu();
		}

		private void mnuCaseTenant_Click(object sender, System.EventArgs e)
		{
			MenuSelected = "T";
			frmPerson frm = new frmPerson();
			frm.AddNew(CSession.CaseID, MenuSelected);
			frm.ShowDialog();
			frm.Dispose();
			RefreshSelectedMenu();
		}

		private void mnuCaseAccount_Click(object sender, System.EventArgs e)
		{
			MenuSelected = "ACC";
			frmAccounts frm = new frmAccounts();
			frm.AddNew(CSession.CaseID);
			frm.ShowDialog();
			frm.Dispose();
			RefreshSelectedMenu();
		}

		private void mnuCaseJournal_Click(object sender, System.EventArgs e)
		{
			// With a case open the journal entry is tied to it, and otherwise the parameterless
			// overload is used. Diarise below follows the same rule.
			if(CSession.CaseID > 0)
				CDiary.NewJournal(CSession.CaseID);
			else
				CDiary.NewJournal();
		}

		private void mnuCaseDiary_Click(object sender, System.EventArgs e)
		{
			if(CSession.CaseID > 0)
				CDiary.Diarise(CSession.CaseID);
			else
				CDiary.Diarise();
		}

		private void mnuFileAddFav_Click(object sender, System.EventArgs e)
		{
			if(CSession.CaseID > 0)
			{
				try
				{
					tvwIndex.AddFavourite(CSession.CaseID);
				}
				catch(Exception)
				{
					// don't need to worry if it is there already.
				}
			}
		}

		private void mnuFileDelFav_Click(object sender, System.EventArgs e)
		{
			// Removes the open case from the favourites. Nothing happens when no case is open.
			if(CSession.CaseID > 0)
				tvwIndex.DeleteFavourite(CSession.CaseID);
		}

		private void mnuFileArchive_Click(object sender, System.EventArgs e)
		{
			// Archive and Reactivate act on the open case, so ArchiveCase takes its open-case
			// branch whenever a case row is loaded.
			ArchiveCase(CSession.CaseID, true);
		}

		private void mnuFileReactivate_Click(object sender, System.EventArgs e)
		{
			ArchiveCase(CSession.CaseID, false);
		}

		#region Other items menu
		/// <summary>
		/// Calls Add on the node's manager, which must be non-null. When the node is the one on
		/// show, the Other list and its text are refreshed through RefreshSelectedMenu, which needs
		/// MenuSelected set to "OTHER". Otherwise only the node's text is updated.
		/// </summary>
		private void addToOtherMenu(OtherNode n)
		{
			n.Manager.Add(CSession.CaseID);

			if(tvwOther.SelectedNode == n)
			{
				MenuSelected = "OTHER";
				RefreshSelectedMenu();
			}
			else
				OtherNodes.UpdateNodeText(n, CSession.CaseID);
		}

		private void mnuCaseLetter_Click(object sender, System.EventArgs e)
		{
			// The menu items reach their nodes by fixed positions in OtherNodes.OtherNodes.
			// Entries 0 and 2 are groups whose children are the OtherNodes, hence the cast.
			// Reordering those nodes breaks these handlers.
			addToOtherMenu((OtherNode)OtherNodes.OtherNodes[0].Nodes[0]);
		}

		private void mnuCaseValuation_Click(object sender, System.EventArgs e)
		{
			addToOtherMenu(OtherNodes.OtherNodes[1]);
		}

		private void mnuCaseOffer_Click(object sender, System.EventArgs e)
		{
			addToOtherMenu(OtherNodes.OtherNodes[4]);
		}

		private void mnuCaseHoldCode_Click(object sender, System.EventArgs e)
		{
			addToOtherMenu(OtherNodes.OtherNodes[5]);
		}

		private void mnuCaseInvoice_Click(object sender, System.EventArgs e)
		{
			addToOtherMenu((OtherNode)OtherNodes.OtherNodes[2].Nodes[0]);
		}

		private void mnuCaseExpense_Click(object sender, System.EventArgs e)
		{
			addToOtherMenu((OtherNode)OtherNodes.OtherNodes[2].Nodes[1]);
		}

		private void mnuCaseEndowment_Click(object sender, System.EventArgs e)
		{
			addToOtherMenu(OtherNodes.OtherNodes[3]);
		}

		private void mnuCaseVisit_Click(object sender, System.EventArgs e)
		{
			addToOtherMenu(OtherNodes.OtherNodes[8]);
		}
		#endregion Other items menu
		#endregion Action Menu Items

		#region Admin Menu Items
		/// <summary>
		/// Opens user administration as a modal dialog and disposes it on return.
		/// </summary>
		private void mnuAdminUsers_Click(object sender, System.EventArgs e)
		{
			frmUsers frm = new frmUsers();
			frm.ShowDialog();
			frm.Dispose();
		}
		#endregion Admin Menu Items

		#region Help Menu Items
		private void mnuHelpAbout_Click(object sender, System.EventArgs e)
		{
			frmAbout frm = new frmAbout();
			frm.ShowDialog();
			frm.Dispose();
		}
		#endregion Help Menu Items

		#region Data Save Events
		private void daCases_RowUpdated(object sender, OleDbRowUpdatedEventArgs e)
		{
			// No rows affected means the update missed its row. An OleDbException is rethrown.
			// Otherwise the row is reloaded by ID and passed to CUtil.RowUpdatedHandler, or
			// skipped with a message if it no longer exists.
			if(e.RecordsAffected == 0)
			{
				if(e.Errors is OleDbException)
					throw e.Errors;

				// VB6 Listing says: The Row was Modified outside of the 
				// Data Adapter so we need to resolve the conflict.
				DataSet ds = new DataSet();
				// This sets the adapter's shared select parameter, so the ID stays set to this row
				// afterwards.
				daCases.SelectCommand.Parameters["ID"].Value = e.Row["ID"];
				daCases.Fill(ds);
				
				if(ds.Tables[0].Rows.Count > 0)
					CUtil.RowUpdatedHandler(e, ds, daCases);
				else
				{
					MessageBox.Show("Required record not available. It may have been deleted by another user.", "Update Error");
					e.Status = UpdateStatus.SkipCurrentRow;
				}
				ds.Dispose();
			}

			// After an insert the new identity is read on the same connection and stored in the
			// row. Callers such as mnuFileNew_Click can then read ID straight from their dataset.
			if(e.StatementType == StatementType.Insert)
			{
				OleDbCommand cmdReturn = new OleDbCommand("SELECT @@IDENTITY", e.Command.Connection);
				e.Row["ID"] = cmdReturn.ExecuteScalar(); // Ideally NONE of the table insters will be thus structured.
				cmdReturn.Dispose();
			}
		}
		#endregion Data Save Events
		private void MainForm_Load(object sender, EventArgs e)
		{
			// A LoadError set before the form loads closes the form at once instead of showing it.
			if(LoadError)
				Close();
		}
		#region Reports
		private void mnuReportsMenu_Click(object sender, EventArgs e)
		{
			// Reports run in their own modal dialog, which is disposed when it closes.
			frmReports frm = new frmReports();
			frm.ShowDialog();
			frm.Dispose();
		}
	#endregion
	}
}

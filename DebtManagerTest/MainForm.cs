/*
 * Holds the main window of a debt case manager, started by Main after the session configuration is
 * read and the database layer is set up. The constructor builds the controls, points all case and
 * person adapters at one shared connection, adds formatted bindings and fills the index tree and
 * diaries. When the session raises CaseSelected, on_CaseSelected saves and closes the open case
 * through CloseCase and SaveCase, then loads the new one with OpenCase. Row 0 of dsCases1 is the
 * open case throughout, and the HoldCaseTransition flag stops tree reselection from re-entering
 * that switch.
 */
namespace DebtManagerTest
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Data;
	using System.Windows.Forms;
	using System.Data.OleDb;
	using UtilityLibrary.WinControls;
	using Crownwood.Magic.Menus;
	using DebtManagerTest.InterfaceComponents;
	using UtilityLibrary.CommandBars;
	using DebtManagerTest.LookupComboObjects;
	using System.Threading;
	
	///<summary>
	///Summary description for MainForm.
	///</summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		private Crownwood.Magic.Menus.MenuControl mnuMain;
		private Crownwood.Magic.Menus.MenuCommand mnuFile;
		private System.Windows.Forms.StatusBar sbarMain;
		private System.Windows.Forms.Panel panel1;
		private Crownwood.Magic.Controls.TabControl tabsMenu;
		private System.Windows.Forms.Splitter splitter1;
		private DebtManagerTest.InterfaceComponents.DiaryListView diaryMain;
		private System.Windows.Forms.Splitter splitter2;
		private Crownwood.Magic.Controls.TabControl tabsMain;
		private Crownwood.Magic.Controls.TabPage tabTree;
		private Crownwood.Magic.Controls.TabPage tabFind;
		private DebtManagerTest.InterfaceComponents.FindCase findCase1;
		private Crownwood.Magic.Controls.TabPage tabGeneral;
		private Crownwood.Magic.Controls.TabPage tabAccount;
		private Crownwood.Magic.Controls.TabPage tabPossession;
		private Crownwood.Magic.Controls.TabPage tabOther;
		private Crownwood.Magic.Controls.TabPage tabJournal;
		private DebtManagerTest.InterfaceComponents.CaseTreeViewEx tvwIndex;
		private System.Windows.Forms.ImageList imgsToolbar;
		private UtilityLibrary.CommandBars.ToolBarEx tbarMain;
		private Crownwood.Magic.Controls.TabPage tabBorrowers;
		private Crownwood.Magic.Controls.TabPage tabGuaruntors;
		private Crownwood.Magic.Controls.TabPage tabTenants;
		private UtilityLibrary.WinControls.ListViewEx lvwBorrowers;
		private UtilityLibrary.WinControls.ListViewEx lvwGuaruntors;
		private UtilityLibrary.WinControls.ListViewEx lvwTenants;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.TreeView tvwOther;
		private System.Windows.Forms.Splitter splitter3;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label label1;
		private UtilityLibrary.WinControls.ListViewEx lvwOther;
		private System.Windows.Forms.TextBox txtNotes;
		private System.Windows.Forms.Splitter splitter4;
		private DebtManagerTest.InterfaceComponents.DiaryListView diaryCase;
		private Crownwood.Magic.Controls.TabControl tabsGeneral;
		private System.Data.OleDb.OleDbDataAdapter daCases;
		private System.Data.OleDb.OleDbCommand cmdDeleteCases;
		private System.Data.OleDb.OleDbCommand cmdSelectCases;
		private System.Data.OleDb.OleDbCommand cmdInsertCases;
		private System.Data.OleDb.OleDbCommand cmdUpdateCases;
		/// <summary>
		/// Typed dataset whose Cases table holds the open case; the code reads only Rows[0] and
		/// clears the table before each reload, so Fill never merges two cases.
		/// </summary>
		private dsCases dsCases1;
		private System.Data.OleDb.OleDbDataAdapter daPersonLists;
		private Crownwood.Magic.Menus.MenuCommand mnuDelete;
		private Crownwood.Magic.Menus.MenuCommand mnuEdit;
		private Crownwood.Magic.Menus.MenuCommand mnuAdd;
		private Crownwood.Magic.Menus.MenuCommand mnuRefresh;
		private Crownwood.Magic.Menus.PopupMenu pm;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
		private System.Windows.Forms.StatusBarPanel sbarPanel1;
		private System.Windows.Forms.StatusBarPanel sbarPanel2;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.DateTimePicker dtpLastContact;
		private DebtManagerTest.LookupComboObjects.LookupCombo cboPropertyType;
		private System.Windows.Forms.TextBox txtTelephoneNo;
		private System.Windows.Forms.TextBox txtPostCode;
		private System.Windows.Forms.TextBox txtPropertyAddress;
		private System.Windows.Forms.TextBox txtSalutation;
		private System.Windows.Forms.TextBox txtTitle;
		private System.Windows.Forms.TextBox txtAcc;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private DebtManagerTest.LookupComboObjects.LookupCombo cboBranch;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label lblDegreeDate;
		private System.Windows.Forms.Label lblBalanceDate;
		private System.Windows.Forms.CheckBox chkSharedOwnership;
		private System.Windows.Forms.Label lblHousingAssociation;
		private System.Windows.Forms.Label lblShare;
		private System.Windows.Forms.TextBox txtShare;
		private System.Windows.Forms.Label lblPaymentDate;
		private DebtManagerTest.InterfaceComponents.CompanyLookup cboHousingAssociation;
		private System.Windows.Forms.CheckBox chkDSS;
		private System.Windows.Forms.Label lblDSS;
		private System.Windows.Forms.TextBox txtDSS;
		private System.Windows.Forms.TextBox txtAmountofArrears;
		private DebtManagerTest.LookupComboObjects.LookupCombo cboCauseOfArrears;
		private System.Windows.Forms.CheckBox chkBancruptcy;
		private System.Windows.Forms.CheckBox chkOtherDebts;
		private System.Windows.Forms.CheckBox chkEarlyRepayment;
		private System.Windows.Forms.CheckBox chkPaymentProtection;
		private System.Windows.Forms.TextBox txtPercentageAdvance;
		private UtilityLibrary.WinControls.ListViewEx lvwAccounts;
		private UtilityLibrary.WinControls.ButtonEx cmdDegreeHistory;
		private UtilityLibrary.WinControls.ButtonEx cmdBalanceHistory;
		private UtilityLibrary.WinControls.ButtonEx cmdPaymentHistory;
		private System.Windows.Forms.Label lblPossessionDate;
		private System.Windows.Forms.DateTimePicker dtpPossessionDate;
		private System.Windows.Forms.Label lblEstateAgent;
		private DebtManagerTest.InterfaceComponents.CompanyLookup cboEstateAgent;
		private System.Windows.Forms.DateTimePicker dtpDateInstructed;
		private System.Windows.Forms.DateTimePicker dtpDateMarketed;
		private System.Windows.Forms.Label lblDateInstructed;
		private System.Windows.Forms.Label lblDateMarketed;
		private System.Windows.Forms.Label lblMarketPriceAsAt;
		private UtilityLibrary.WinControls.ButtonEx cmdMarketPriceHistory;
		private System.Windows.Forms.CheckBox chkIndemnityInsurance;
		private DebtManagerTest.InterfaceComponents.CompanyLookup cboIndemnityCompany;
		private System.Windows.Forms.Label lblIndemnityCompany;
		private System.Windows.Forms.Label lblIndemnityAmount;
		private System.Windows.Forms.TextBox txtIndemnityAmount;
		private System.Windows.Forms.Label lblIndemnityPayout;
		private System.Windows.Forms.TextBox txtIndemnityPayout;
		private System.Windows.Forms.Label lblPayoutDate;
		private System.Windows.Forms.DateTimePicker dtpPayoutDate;
		private System.Windows.Forms.Label lblDateSold;
		private System.Windows.Forms.TextBox txtSalePrice;
		private System.Windows.Forms.DateTimePicker dtpDateSold;
		private System.Windows.Forms.Label lblSalePrice;
		private System.Windows.Forms.Label lblDebtOnSale;
		private System.Windows.Forms.TextBox txtDebtOnSale;
		private System.Windows.Forms.Label lblDeferredInterest;
		private System.Windows.Forms.TextBox txtDeferredInterest;
		private System.Windows.Forms.Label lblLossProvision;
		private System.Windows.Forms.TextBox txtLossProvision;
		private System.Windows.Forms.Label lblWrittenOff;
		private System.Windows.Forms.TextBox txtWrittenOff;
		private System.Windows.Forms.Label lblMarketPriceDate;
		private System.Windows.Forms.Label lblIndemnityClaimed;
		private System.Windows.Forms.TextBox txtIndemnityClaimed;
		private System.Windows.Forms.Label lblIndemnityScheme;
		private DebtManagerTest.LookupComboObjects.LookupCombo cboIndemnityScheme;
		private System.Windows.Forms.Label lblPossessionOrder;
		private DebtManagerTest.LookupComboObjects.LookupCombo cboPossessionOrder;
		private System.Windows.Forms.Label label13;
		private System.Data.OleDb.OleDbCommand cmdSelectAccounts;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList imagesTreeView;
		/// <summary>
		/// Node source for the other tree; its UpdateNodes method is what the background thread
		/// runs.
		/// </summary>
		private OtherNodeArray OtherNodes;
		/// <summary>
		/// The one background thread refreshing the other tree; StartOtherTreeThread replaces it on
		/// each case open.
		/// </summary>
		private System.Threading.Thread otherTreeThread;
		private System.Windows.Forms.CheckBox chkArchived;
		private System.Windows.Forms.Label lblCapitalBalance;
		private System.Windows.Forms.Label lblMarketPriceLabel;
		private System.Windows.Forms.Label lblDegree;
		private System.Windows.Forms.Label lblRegularPayment;
		private System.Windows.Forms.Label lblMarketPrice;
		private Crownwood.Magic.Menus.MenuCommand mnuFileNew;
		private Crownwood.Magic.Menus.MenuCommand mnuFileSave;
		private Crownwood.Magic.Menus.MenuCommand mnuFileClose;
		private Crownwood.Magic.Menus.MenuCommand menuCommand1;
		private Crownwood.Magic.Menus.MenuCommand mnuFileDelete;
		private Crownwood.Magic.Menus.MenuCommand mnuFilePrint;
		private Crownwood.Magic.Menus.MenuCommand menuCommand2;
		private Crownwood.Magic.Menus.MenuCommand mnuFileExit;
		private Crownwood.Magic.Menus.MenuCommand mnuCase;
		private Crownwood.Magic.Menus.MenuCommand mnuAdmin;
		private Crownwood.Magic.Menus.MenuCommand mnuHelp;
		private Crownwood.Magic.Menus.MenuCommand mnuCaseBorrower;
		private Crownwood.Magic.Menus.MenuCommand mnuCaseGuarantor;
		private Crownwood.Magic.Menus.MenuCommand mnuCaseTenant;
		private Crownwood.Magic.Menus.MenuCommand menuCommand3;
		private Crownwood.Magic.Menus.MenuCommand mnuCaseAccount;
		private Crownwood.Magic.Menus.MenuCommand menuCommand4;
		private Crownwood.Magic.Menus.MenuCommand mnuCaseJournal;
		private Crownwood.Magic.Menus.MenuCommand mnuCaseDiary;
		private Crownwood.Magic.Menus.MenuCommand menuCommand5;
		private Crownwood.Magic.Menus.MenuCommand mnuFileAddFav;
		private Crownwood.Magic.Menus.MenuCommand mnuFileDelFav;
		private Crownwood.Magic.Menus.MenuCommand mnuFileArchive;
		private Crownwood.Magic.Menus.MenuCommand menuCommand6;
		private Crownwood.Magic.Menus.MenuCommand mnuFileReactivate;
		private Crownwood.Magic.Menus.MenuCommand menuCommand7;
		private Crownwood.Magic.Menus.MenuCommand mnuCaseLetter;
		private Crownwood.Magic.Menus.MenuCommand mnuCaseValuation;
		private Crownwood.Magic.Menus.MenuCommand mnuCaseOffer;
		private Crownwood.Magic.Menus.MenuCommand mnuCaseHoldCode;
		private Crownwood.Magic.Menus.MenuCommand mnuCaseInvoice;
		private Crownwood.Magic.Menus.MenuCommand mnuCaseExpense;
		private Crownwood.Magic.Menus.MenuCommand mnuCaseEndowment;
		private Crownwood.Magic.Menus.MenuCommand mnuCaseVisit;
		private Crownwood.Magic.Menus.MenuCommand mnuAdminUsers;
		private Crownwood.Magic.Menus.MenuCommand mnuHelpAbout;
		private System.Data.OleDb.OleDbCommand cmdChangeArchiveStatus;
		private Crownwood.Magic.Menus.MenuCommand mnuAdminSettings;
		/// <summary>
		/// Set to true while a case switch is in progress; it is cleared only after the new case
		/// opens successfully.
		/// </summary>
		private bool SupressValueEvent = false;
		/// <summary>
		/// While true, CaseSelected events are ignored; it is set around calls to tvwIndex.ShowCase
		/// so that reselecting a node in the tree does not start another save and open.
		/// </summary>
		private bool HoldCaseTransition = false;
		/// <summary>
		/// Set when InitializeComponent throws, in which case the constructor stops before any
		/// other setup runs.
		/// </summary>
		private bool LoadError = false;
		private Crownwood.Magic.Menus.MenuCommand mnuAdminLetter;
		private Crownwood.Magic.Menus.MenuCommand mnuAdminMailMerge;
		private Crownwood.Magic.Menus.MenuCommand mnuReports;
		private Crownwood.Magic.Menus.MenuCommand mnuReportsMenu;
		private System.Windows.Forms.StatusBarPanel sbarPanel3;
		private Crownwood.Magic.Menus.MenuCommand mnuAdminChangePassword;
		private System.Windows.Forms.DateTimePicker cboIndemnityClaimDate;
		private System.Windows.Forms.Label lblIndemnityClaimDate;
		private System.Windows.Forms.Label label18;
		private Crownwood.Magic.Menus.MenuCommand mnuCaseInvAcc;
		/// <summary>
		/// Snapshot of the Companies table as row count at index 0 and latest LastUpdated at index
		/// 1; OpenCase compares a fresh snapshot against it to decide whether the company combos
		/// need reloading.
		/// </summary>
		private System.Collections.ArrayList CompanyState;
		private int MenuSelection;
		private string MenuSelected;

		[STAThread]
		static void Main() 
		{
			// Any exception from reading the configuration, initialising the database or running
			// the form ends the application with a single message box.
			try
			{
				CSession.GetConfig();
				cMyDB.Initialise();
				Application.Run(new MainForm());
			}
			catch (Exception e)
			{
				MessageBox.Show("Cannot Continue : " + e.Message, "System Error");
			}
		}

		public MainForm()
		{
			// The Load handler is attached before InitializeComponent so it is registered even
			// when building the controls fails and LoadError is set.
			this.Load += new EventHandler(this.MainForm_Load);

			try
			{
				InitializeComponent();
			}
			catch
			{
				LoadError = true;
				return;
			}

			// Each tab page is given the form's BindingContext so controls on every tab share one
			// currency manager for dsCases1 "Cases"; SaveCase relies on this when it calls
			// EndCurrentEdit through this.BindingContext.
			tabGeneral.BindingContext = this.BindingContext;
			tabGeneral.Selected = true;

			tabAccount.BindingContext = this.BindingContext;
			tabPossession.BindingContext = this.BindingContext;
			tabOther.BindingContext = this.BindingContext;
			tabJournal.BindingContext = this.BindingContext;

			// One new connection is created and reused by the person select command and all four
			// case commands, so every read and write for the open case goes through the same
			// connection.
			this.daPersonLists.SelectCommand.Connection = cMyDB.NewConnection();
			this.daCases.SelectCommand.Connection = this.daPersonLists.SelectCommand.Connection;
			this.daCases.UpdateCommand.Connection = this.daPersonLists.SelectCommand.Connection;
			this.daCases.InsertCommand.Connection = this.daPersonLists.SelectCommand.Connection;
			this.daCases.DeleteCommand.Connection = this.daPersonLists.SelectCommand.Connection;

			// Bindings are set up before the tree and diaries are filled, since the case controls
			// must be bound before any case can be opened.
			SetupCurrencyBindings();
			SetupToolbars();
			SetupMenus();
			SetupListViews();
			SetupDateBindings();

			sbarPanel3.Text = CSession.User.Username.ToUpper();

			// The tree, the two diaries and the other tree are filled before CaseSelected is
			// subscribed, so no case is opened during construction.
			this.tvwIndex.FillDefaultDebtTree();
			this.diaryMain.GetData();
			this.diaryCase.GetData();

			this.FillOtherTree();

			CSession.CaseSelected += new CaseEventHandler(this.on_CaseSelected);

			// Takes the initial Companies snapshot that OpenCase compares against on every later
			// case open.
			this.CompanyState = cMyDB.GetFirstRow("Select Count(*) as cnt, Max(LastUpdated) as maxDate from Companies");
		}

		/// <summary>
		/// Runs on each case selection: it saves and closes the open case, and if that is refused
		/// it puts the tree selection back on the case that is still open instead of opening the
		/// new one.
		/// </summary>
		private void on_CaseSelected(object sender, CaseEventArgs e)
		{
			if (!HoldCaseTransition)
			{
				SupressValueEvent = true;

				// CloseCase returns false only when a save fails and the user chooses to keep
				// editing; the tree is then moved back to the open case under HoldCaseTransition
				// so this handler does not run again.
				if (!CloseCase())
				{
					HoldCaseTransition = true;
					tvwIndex.ShowCase((int) dsCases1.Cases.Rows[0]["ID"]);
					HoldCaseTransition = false;
				}
				else
				{
					this.OpenCase(e.CaseID);
					SupressValueEvent = false;
				}
			}
		}

		/// <summary>
		/// Loads one case by ID into dsCases1 and refreshes every view from it; with no matching
		/// row the main tabs are hidden and the status bar shows that nothing is selected.
		/// </summary>
		private void OpenCase(int CaseID)
		{
			// The select command's ID parameter decides which case Fill loads; Fill adds to
			// whatever rows are already present, so callers clear dsCases1 first.
			daCases.SelectCommand.Parameters["ID"].Value = CaseID;
			daCases.Fill(dsCases1, "Cases");

			if (dsCases1.Cases.Rows.Count > 0)
			{
				FillListViews();
				// The other tree is rebuilt on a background thread, then its list and selection
				// are cleared so nothing from the previous case stays shown.
				StartOtherTreeThread();
				this.lvwOther.Clear();
				this.tvwOther.SelectedNode = null;

				// The first time a case opens, the tab set is made visible with the General tab
				// selected; after that the tab the user last chose is kept.
				if (!tabsMain.Visible)
				{
					tabsMain.SelectedTab = this.tabGeneral;
					tabsMain.Visible = true;
					tabGeneral.Select();
				}

				sbarPanel2.Text = "Last Updated " + dsCases1.Cases.Rows[0]["LastUpdated"].ToString() + " By " + dsCases1.Cases.Rows[0]["LastUser"].ToString();

				// The possession date controls are switched on only when the case has a non-null
				// PossessionDate.
				this.SwitchPossessionDate(!dsCases1.Cases.Rows[0]["PossessionDate"].Equals(DBNull.Value));

				ArrayList CompanyState2 = cMyDB.GetFirstRow("Select Count(*) as cnt, Max(LastUpdated) as maxDate from Companies");
				
				// Companies are reloaded only if the row count or the latest LastUpdated has
				// changed, e.g. count 40 to 41 after an insert, or the same count with a newer
				// date after an edit; either difference triggers the refresh and the new snapshot
				// is stored.
				if (!this.CompanyState[1].Equals(CompanyState2[1]) || !this.CompanyState[0].Equals(CompanyState2[0]))
				{
					RefreshCompanyCombos();
					this.CompanyState = CompanyState2;
				}
			}
			else
			{
				tabsMain.Visible = false;
				sbarPanel2.Text = "No case selected";
			}
		}

		/// <summary>
		/// Saves with closing set to true, so a failed save asks the user whether to discard the
		/// changes rather than always refusing.
		/// </summary>
		private bool CloseCase()
		{
			if (!SaveCase(true))
				return false;
			else
			{
				// Once the save has gone through, every date picker is set back to today, and only
				// then is the case row removed from dsCases1.
				this.dtpLastContact.Value = DateTime.Today;
				this.dtpDateInstructed.Value = DateTime.Today;
				this.dtpDateMarketed.Value = DateTime.Today;
				this.dtpDateSold.Value = DateTime.Today;
				this.dtpPayoutDate.Value = DateTime.Today;
				this.cboIndemnityClaimDate.Value = DateTime.Today;
				this.dtpPossessionDate.Value = DateTime.Today;
				this.dsCases1.Clear();
				return true;
			}
		}

		/// <summary>
		/// Writes the open case back to the database and returns false only when the write fails
		/// and the case must stay open; with no case loaded it returns true without doing anything.
		/// </summary>
		private bool SaveCase(bool closing)
		{
			if (dsCases1.Cases.Rows.Count > 0)
			{
				bool TreeChanged = false;

				// This call is necessary because the account number, postcode, address, possession date and archived column is not
				// referenced within the tabs with binding, and therefore won't be properly
				// updated. Commenting out would mean technically the tree is not updated.
				// Mono's EndCurrentEdit does not take the value still in the focused control (a
				// menu command leaves the focus there), as .NET's does; it is written here.
				foreach (Binding b in this.BindingContext[dsCases1, "Cases"].Bindings)
					if (b.Control.Focused)
						b.WriteValue();
				// EndCurrentEdit commits the bound controls' values into the Current version of
				// row 0, which the comparisons below check against the Original version.
				this.BindingContext[dsCases1, "Cases"].EndCurrentEdit();

				// Check if the tree would be affected
				if (!dsCases1.Cases.Rows[0]["AccountNumber", DataRowVersion.Current].Equals(dsCases1.Cases.Rows[0]["AccountNumber", DataRowVersion.Original]))
					TreeChanged = true;

				if (!dsCases1.Cases.Rows[0]["PropertyPostCode", DataRowVersion.Current].Equals(dsCases1.Cases.Rows[0]["PropertyPostCode", DataRowVersion.Original]))
					TreeChanged = true;

				if (!dsCases1.Cases.Rows[0]["PropertyAddress", DataRowVersion.Current].Equals(dsCases1.Cases.Rows[0]["PropertyAddress", DataRowVersion.Original]))
					TreeChanged = true;

				if (!dsCases1.Cases.Rows[0]["PossessionDate", DataRowVersion.Current].Equals(dsCases1.Cases.Rows[0]["PossessionDate", DataRowVersion.Original]))
					TreeChanged = true;

                if (!dsCases1.Cases.Rows[0]["Archived", DataRowVersion.Current].Equals(dsCases1.Cases.Rows[0]["Archived", DataRowVersion.Original]))
                    TreeChanged = true;

                if (!dsCases1.Cases.Rows[0]["Degree", DataRowVersion.Current].Equals(dsCases1.Cases.Rows[0]["Degree", DataRowVersion.Original]))
                    TreeChanged = true;

                if (BorrowersChanged)
                    TreeChanged = true;

                // Reset before the save so a later save does not rebuild the tree again for the
                // same borrower change; a failed save that keeps the case open leaves the rebuild due.
                BorrowersChanged = false;
                
                // Check if anything has actually changed, in preference to updating regardless
				bool RecordChanged = false;

				// Stops at the first column whose Original and Current values differ; if no column
				// differs, the database is not written and LastUpdated and LastUser stay as they
				// were.
				for (int i = 0; i < dsCases1.Cases.Columns.Count; i++)
					if (!dsCases1.Cases.Rows[0][i, DataRowVersion.Original].Equals(dsCases1.Cases.Rows[0][i, DataRowVersion.Current]))
					{
						RecordChanged = true;
						break;
					}

				// If there has actually been a change to the Case row, then we need to check saving is allowed
				if (RecordChanged)
				{
					// The audit columns are stamped only when another column has really changed,
					// so opening and closing a case without edits leaves them untouched.
					dsCases1.Cases.Rows[0]["LastUpdated"] = DateTime.Now;
					dsCases1.Cases.Rows[0]["LastUser"] = CSession.User.Username;

					// Save changes, and handle data errors
					try
					{
						// Only the changed rows are sent, as a copy made by GetChanges; accepting
						// changes on that copy leaves dsCases1 still showing row 0 as modified,
						// which is why the non-closing path below reloads the case.
						daCases.Update(dsCases1.GetChanges(), "Cases");
					}
					catch
					{
						// When closing, a Yes answer falls through and the case is closed with its
						// changes discarded; No, or any failure while not closing, returns false
						// and keeps the case open.
						if (closing)
						{
							if (MessageBox.Show("The current record can not be saved, because of invalid data, or a duplicate account number. Continue (Changes to the current record will be discarded)?", "Save Error", MessageBoxButtons.YesNo) == DialogResult.No)
							{
								// A failed save restores the pending tree rebuild that was cleared
								// above, so the next successful save still rebuilds the tree for
								// the borrower change.
								BorrowersChanged = TreeChanged;
								return false;
							}
						}
						else
						{
							MessageBox.Show("The current record can not be saved, because of invalid data, or a duplicate account number.", "Save Error");
							BorrowersChanged = TreeChanged;
							return false;
						}

					}
				}

				// The tree is rebuilt and the open case reselected under HoldCaseTransition, so
				// ShowCase does not start another case switch.
				if (TreeChanged)
				{
					tvwIndex.FillDefaultDebtTree();
					HoldCaseTransition = true;
					tvwIndex.ShowCase(CSession.CaseID);					
					HoldCaseTransition = false;
				}

				// A plain save reloads the case from the database so the row's Original values
				// match what was just stored and the next SaveCase compares against them.
				if (!closing)
				{
					this.dsCases1.Clear();
					OpenCase(CSession.CaseID);
				}
			}

			return true;
		}

		/// <summary>
		/// The focused control is saved first and given focus again after the three company lookups
		/// reload, so the user's cursor stays where it was.
		/// </summary>
		private void RefreshCompanyCombos()
		{
			Control c = this.ActiveControl;

			this.cboEstateAgent.RefreshData();
			this.cboHousingAssociation.RefreshData();
			this.cboIndemnityCompany.RefreshData();
			c.Focus();
		}

		private void SetupListViews()
		{
			SetupPeopleListViewColumns(lvwBorrowers);
			SetupPeopleListViewColumns(lvwGuaruntors);
			SetupPeopleListViewColumns(lvwTenants);
			SetupAccountListViewColumns(lvwAccounts);
		}

		private void FillListViews()
		{
			FillPeopleListView(lvwBorrowers);
			FillPeopleListView(lvwGuaruntors);
			FillPeopleListView(lvwTenants);
			FillAccountListView(lvwAccounts);
		}

		/// <summary>
		/// Column widths are fractions of the client width that add up to the whole, using integer
		/// division; for a 600 pixel list they come out as 200, 100, 150 and 150.
		/// </summary>
		private void SetupPeopleListViewColumns(UtilityLibrary.WinControls.ListViewEx lvw)
		{
			lvw.Columns.Clear();
			lvw.Columns.Add("Name", lvw.ClientSize.Width / 3, System.Windows.Forms.HorizontalAlignment.Left);
			lvw.Columns.Add("Resident", lvw.ClientSize.Width / 6, System.Windows.Forms.HorizontalAlignment.Left);
			lvw.Columns.Add("Telephone Work", lvw.ClientSize.Width / 4, System.Windows.Forms.HorizontalAlignment.Left);
			lvw.Columns.Add("Telephone Home", lvw.ClientSize.Width / 4, System.Windows.Forms.HorizontalAlignment.Left);
		}

		/// <summary>
		/// Four equal columns, each a quarter of the client width, with the dates and advance
		/// right-aligned.
		/// </summary>
		private void SetupAccountListViewColumns(UtilityLibrary.WinControls.ListViewEx lvw)
		{
			lvw.Columns.Clear();
			lvw.Columns.Add("Type", lvw.ClientSize.Width / 4, System.Windows.Forms.HorizontalAlignment.Left);
			lvw.Columns.Add("Start Date", lvw.ClientSize.Width / 4, System.Windows.Forms.HorizontalAlignment.Right);
			lvw.Columns.Add("Maturity Date", lvw.ClientSize.Width / 4, System.Windows.Forms.HorizontalAlignment.Right);
			lvw.Columns.Add("Advance", lvw.ClientSize.Width / 4, System.Windows.Forms.HorizontalAlignment.Right);
		}

		/// <summary>
		/// Lists the people of one type for the current case; the list view's Tag supplies the
		/// PersonType parameter, which is how the borrower, guarantor and tenant lists get
		/// different rows from the same adapter.
		/// </summary>
		private void FillPeopleListView(UtilityLibrary.WinControls.ListViewEx lvw)
		{
			// BeginUpdate and EndUpdate bracket the clear and refill so the list is redrawn once
			// rather than once per added row.
			lvw.BeginUpdate();
			lvw.Items.Clear();
			daPersonLists.SelectCommand.Parameters["PersonType"].Value = lvw.Tag.ToString();
			daPersonLists.SelectCommand.Parameters["CaseID"].Value = CSession.CaseID;
			DataTable dt = new DataTable();
			daPersonLists.Fill(dt);
			
			foreach (DataRow dr in dt.Rows)
			{
				// The name is built from title, initials and surname; a null part adds as an empty
				// string, leaving only its separating spaces.
				ListViewItem item = lvw.Items.Add(dr["Title"] + " " + dr["Initials"] + " " + dr["Surname"]);
				
				if ((bool) dr["AddressAsProperty"])
					item.SubItems.Add("Yes");
				else
					item.SubItems.Add("No");

				// Appending an empty string turns a null telephone value into a blank cell instead
				// of failing.
				item.SubItems.Add(dr["TelephoneWork"] + "");
				item.SubItems.Add(dr["TelephoneHome"] + "");
				// The row ID is kept in each item's Tag for later use with the chosen person.
				item.Tag = dr["ID"];
			}

			dt.Dispose();
			lvw.EndUpdate();
		}

		/// <summary>
		/// Lists the accounts of the current case, one row per account with its type, dates and
		/// formatted advance, keeping each account's ID in the item Tag.
		/// </summary>
		private void FillAccountListView(UtilityLibrary.WinControls.ListViewEx lvw)
		{
			lvw.BeginUpdate();
			lvw.Items.Clear();
			cmdSelectAccounts.Parameters["CaseID"].Value = CSession.CaseID;
			DataSet ds = cMyDB.GetDataSet(cmdSelectAccounts);

			foreach (DataRow dr in ds.Tables[0].Rows)
			{
				ListViewItem item = lvw.Items.Add(dr["Type"] + "");

				// Null dates and advance are added as empty cells, so each value stays under its
				// own heading.
				if (!dr["StartDate"].Equals(DBNull.Value))
					item.SubItems.Add(((DateTime) dr["StartDate"]).ToShortDateString());
				else item.SubItems.Add("");

				if (!dr["MaturityDate"].Equals(DBNull.Value))
					item.SubItems.Add(((DateTime) dr["MaturityDate"]).ToShortDateString());
				else item.SubItems.Add("");

				// The advance is written with the "c" format, so the currency symbol and
				// separators follow the current culture.
				if (!dr["AmountAdvanced"].Equals(DBNull.Value))
					item.SubItems.Add(((decimal) dr["AmountAdvanced"]).ToString("c"));
				else item.SubItems.Add("");

				item.Tag = dr["ID"];
			}

			ds.Dispose();
			lvw.EndUpdate();
		}

		/// <summary>
		/// These bindings are added in code on the same dsCases1 "Cases" path as the designer
		/// bindings, so they share the form's currency manager and are committed by SaveCase with
		/// the rest; each one chooses its formatting by its binding type.
		/// </summary>
		private void SetupCurrencyBindings()
		{
			this.lblRegularPayment.DataBindings.Add(new CurrencyBinding("Text", this.dsCases1, "Cases.PaymentAmount"));
			this.txtDSS.DataBindings.Add(new CurrencyBinding("Text", this.dsCases1, "Cases.WeeklyDSS"));
			this.txtAmountofArrears.DataBindings.Add(new CurrencyBinding("Text", this.dsCases1, "Cases.AmountOfArrears"));
			this.txtIndemnityClaimed.DataBindings.Add(new CurrencyBinding("Text", this.dsCases1, "Cases.IndemnityClaimed"));
			this.txtWrittenOff.DataBindings.Add(new CurrencyBinding("Text", this.dsCases1, "Cases.AmountWrittenOff"));
			this.txtLossProvision.DataBindings.Add(new CurrencyBinding("Text", this.dsCases1, "Cases.Provision"));
			this.txtDeferredInterest.DataBindings.Add(new CurrencyBinding("Text", this.dsCases1, "Cases.DeferredInterest"));
			this.txtDebtOnSale.DataBindings.Add(new CurrencyBinding("Text", this.dsCases1, "Cases.DebtOnSale"));
			this.txtSalePrice.DataBindings.Add(new CurrencyBinding("Text", this.dsCases1, "Cases.SalePrice"));
			this.txtIndemnityPayout.DataBindings.Add(new CurrencyBinding("Text", this.dsCases1, "Cases.IndemnityPayout"));
			this.txtIndemnityAmount.DataBindings.Add(new CurrencyBinding("Text", this.dsCases1, "Cases.IndemnityAmount"));

			this.lblMarketPrice.DataBindings.Add(new CurrencyBinding("Text", this.dsCases1, "Cases.MarketPrice"));
			this.txtShare.DataBindings.Add(new PercentageBinding("Text", this.dsCases1, "Cases.PercentageShare"));
			this.txtPercentageAdvance.DataBindings.Add(new PercentageBinding("Text", this.dsCases1, "Cases.PercentageAdvance"));
			this.lblCapitalBalance.DataBindings.Add(new CurrencyBinding("Text", this.dsCases1, "Cases.CapitalBalance"));
			this.lblBalanceDate.DataBindings.Add(new ShortDateBinding("Text", this.dsCases1, "Cases.CapitalBalanceDate"));

			this.lblMarketPriceDate.DataBindings.Add(new ShortDateBinding("Text", this.dsCases1, "Cases.MarketPriceDate"));
			this.lblDegreeDate.DataBindings.Add(new ShortDateBinding("Text", this.dsCases1, "Cases.DegreeDate"));
			this.lblPaymentDate.DataBindings.Add(new ShortDateBinding("Text", this.dsCases1, "Cases.PaymentAmountDate"));
		}

		/// <summary>
		/// A thread left running from an earlier case is aborted before a new one starts, so at
		/// most one thread refreshes the other tree at a time.
		/// </summary>
		private void StartOtherTreeThread()
		{
			if (otherTreeThread != null)
			{
				if (otherTreeThread.IsAlive)
					otherTreeThread.Abort();

				otherTreeThread = null;
			}

			otherTreeThread = new Thread(new ThreadStart(OtherNodes.UpdateNodes));
			// Below normal priority keeps the tree refresh from competing with the user interface
			// while the case loads.
			otherTreeThread.Priority = ThreadPriority.BelowNormal;
			otherTreeThread.Start();
		}

	}
}

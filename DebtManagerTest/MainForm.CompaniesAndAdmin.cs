using System;

namespace DebtManagerTest
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set by frmPerson when a borrower is added or changed or any person is deleted, because
		/// the index tree shows the borrowers' names; SaveCase reads it and resets it.
		/// </summary>
		public static bool BorrowersChanged = false;

		#region Company lists
		/// <summary>
		/// A company added or edited from one company list reloads the company lists, so the
		/// others offer the same companies.
		/// </summary>
		private void cboEstateAgent_ListUpdated(object sender, System.EventArgs e)
		{
			RefreshCompanyCombos();
		}

		private void cboHousingAssociation_ListUpdated(object sender, System.EventArgs e)
		{
			RefreshCompanyCombos();
		}

		private void cboIndemnityCompany_ListUpdated(object sender, System.EventArgs e)
		{
			RefreshCompanyCombos();
		}
		#endregion

		#region Menu rights
		/// <summary>
		/// As a menu opens, the commands that a right governs are shown only to a user who holds
		/// that right (the rights are read from SecurityLevels at log-on).
		/// </summary>
		private void mnuMain_PopupStart(Crownwood.Magic.Menus.MenuCommand item)
		{
			mnuFileNew.Visible = CSession.AddCases;
			mnuFileDelete.Visible = CSession.DeleteCases;
			mnuFileArchive.Visible = CSession.ArchiveCases;
			mnuFileReactivate.Visible = CSession.ArchiveCases;
			mnuAdminSettings.Visible = CSession.AccessSettings;
			mnuAdminUsers.Visible = CSession.AccessUserEditor;
			mnuAdminMailMerge.Visible = CSession.BulkMailMerge;
			mnuReportsMenu.Visible = CSession.Reports;
		}
		#endregion

		private void mnuCaseInvAcc_Click(object sender, System.EventArgs e)
		{
			addToOtherMenu(OtherNodes.OtherNodes[10]);
		}

		#region Admin Menu Items
		/// <summary>
		/// The settings are saved to config.xml; they take effect at the next start, because the
		/// open connection and session were built from the old ones.
		/// </summary>
		private void mnuAdminSettings_Click(object sender, System.EventArgs e)
		{
			frmConfig frm = new frmConfig(true);
			frm.ShowDialog();
			frm.Dispose();
		}

		private void mnuAdminLetter_Click(object sender, System.EventArgs e)
		{
			frmCreateLetter frm = new frmCreateLetter();
			frm.ShowDialog();
			frm.Dispose();
		}

		private void mnuAdminMailMerge_Click(object sender, System.EventArgs e)
		{
			frmBulkMailMerge frm = new frmBulkMailMerge();
			frm.ShowDialog();
			frm.Dispose();
		}

		private void mnuAdminChangePassword_Click(object sender, System.EventArgs e)
		{
			CSession.ChangePassword(CSession.User.UserID);
		}
		#endregion Admin Menu Items
	}
}

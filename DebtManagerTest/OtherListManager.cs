using System.Windows.Forms;

namespace DebtManagerTest
{
	/// <summary>
	/// This has definitions for managing the "other" lists like Phone,Debts etc
	/// that are displayed in Search Client form using ListView, and can be 
	/// Added,Edited etc.
	/// </summary>
	public abstract class OtherListManager
	{
		/// <summary>
		/// A null return means the list has no form, and Edit, Delete and Add then show a message
		/// instead.
		/// </summary>
		protected abstract DebtBaseForm getNewForm(); //factory method for all child Forms.
		public abstract void SetupColums(ListView lvw);
		public abstract void FillList(ListView lvw,int CaseID);
		public virtual void Edit(int ItemID)
		{
			DebtBaseForm frm=getNewForm();
			if(frm!=null)
			{
				// The item is loaded before ShowDialog so the form holds it when it appears.
				frm.Edit(ItemID);
				frm.ShowDialog();
				// Forms shown with ShowDialog are not disposed on close, so it is done here.
				frm.Dispose();
			}
			else
			{
				MessageBox.Show("This function is under construction");
			}
		}

		public virtual void Delete(int ItemID)
		{
			DebtBaseForm frm=getNewForm();
			if(frm!=null)
			{
				// Deleting runs without showing the form.
				frm.Delete(ItemID);
				frm.Dispose();
			}
			else
			{
				MessageBox.Show("This function is under construction");
			}
		}
		public virtual void Add(int CaseID)
		{
			DebtBaseForm frm=getNewForm();
			if(frm!=null)
			{
				frm.AddNew(CaseID);
				frm.ShowDialog();
				frm.Dispose();
			}
			else
			{
				MessageBox.Show("This function is under construction");
			}

		}
	}
}

/*
 * Provides a drop-down list of companies, filled by CCompanies.FillData and filtered by nine
 * ValidFor flags, with ShortName as each item's value and FullName as its display text. Setting
 * zDataBound outside design mode loads the list the first time, so the flags must be set before
 * it. A right-click opens a popup menu to edit the selected company or add a new one. After either
 * action the list is rebuilt, the earlier SelectedValue is reassigned and ListUpdated is raised.
 * RefreshData rebuilds the list the same way but raises no event.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DebtManagerTest.InterfaceComponents
{
	public class CompanyLookup : System.Windows.Forms.ComboBox
	{
		/// <summary>
		/// Backing delegate for ListUpdated; only the edit and add menu handlers raise it, and
		/// RefreshData does not.
		/// </summary>
		private EventHandler listUpdated;
		public event EventHandler ListUpdated
		{
			add {listUpdated += value;}
			remove {listUpdated -= value;}
		}
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// These filter flags go to every FillData call and to AddCompany; changing one takes
		/// effect only at the next load or reload.
		/// </summary>
		private bool mValidForHousingAssociation=false;
		private bool mValidForEndowmentCompany=false;
		private bool mValidForIndemnityCompany=false;
		private bool mValidForValuer=false;
		private bool mValidForSecondCharge=false;
		private bool mValidForCreditor=false;
		private bool mValidForEstateAgent=false;
		private bool mValidForInvoiceSource=false;
		private bool mValidForEmployer=false;
		private Crownwood.Magic.Menus.MenuCommand mnuEdit;
		private Crownwood.Magic.Menus.MenuCommand mnuAdd;
		private Crownwood.Magic.Menus.PopupMenu pm;
		/// <summary>
		/// Holds the value assigned to zDataBound; the setter's loading never reads it.
		/// </summary>
		private bool mDataBound=false;

		public CompanyLookup()
		{
			InitializeComponent();
			// The popup is built after InitializeComponent because that method creates the two
			// commands added here.
			pm=new Crownwood.Magic.Menus.PopupMenu();
			pm.MenuCommands.Add(this.mnuEdit);
			pm.MenuCommands.Add(this.mnuAdd);
		}

		/// <summary>
		/// The setter runs its loading whatever value is assigned: outside design mode a control
		/// with no DataSource gets a fresh company table, and then the selection is cleared.
		/// </summary>
		public bool zDataBound
		{
			get{return(mDataBound);}
			set
			{
				if(!this.DesignMode)
				{
					if(this.DataSource==null)
					{
						dsCompanies ds = new dsCompanies();
						CCompanies.FillData(ds,ValidForHousingAssociation,
							ValidForEndowmentCompany,
							ValidForIndemnityCompany,
							ValidForValuer,
							ValidForSecondCharge,
							ValidForCreditor,
							ValidForEstateAgent,
							ValidForInvoiceSource,
							ValidForEmployer);
						this.DataSource=ds.Companies;
						this.ValueMember="ShortName";
						this.DisplayMember="FullName";
					}
					// Runs even when a DataSource already existed, so every assignment leaves no
					// company chosen.
					this.SelectedIndex=-1;
					
				}
				mDataBound=value;
			}
		}
		public bool ValidForHousingAssociation
		{
			get{return(mValidForHousingAssociation);}
			set{mValidForHousingAssociation=value;}
		}
		public bool ValidForEndowmentCompany
		{
			get{return(mValidForEndowmentCompany);}
			set{mValidForEndowmentCompany=value;}
		}
		public bool ValidForIndemnityCompany
		{
			get{return(mValidForIndemnityCompany);}
			set{mValidForIndemnityCompany=value;}
		}
		public bool ValidForValuer
		{
			get{return(mValidForValuer);}
			set{mValidForValuer=value;}
		}
		public bool ValidForSecondCharge
		{
			get{return(mValidForSecondCharge);}
			set{mValidForSecondCharge=value;}
		}
		public bool ValidForCreditor
		{
			get{return(mValidForCreditor);}
			set{mValidForCreditor=value;}
		}
		public bool ValidForEstateAgent
		{
			get{return(mValidForEstateAgent);}
			set{mValidForEstateAgent=value;}
		}
		public bool ValidForInvoiceSource
		{
			get{return(mValidForInvoiceSource);}
			set{mValidForInvoiceSource=value;}
		}
		public bool ValidForEmployer
		{
			get{return(mValidForEmployer);}
			set{mValidForEmployer=value;}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mnuEdit = new Crownwood.Magic.Menus.MenuCommand();
			this.mnuAdd = new Crownwood.Magic.Menus.MenuCommand();
			// 
			// mnuEdit
			// 
			this.mnuEdit.Description = "Edit Company";
			this.mnuEdit.Text = "&Edit Company";
			this.mnuEdit.Click += new System.EventHandler(this.mnuEdit_Click);
			// 
			// mnuAdd
			// 
			this.mnuAdd.Description = "Add Company";
			this.mnuAdd.Text = "&New Company";
			this.mnuAdd.Click += new System.EventHandler(this.mnuAdd_Click);
			this.DropDownStyle=ComboBoxStyle.DropDownList;

		}
		#endregion

		/// <summary>
		/// Only a right-click shows the popup. Edit is visible only when an item is selected, both
		/// commands are enabled by CSession.MaintainCompanies, and the click point is converted to
		/// screen coordinates. The base handler then runs for every button.
		/// </summary>
		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button==MouseButtons.Right)
			{
				if(this.SelectedIndex>=0)
					this.mnuEdit.Visible=true;
				else
					this.mnuEdit.Visible=false;
				this.mnuEdit.Enabled=CSession.MaintainCompanies;
				this.mnuAdd.Enabled=CSession.MaintainCompanies;
				pm.TrackPopup(this.PointToScreen(new Point(e.X,e.Y)));
			}
			base.OnMouseUp(e);
		}

		private void mnuEdit_Click(object sender, System.EventArgs e)
		{
			CCompanies.EditCompany(this.SelectedValue.ToString());
			// The selection is read after the edit so it can be reassigned on the rebuilt table.
			object o = this.SelectedValue;
			// BeginUpdate and EndUpdate bracket the rebind so the list redraws once rather than on
			// each step.
			this.BeginUpdate();
			((dsCompanies.CompaniesDataTable)this.DataSource).Dispose();
			dsCompanies ds=new dsCompanies();
			CCompanies.FillData(ds,ValidForHousingAssociation,
				ValidForEndowmentCompany,
				ValidForIndemnityCompany,
				ValidForValuer,
				ValidForSecondCharge,
				ValidForCreditor,
				ValidForEstateAgent,
				ValidForInvoiceSource,
				ValidForEmployer);
			this.DataSource=ds.Companies;
			this.DisplayMember="FullName";
			this.ValueMember="ShortName";
			// When nothing was selected, o is null and the new table keeps its default selection.
			if(o!=null)
				this.SelectedValue=o;
			this.EndUpdate();
			// Raised after EndUpdate so handlers see the rebuilt list.
			if(listUpdated!=null)
				listUpdated(this,new EventArgs());
		}

		private void mnuAdd_Click(object sender, System.EventArgs e)
		{
			// AddCompany receives the same nine flags used to filter this list.
			CCompanies.AddCompany(ValidForHousingAssociation,
				ValidForEndowmentCompany,
				ValidForIndemnityCompany,
				ValidForValuer,
				ValidForSecondCharge,
				ValidForCreditor,
				ValidForEstateAgent,
				ValidForInvoiceSource,
				ValidForEmployer);
			// This captures the selection from before the add, so the newly added company is not
			// selected automatically.
			object o = this.SelectedValue;
			this.BeginUpdate();
			((dsCompanies.CompaniesDataTable)this.DataSource).Dispose();
			dsCompanies ds=new dsCompanies();
			CCompanies.FillData(ds,ValidForHousingAssociation,
				ValidForEndowmentCompany,
				ValidForIndemnityCompany,
				ValidForValuer,
				ValidForSecondCharge,
				ValidForCreditor,
				ValidForEstateAgent,
				ValidForInvoiceSource,
				ValidForEmployer);
			this.DataSource=ds.Companies;
			this.DisplayMember="FullName";
			this.ValueMember="ShortName";
			if(o!=null)
				this.SelectedValue=o;
			this.EndUpdate();
			if(listUpdated!=null)
				listUpdated(this,new EventArgs());
		}

		/// <summary>
		/// Performs the same reload as the menu handlers; DataSource must already hold the company
		/// table, so zDataBound has to be set first.
		/// </summary>
		public void RefreshData()
		{
			object o = this.SelectedValue;
			this.BeginUpdate();
			((dsCompanies.CompaniesDataTable)this.DataSource).Dispose();
			dsCompanies ds=new dsCompanies();
			CCompanies.FillData(ds,ValidForHousingAssociation,
				ValidForEndowmentCompany,
				ValidForIndemnityCompany,
				ValidForValuer,
				ValidForSecondCharge,
				ValidForCreditor,
				ValidForEstateAgent,
				ValidForInvoiceSource,
				ValidForEmployer);
			this.DataSource=ds.Companies;
			this.ValueMember="ShortName";
			this.DisplayMember="FullName";
			if(o!=null)
				this.SelectedValue=o;
			this.EndUpdate();
		}
	}
}

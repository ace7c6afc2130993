/*
 * Base dialog for editing one database row through an OLE DB adapter and dataset held in protected
 * fields. A subclass assigns daMain, mDs and mTableName, then calls AddNew to append a blank row,
 * or Edit or Delete to load a single row by ID. Pressing OK ends pending binding edits and, if the
 * first row changed, stamps LastUpdated and LastUser and writes it back. When an update affects no
 * records, the RowUpdated handler re-queries the row to tell a conflicting edit from a deletion.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using Crownwood.Magic.Controls;

namespace DebtManagerTest
{
	public class DebtBaseForm : System.Windows.Forms.Form
	{
		public Crownwood.Magic.Controls.TabControl tabControl1;
		public Crownwood.Magic.Controls.TabPage tabGeneral;
		public System.Windows.Forms.Label lblStatus;
		public UtilityLibrary.WinControls.ButtonEx cmdOK;
		public UtilityLibrary.WinControls.ButtonEx cmdCancel;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		protected System.Data.OleDb.OleDbDataAdapter mDa;
		protected System.Data.DataSet mDs;
		protected string mTableName;
		protected bool Adding=false;

		/// <summary>
		/// Constructor.
		/// </summary>
		public DebtBaseForm()
		{
			InitializeComponent();
			// The tab shares the form's BindingContext, so controls on it use the same currency
			// manager whose edits OKProc ends.
			tabGeneral.BindingContext = this.BindingContext;
		}

		protected System.Data.OleDb.OleDbDataAdapter daMain
		{
			get
			{	
				return mDa;
			}
			// All four commands must already exist; they get one shared new connection, and the
			// row-updated check is hooked here.
			set
			{
				mDa = value;
				//create connections for select, update, insert and delete data adapter commands
				mDa.SelectCommand.Connection = cMyDB.NewConnection();
				mDa.UpdateCommand.Connection = mDa.SelectCommand.Connection;
				mDa.InsertCommand.Connection = mDa.SelectCommand.Connection;
				mDa.DeleteCommand.Connection = mDa.SelectCommand.Connection;
				mDa.RowUpdated +=new OleDbRowUpdatedEventHandler(daMain_RowUpdated);
			}
		}
		
		public virtual void AddNew(int CaseID)
		{
			//create a new (empty) row to add to dataset
			DataRow NewRow;
			// mDs must already hold a table named mTableName with CaseID, Created and CreateUser
			// columns.
			NewRow = mDs.Tables[mTableName].NewRow();

			//set new row field values
			NewRow.BeginEdit();

            NewRow["CaseID"] = CaseID;
            NewRow["Created"] = DateTime.Now;
            NewRow["CreateUser"] = CSession.User.Username;
			NewRow.EndEdit();

			//add new row to dataset
			mDs.Tables[mTableName].Rows.Add(NewRow);
			Adding=true;
		}

		public virtual void Edit(int ID)
		{									  
			//fill dataset with one record, ID
			mDa.SelectCommand.Parameters["ID"].Value=ID;
			// Fill adds to mDs, and Rows[0] below reads the table's first row, so the table should
			// be empty beforehand; if no row matches the ID, Rows[0] throws.
			mDa.Fill(mDs,mTableName);

			if (!mDs.Tables[mTableName].Rows[0]["LastUpdated"].Equals(DBNull.Value))
			{
				// The label reads as "Last Updated <short date> By <LastUser>" and is left
				// unchanged when LastUpdated is null.
				this.lblStatus.Text = "Last Updated " + ((System.DateTime)(mDs.Tables[mTableName].Rows[0]["LastUpdated"])).ToShortDateString()
					+ " By " + mDs.Tables[mTableName].Rows[0]["LastUser"] + "";
			}
		}

		public void Delete(int ID)
		{
			//fill dataset with one record, ID
			mDa.SelectCommand.Parameters["ID"].Value=ID;
			mDa.Fill(mDs,mTableName);
			
			DataRow row = mDs.Tables[mTableName].Rows[0];
			row.Delete();

			// Update sends the deletion through the DeleteCommand, which also raises
			// daMain_RowUpdated.
			mDa.Update(mDs,mTableName);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
					components.Dispose();
				if (mDa!=null)
				{
					// Only the select command's connection is disposed because the other three
					// commands share it.
					mDa.SelectCommand.Connection.Dispose();
					mDa.Dispose();
				}
				if (mDs!=null)
					mDs.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl1 = new Crownwood.Magic.Controls.TabControl();
			this.tabGeneral = new Crownwood.Magic.Controls.TabPage();
			this.lblStatus = new System.Windows.Forms.Label();
			this.cmdOK = new UtilityLibrary.WinControls.ButtonEx();
			this.cmdCancel = new UtilityLibrary.WinControls.ButtonEx();
			this.tabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.tabGeneral});
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Top;
			this.tabControl1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.PositionTop = true;
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.SelectedTab = this.tabGeneral;
			this.tabControl1.Size = new System.Drawing.Size(326, 201);
			this.tabControl1.TabIndex = 26;
			this.tabControl1.TabPages.AddRange(new Crownwood.Magic.Controls.TabPage[] {
																						  this.tabGeneral});
			// 
			// tabGeneral
			// 
			this.tabGeneral.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tabGeneral.Location = new System.Drawing.Point(0, 25);
			this.tabGeneral.Name = "tabGeneral";
			this.tabGeneral.Size = new System.Drawing.Size(326, 176);
			this.tabGeneral.TabIndex = 3;
			this.tabGeneral.Title = "General";
			// 
			// lblStatus
			// 
			this.lblStatus.Location = new System.Drawing.Point(4, 209);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(166, 27);
			this.lblStatus.TabIndex = 28;
			// 
			// cmdOK
			// 
			this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOK.Location = new System.Drawing.Point(173, 212);
			this.cmdOK.Name = "cmdOK";
			this.cmdOK.Size = new System.Drawing.Size(68, 23);
			this.cmdOK.TabIndex = 27;
			this.cmdOK.Text = "OK";
			this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.CausesValidation = false;
			this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cmdCancel.Location = new System.Drawing.Point(248, 212);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(70, 23);
			this.cmdCancel.TabIndex = 29;
			this.cmdCancel.Text = "Cancel";
			// 
			// DebtBaseForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cmdCancel;
			this.ClientSize = new System.Drawing.Size(326, 242);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.tabControl1,
																		  this.lblStatus,
																		  this.cmdOK,
																		  this.cmdCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DebtBaseForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "DebtBaseForm";
			this.tabControl1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		protected void OKProc(System.Data.DataSet ds, System.Data.OleDb.OleDbDataAdapter da, string tableName)
		{
			this.BindingContext[ds,tableName].EndCurrentEdit();
			// Only the first row is checked and saved; an unchanged row skips Update, so the audit
			// fields keep their old values.
			if (ds.Tables[tableName].Rows[0].RowState != DataRowState.Unchanged)
			{
				ds.Tables[tableName].Rows[0]["LastUpdated"] = DateTime.Now;
				ds.Tables[tableName].Rows[0]["LastUser"] = CSession.User.Username;
				da.Update(ds, tableName);
			}
		}

		virtual protected void cmdOK_Click(object sender, System.EventArgs e)
		{
			OKProc(mDs,mDa,mTableName);
		}

		private void daMain_RowUpdated(object sender, System.Data.OleDb.OleDbRowUpdatedEventArgs e)
		{
			// An update that touched no records is treated as a concurrency conflict.
			if(e.RecordsAffected == 0)
			{//means concurrency issue occurred 
				System.Data.DataSet myDataSet = new DataSet();        
				//set the select command parameter to the value in the datarow that was updated
				mDa.SelectCommand.Parameters["ID"].Value = e.Row["ID", DataRowVersion.Original];        
				//check that the row you tried to update still exists
				mDa.Fill(myDataSet);                         
				                
				//if the the count is not 0 it means you have tried to do concurrent updates on 
				//the same row/column
				if(myDataSet.Tables[0].Rows.Count != 0)
					CUtil.RowUpdatedHandler(e,myDataSet,mDa);      
				//if the row was deleted report to the user that the row was deleted by someone 
				//else
				else
				{
					MessageBox.Show("This item has been deleted by another user, your changes could not be saved.","Update Error");           
					// Skipping the row lets Update continue without raising a concurrency
					// exception, and the row keeps its pending change.
					e.Status = System.Data.UpdateStatus.SkipCurrentRow;
				}
				myDataSet.Dispose();
			}
		}
	}
}

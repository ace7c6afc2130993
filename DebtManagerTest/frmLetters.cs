/*
 * Creates, reprints or opens the letters of a case. The Letters row lives in dsLetters1 and the
 * recipients live in dsRecipients, and FillRecipientsList shows the recipients in listViewEx1.
 * When adding, cmdOK and cmdOpenLetter copy the recipients into TempLetterRecipients and join them
 * with Cases and People. They write the result to MailMergeData.rtf in the current directory and
 * have Word merge the chosen template into it. Only after that succeeds do they save the letter
 * through the base form, then the recipients under the new ID that daLetters_RowUpdated fetches.
 * When editing, the stored Directory and Filename name the file to reprint or open, and Adding
 * decides which branch every handler takes.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.IO;
using System.Diagnostics;

using CP.Windows.Forms;
using Crownwood.Magic.Menus;
using UtilityLibrary.WinControls;
using System.Threading;

namespace DebtManagerTest 

{
	/// <summary>
	/// The constructor hands the base form daMain, mDs and mTableName. The code here relies on
	/// base.AddNew and base.Edit leaving the single letter at Letters.Rows[0].
	/// </summary>
	public class frmLetters : DebtManagerTest.DebtBaseForm
	{
		/// <summary>
		/// Its update and delete statements match on ID and on the original LastUpdated, so they
		/// match no row if the row changed in the database after it was loaded.
		/// </summary>
		private System.Data.OleDb.OleDbDataAdapter daLetters;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand1;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand1;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand1;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand1;
		/// <summary>
		/// Bound to lookupCombo1 (LetterType), chkSave (Saved), lblLocation (Directory),
		/// lblFilename (Filename) and chkEdited (Edited), so writing a column changes those
		/// controls.
		/// </summary>
		private dsLetters dsLetters1;
		private System.Data.OleDb.OleDbDataAdapter daRecipients;
		private System.Data.OleDb.OleDbCommand oleDbSelectCommand2;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand2;
		private System.Data.OleDb.OleDbCommand oleDbUpdateCommand2;
		private System.Data.OleDb.OleDbCommand oleDbDeleteCommand2;
		private DebtManagerTest.LookupComboObjects.LookupCombo lookupCombo1;
		private System.Windows.Forms.Label label1;
		private ButtonEx cmdOpenTemplate;
		private System.Windows.Forms.CheckBox chkSave;
		private ButtonEx cmdOpenLetter;
		private System.Windows.Forms.Label lblLocation;
		private ButtonEx cmdDestinationDir;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private ListViewEx listViewEx1;
		private Crownwood.Magic.Menus.MenuCommand mnuRemove;
		private Crownwood.Magic.Menus.MenuCommand mnuAdd;
		private ButtonEx cmdAdd;
		private ButtonEx cmdRemove;
		private System.Windows.Forms.CheckBox chkEdited;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Label lblFilename;
		private Crownwood.Magic.Menus.PopupMenu pm;
		/// <summary>
		/// Reads the rows of one batch of TempLetterRecipients, chosen by LastUpdated, LastUser and
		/// CaseID. The LEFT OUTER JOIN to People keeps a row whose PersonID is null, giving case
		/// columns with null person columns.
		/// </summary>
		private System.Data.OleDb.OleDbCommand cmdMergeData;
		/// <summary>
		/// Has only an insert command; it copies pending recipient rows into TempLetterRecipients
		/// for the merge.
		/// </summary>
		private System.Data.OleDb.OleDbDataAdapter daTempRecipientsTable;
		private System.Data.OleDb.OleDbCommand oleDbInsertCommand3;
		/// <summary>
		/// Untyped; its table 0 is LetterRecipients, which AddNew creates by FillSchema and Edit
		/// fills from the database.
		/// </summary>
		private System.Data.DataSet dsRecipients;
		private System.ComponentModel.IContainer components = null;

		public frmLetters()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			daMain = daLetters;

			mDs = dsLetters1;


			mTableName = "Letters";

			// Each recipients command, and the temp-table insert below, uses the connection object
			// of the matching daLetters command, so both tables go through that one connection.
			daRecipients.SelectCommand.Connection = daLetters.SelectCommand.Connection;
			daRecipients.UpdateCommand.Connection = daLetters.UpdateCommand.Connection;
			daRecipients.DeleteCommand.Connection = daLetters.DeleteCommand.Connection;
			daRecipients.InsertCommand.Connection = daLetters.InsertCommand.Connection;

			daTempRecipientsTable.InsertCommand.Connection = daLetters.InsertCommand.Connection;

			dsRecipients = new DataSet();

			// Shown by listViewEx1_MouseUp on a right-click over the recipients list.
			pm = new PopupMenu();
			pm.MenuCommands.Add( mnuAdd );
			pm.MenuCommands.Add( mnuRemove );

			// Without ChangeSaveOptions the user cannot see or change where a copy goes;
			// AlwaysSave in AddNew may still set it.
			if ( ! CSession.ChangeSaveOptions )
			{
				chkSave.Visible = false;
				lblFilename.Visible = false;
				lblLocation.Visible = false;
			}

			if ( CSession.DisallowEdits )
				cmdOpenLetter.Visible = false;

		}

		private void FillRecipientsList ()
		{
			FillRecipientsList ( true );
		}

		/// <summary>
		/// With updateList true it rebuilds the list from dsRecipients and drops duplicate rows.
		/// With false it leaves the list as it is. In both cases it then enables OK and Open Letter
		/// only if there is a recipient and, when adding with Save checked, a directory.
		/// </summary>
		private void FillRecipientsList ( bool updateList )
		{
			// this is function is getting completlely out of hand

			if ( updateList ) 
			{
				ArrayList badrecipients = new ArrayList();

				listViewEx1.BeginUpdate();

				listViewEx1.Items.Clear();

				// Hashtable.Add throws ArgumentException on a repeated key, which is how a
				// repeated PersonID is found. DBNull.Value is an ordinary key, so a second
				// default-borrowers row counts as a repeat too. Example: PersonIDs null, 5, 5 give
				// two items, and the second 5 is queued for deletion.
				Hashtable doneIDs = new Hashtable();

				foreach ( DataRow dr in dsRecipients.Tables[0].Rows )
				{
					try 
					{
						doneIDs.Add ( dr["PersonID"], DBNull.Value );

						// A null PersonID stands for the case's default borrowers, addressed at
						// the property. Its Tag is DBNull so that the remove handlers match it
						// against the null PersonID.
						if ( dr["PersonID"].Equals ( DBNull.Value ))
						{
							ListViewItem lvn;
							lvn = listViewEx1.Items.Add("Default Borrowers");
							lvn.SubItems.Add("Property Address");
							lvn.Tag = DBNull.Value;
						}
						else
						{
							// The columns arrive in this order: [0] Title, [1] Initials, [2]
							// Surname, [3] Address, [4] AddressAsProperty, [5] ID.
							ArrayList person = cMyDB.GetFirstRow("Select Title, Initials, Surname, Address, AddressAsProperty, ID from People Where ID = " + Convert.ToInt32 ( dr["PersonID"] ).ToString());

							ListViewItem lvi;
							lvi = listViewEx1.Items.Add(person[0] + " " +  person[1] + " " + person[2]);
							if ( person[4].Equals ( true ))
								lvi.SubItems.Add("Property Address");
							else
								lvi.SubItems.Add ( person[3].ToString ().Replace ( "\r\n", ", ").Replace ( "\n", ", "));
							// Tag holds People.ID, which the remove handlers compare with each
							// row's PersonID.
							lvi.Tag = person[5];
						}
					}
					catch (System.ArgumentException) 
					{ 
						// The rows are collected here and deleted after the loop, because deleting
						// during the foreach would change the collection being enumerated.
						badrecipients .Add ( dr ); 
					}
				}

				// get rid of the bad buggers.

				if ( badrecipients.Count > 0 )
				{
					
					// A newly added row leaves the table at once; a row that was loaded is only
					// marked, and goes to the database at the next daRecipients.Update.
					foreach ( DataRow oldRow in badrecipients )
						oldRow.Delete();

					
				}

				listViewEx1.EndUpdate();
			}

			// Printing or opening needs at least one recipient.
			if ( listViewEx1.Items.Count == 0 )
			{
				cmdOK.Enabled = false;
				cmdOpenLetter.Enabled = false;
			}
			else if ( chkSave.Checked && Adding && lblLocation.Text == string.Empty )
			{
				cmdOK.Enabled = false;
				cmdOpenLetter.Enabled = false;
			}
			else
			{
				cmdOK.Enabled = true;
				cmdOpenLetter.Enabled = true;
			}


		}

		/// <summary>
		/// Starts a new letter dated today, with one default-borrowers recipient, and fills the
		/// list.
		/// </summary>
		public override void AddNew ( int CaseID )
		{
			base.AddNew ( CaseID );

			dsLetters1.Letters.Rows[0].BeginEdit();
			dsLetters1.Letters.Rows[0]["LetterDate"] = DateTime.Today;

			// Pre-sets the save target; chkSave is bound to Saved, so it shows checked.
			if ( CSession.AlwaysSave )
            {
                dsLetters1.Letters.Rows[0]["Directory"] = CSession.SavePath;
                dsLetters1.Letters.Rows[0]["Saved"] = true;
			}
			dsLetters1.Letters.Rows[0].EndEdit();

			// FillSchema creates the LetterRecipients table with the source columns but no rows,
			// so NewRow below has the right columns.
			daRecipients.FillSchema ( dsRecipients, SchemaType.Source, "LetterRecipients" );
			DataRow dr = dsRecipients.Tables["LetterRecipients"].NewRow();
			dr["LastUpdated"] = DateTime.Now;
			dr["Created"] = DateTime.Today;
			dr["LastUser"] = CSession.User.Username;
			dr["CreateUser"] = CSession.User.Username;
			// LetterID stays null until the letter itself is saved; the OK and Open Letter
			// handlers set it after base.cmdOK_Click.
			dr["LetterID"] = System.DBNull.Value;
			dr["PersonID"] = System.DBNull.Value;
			dsRecipients.Tables["LetterRecipients"].Rows.Add ( dr );

			FillRecipientsList ();
		}

		/// <summary>
		/// Shows an existing letter read-only: the type, recipients and save settings are locked,
		/// and OK becomes a reprint of the stored file.
		/// </summary>
		public override void Edit ( int ID )
		{
			base.Edit ( ID );

			chkSave.Text = "Saved?";

			if ( CSession.ChangeSaveOptions )
			{
				lblFilename.Visible = true;
				chkEdited.Visible = true;
			}
			cmdAdd.Visible = false;
			cmdRemove.Visible = false;
			lookupCombo1.Enabled = false; 
			chkEdited.Enabled = false; // They can never be changed - but has to be visible due to bindings
			chkSave.Enabled = false; 

			// A letter that was never saved has no file to reprint or open, so only Close is left.
			if ( dsLetters1.Letters.Rows [0] [ "Saved"].Equals ( false ))
			{
				cmdOK.Visible = false;
				cmdOpenLetter.Visible = false;
				cmdCancel.Text = "Close ";
			}
			else
			{
				cmdOK.Text = "Reprint Letter ";
				cmdCancel.Text = "Close ";
			}


			// The select statement uses a positional ? parameter, so this value becomes the
			// LetterID filter.
			daRecipients.SelectCommand.Parameters["LetterID"].Value = ID;
			daRecipients.Fill ( dsRecipients );

			FillRecipientsList ();

			// Gives the list the focus, so the locked controls do not hold it.
			listViewEx1.Select ();

		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// OleDb parameters are positional, so the order of Parameters.Add must follow the order of
		/// the ? marks in each statement. A second parameter on the original LastUpdated (Param3,
		/// Param45, Param65) feeds the "? IS NULL" test.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmdOpenLetter = new UtilityLibrary.WinControls.ButtonEx();
			this.daLetters = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand1 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand1 = new System.Data.OleDb.OleDbCommand();
			this.dsLetters1 = new DebtManagerTest.dsLetters();
			this.daRecipients = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbDeleteCommand2 = new System.Data.OleDb.OleDbCommand();
			this.oleDbInsertCommand2 = new System.Data.OleDb.OleDbCommand();
			this.oleDbSelectCommand2 = new System.Data.OleDb.OleDbCommand();
			this.oleDbUpdateCommand2 = new System.Data.OleDb.OleDbCommand();
			this.lookupCombo1 = new DebtManagerTest.LookupComboObjects.LookupCombo();
			this.label1 = new System.Windows.Forms.Label();
			this.cmdOpenTemplate = new UtilityLibrary.WinControls.ButtonEx();
			this.chkSave = new System.Windows.Forms.CheckBox();
			this.lblLocation = new System.Windows.Forms.Label();
			this.cmdDestinationDir = new UtilityLibrary.WinControls.ButtonEx();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.listViewEx1 = new UtilityLibrary.WinControls.ListViewEx();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.cmdAdd = new UtilityLibrary.WinControls.ButtonEx();
			this.cmdRemove = new UtilityLibrary.WinControls.ButtonEx();
			this.mnuRemove = new Crownwood.Magic.Menus.MenuCommand();
			this.mnuAdd = new Crownwood.Magic.Menus.MenuCommand();
			this.lblFilename = new System.Windows.Forms.Label();
			this.chkEdited = new System.Windows.Forms.CheckBox();
			this.cmdMergeData = new System.Data.OleDb.OleDbCommand();
			this.daTempRecipientsTable = new System.Data.OleDb.OleDbDataAdapter();
			this.oleDbInsertCommand3 = new System.Data.OleDb.OleDbCommand();
			this.tabControl1.SuspendLayout();
			this.tabGeneral.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dsLetters1)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Size = new System.Drawing.Size(404, 259);
			this.tabControl1.Visible = true;
			// 
			// tabGeneral
			// 
			this.tabGeneral.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.cmdRemove,
																					 this.cmdAdd,
																					 this.listViewEx1,
																					 this.label3,
																					 this.label2,
																					 this.cmdDestinationDir,
																					 this.lblLocation,
																					 this.chkSave,
																					 this.cmdOpenTemplate,
																					 this.label1,
																					 this.lookupCombo1,
																					 this.lblFilename,
																					 this.chkEdited});
			this.tabGeneral.Size = new System.Drawing.Size(404, 234);
			this.tabGeneral.Visible = true;
			// 
			// lblStatus
			// 
			this.lblStatus.Location = new System.Drawing.Point(5, 266);
			this.lblStatus.Size = new System.Drawing.Size(137, 29);
			this.lblStatus.Visible = true;
			// 
			// cmdOK
			// 
			this.cmdOK.Location = new System.Drawing.Point(265, 271);
			this.cmdOK.Size = new System.Drawing.Size(70, 23);
			this.cmdOK.Text = "Print Letter ";
			this.cmdOK.Visible = true;
			// 
			// cmdCancel
			// 
			this.cmdCancel.Location = new System.Drawing.Point(341, 271);
			this.cmdCancel.Size = new System.Drawing.Size(58, 23);
			this.cmdCancel.Text = "Cancel ";
			this.cmdCancel.Visible = true;
			// 
			// cmdOpenLetter
			// 
			this.cmdOpenLetter.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.cmdOpenLetter.Location = new System.Drawing.Point(186, 271);
			this.cmdOpenLetter.Name = "cmdOpenLetter";
			this.cmdOpenLetter.Size = new System.Drawing.Size(74, 23);
			this.cmdOpenLetter.TabIndex = 30;
			this.cmdOpenLetter.Text = "Open Letter ";
			this.cmdOpenLetter.Click += new System.EventHandler(this.cmdOpenLetter_Click);
			// 
			// daLetters
			// 
			this.daLetters.DeleteCommand = this.oleDbDeleteCommand1;
			this.daLetters.InsertCommand = this.oleDbInsertCommand1;
			this.daLetters.SelectCommand = this.oleDbSelectCommand1;
			this.daLetters.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								new System.Data.Common.DataTableMapping("Table", "Letters", new System.Data.Common.DataColumnMapping[] {
																																																			new System.Data.Common.DataColumnMapping("CaseID", "CaseID"),
																																																			new System.Data.Common.DataColumnMapping("Created", "Created"),
																																																			new System.Data.Common.DataColumnMapping("CreateUser", "CreateUser"),
																																																			new System.Data.Common.DataColumnMapping("Directory", "Directory"),
																																																			new System.Data.Common.DataColumnMapping("Filename", "Filename"),
																																																			new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																			new System.Data.Common.DataColumnMapping("LastUpdated", "LastUpdated"),
																																																			new System.Data.Common.DataColumnMapping("LastUser", "LastUser"),
																																																			new System.Data.Common.DataColumnMapping("LetterDate", "LetterDate"),
																																																			new System.Data.Common.DataColumnMapping("LetterType", "LetterType"),
																																																			new System.Data.Common.DataColumnMapping("Saved", "Saved")})});
			this.daLetters.UpdateCommand = this.oleDbUpdateCommand1;
			this.daLetters.RowUpdated += new System.Data.OleDb.OleDbRowUpdatedEventHandler(this.daLetters_RowUpdated);
			// 
			// oleDbDeleteCommand1
			// 
			this.oleDbDeleteCommand1.CommandText = "DELETE FROM Letters WHERE (ID = ?) AND (LastUpdated = ? OR LastUpdated IS NULL AN" +
				"D ? IS NULL)";
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Param3", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			// 
			// oleDbInsertCommand1
			// 
			this.oleDbInsertCommand1.CommandText = @"INSERT INTO Letters(CaseID, Created, CreateUser, Directory, Edited, Filename, LastUpdated, LastUser, LetterDate, LetterType, Saved) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CaseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "CaseID", System.Data.DataRowVersion.Current, null));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.DBDate, 0, "Created"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Directory", System.Data.OleDb.OleDbType.VarWChar, 255, "Directory"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Edited", System.Data.OleDb.OleDbType.Boolean, 2, "Edited"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Filename", System.Data.OleDb.OleDbType.VarWChar, 255, "Filename"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LetterDate", System.Data.OleDb.OleDbType.DBDate, 0, "LetterDate"));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LetterType", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "LetterType", System.Data.DataRowVersion.Current, null));
			this.oleDbInsertCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Saved", System.Data.OleDb.OleDbType.Boolean, 2, "Saved"));
			// 
			// oleDbSelectCommand1
			// 
			this.oleDbSelectCommand1.CommandText = "SELECT CaseID, Created, CreateUser, Directory, Edited,  Filename, ID, LastUpdated" +
				", LastUser, LetterDate, LetterType, Saved FROM Letters WHERE (ID = ?)";
			this.oleDbSelectCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Current, null));
			// 
			// oleDbUpdateCommand1
			// 
			this.oleDbUpdateCommand1.CommandText = "UPDATE Letters SET CaseID = ?, Created = ?, CreateUser = ?, Directory = ?, Edited" +
				" = ?, Filename = ?, LastUpdated = ?, LastUser = ?, LetterDate = ?, LetterType =" +
				" ?, Saved = ? WHERE (ID = ?) AND (LastUpdated = ? OR LastUpdated IS NULL AND ? I" +
				"S NULL)";
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CaseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "CaseID", System.Data.DataRowVersion.Current, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.DBDate, 0, "Created"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Directory", System.Data.OleDb.OleDbType.VarWChar, 255, "Directory"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Edited", System.Data.OleDb.OleDbType.Boolean, 2, "Edited"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Filename", System.Data.OleDb.OleDbType.VarWChar, 255, "Filename"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LetterDate", System.Data.OleDb.OleDbType.DBDate, 0, "LetterDate"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("LetterType", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "LetterType", System.Data.DataRowVersion.Current, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Saved", System.Data.OleDb.OleDbType.Boolean, 2, "Saved"));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand1.Parameters.Add(new System.Data.OleDb.OleDbParameter("Param65", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			// 
			// dsLetters1
			// 
			this.dsLetters1.DataSetName = "dsLetters";
			this.dsLetters1.Locale = new System.Globalization.CultureInfo("en-GB");
			this.dsLetters1.Namespace = "http://www.tempuri.org/dsLetters.xsd";
			// 
			// daRecipients
			// 
			this.daRecipients.DeleteCommand = this.oleDbDeleteCommand2;
			this.daRecipients.InsertCommand = this.oleDbInsertCommand2;
			this.daRecipients.SelectCommand = this.oleDbSelectCommand2;
			this.daRecipients.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																								   new System.Data.Common.DataTableMapping("Table", "LetterRecipients", new System.Data.Common.DataColumnMapping[] {
																																																		 new System.Data.Common.DataColumnMapping("Created", "Created"),
																																																		 new System.Data.Common.DataColumnMapping("CreateUser", "CreateUser"),
																																																		 new System.Data.Common.DataColumnMapping("ID", "ID"),
																																																		 new System.Data.Common.DataColumnMapping("LastUpdated", "LastUpdated"),
																																																		 new System.Data.Common.DataColumnMapping("LastUser", "LastUser"),
																																																		 new System.Data.Common.DataColumnMapping("LetterID", "LetterID"),
																																																		 new System.Data.Common.DataColumnMapping("PersonID", "PersonID")})});
			this.daRecipients.UpdateCommand = this.oleDbUpdateCommand2;
			// 
			// oleDbDeleteCommand2
			// 
			this.oleDbDeleteCommand2.CommandText = "DELETE FROM LetterRecipients WHERE (ID = ?) AND (LastUpdated = ? OR LastUpdated I" +
				"S NULL AND ? IS NULL)";
			this.oleDbDeleteCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			this.oleDbDeleteCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Param3", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			// 
			// oleDbInsertCommand2
			// 
			this.oleDbInsertCommand2.CommandText = "INSERT INTO LetterRecipients(Created, CreateUser, LastUpdated, LastUser, LetterID" +
				", PersonID) VALUES (?, ?, ?, ?, ?, ?)";
			this.oleDbInsertCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.DBDate, 0, "Created"));
			this.oleDbInsertCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
			this.oleDbInsertCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
			this.oleDbInsertCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
			this.oleDbInsertCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("LetterID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "LetterID", System.Data.DataRowVersion.Current, null));
			this.oleDbInsertCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("PersonID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "PersonID", System.Data.DataRowVersion.Current, null));
			// 
			// oleDbSelectCommand2
			// 
			this.oleDbSelectCommand2.CommandText = "SELECT Created, CreateUser, ID, LastUpdated, LastUser, LetterID, PersonID FROM L" +
				"etterRecipients WHERE (LetterID = ?)";
			this.oleDbSelectCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("LetterID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "LetterID", System.Data.DataRowVersion.Current, null));
			// 
			// oleDbUpdateCommand2
			// 
			this.oleDbUpdateCommand2.CommandText = "UPDATE LetterRecipients SET Created = ?, CreateUser = ?, LastUpdated = ?, LastUse" +
				"r = ?, LetterID = ?, PersonID = ? WHERE (ID = ?) AND (LastUpdated = ? OR LastUpd" +
				"ated IS NULL AND ? IS NULL)";
			this.oleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.DBDate, 0, "Created"));
			this.oleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
			this.oleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
			this.oleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
			this.oleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("LetterID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "LetterID", System.Data.DataRowVersion.Current, null));
			this.oleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("PersonID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "PersonID", System.Data.DataRowVersion.Current, null));
			this.oleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			this.oleDbUpdateCommand2.Parameters.Add(new System.Data.OleDb.OleDbParameter("Param45", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
			// 
			// lookupCombo1
			// 
			this.lookupCombo1.AllowUpdates = true;
			this.lookupCombo1.ComboValue = null;
			this.lookupCombo1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.dsLetters1, "Letters.LetterType"));
			this.lookupCombo1.DataBound = true;
			this.lookupCombo1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.lookupCombo1.ExtraRefreshes = true;
			this.lookupCombo1.Location = new System.Drawing.Point(110, 16);
			this.lookupCombo1.LookupID = "LetterType";
			this.lookupCombo1.Name = "lookupCombo1";
			this.lookupCombo1.Nullable = false;
			this.lookupCombo1.Size = new System.Drawing.Size(184, 21);
			this.lookupCombo1.TabIndex = 0;
			this.lookupCombo1.Validating += new System.ComponentModel.CancelEventHandler(this.lookupCombo1_Validating);
			this.lookupCombo1.SelectedIndexChanged += new System.EventHandler(this.lookupCombo1_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(18, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(85, 17);
			this.label1.TabIndex = 1;
			this.label1.Text = "Letter Type";
			// 
			// cmdOpenTemplate
			// 
			this.cmdOpenTemplate.Location = new System.Drawing.Point(302, 15);
			this.cmdOpenTemplate.Name = "cmdOpenTemplate";
			this.cmdOpenTemplate.Size = new System.Drawing.Size(85, 23);
			this.cmdOpenTemplate.TabIndex = 2;
			this.cmdOpenTemplate.Text = "Open Template ";
			this.cmdOpenTemplate.Visible = false;
			this.cmdOpenTemplate.Click += new System.EventHandler(this.cmdOpenTemplate_Click);
			// 
			// chkSave
			// 
			this.chkSave.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkSave.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dsLetters1, "Letters.Saved"));
			this.chkSave.Location = new System.Drawing.Point(17, 45);
			this.chkSave.Name = "chkSave";
			this.chkSave.Size = new System.Drawing.Size(107, 18);
			this.chkSave.TabIndex = 3;
			this.chkSave.Text = "Save a Copy?";
			this.chkSave.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// lblLocation
			// 
			this.lblLocation.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dsLetters1, "Letters.Directory"));
			this.lblLocation.Location = new System.Drawing.Point(110, 73);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new System.Drawing.Size(273, 30);
			this.lblLocation.TabIndex = 4;
			// 
			// cmdDestinationDir
			// 
			this.cmdDestinationDir.Location = new System.Drawing.Point(140, 43);
			this.cmdDestinationDir.Name = "cmdDestinationDir";
			this.cmdDestinationDir.Size = new System.Drawing.Size(94, 23);
			this.cmdDestinationDir.TabIndex = 5;
			this.cmdDestinationDir.Text = "Specify Directory ";
			this.cmdDestinationDir.Visible = false;
			this.cmdDestinationDir.Click += new System.EventHandler(this.cmdDestinationDir_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(18, 73);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(63, 21);
			this.label2.TabIndex = 6;
			this.label2.Text = "Directory";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(18, 105);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(100, 13);
			this.label3.TabIndex = 7;
			this.label3.Text = "Recipients";
			// 
			// listViewEx1
			// 
			this.listViewEx1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						  this.columnHeader1,
																						  this.columnHeader2});
			this.listViewEx1.FullRowSelect = true;
			this.listViewEx1.HeaderImageList = null;
			this.listViewEx1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.listViewEx1.Location = new System.Drawing.Point(19, 123);
			this.listViewEx1.MultiSelect = false;
			this.listViewEx1.Name = "listViewEx1";
			this.listViewEx1.Size = new System.Drawing.Size(369, 98);
			this.listViewEx1.TabIndex = 8;
			this.listViewEx1.View = System.Windows.Forms.View.Details;
			this.listViewEx1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listViewEx1_MouseUp);
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Name";
			this.columnHeader1.Width = 100;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Address";
			this.columnHeader2.Width = 240;
			// 
			// cmdAdd
			// 
			this.cmdAdd.Location = new System.Drawing.Point(287, 104);
			this.cmdAdd.Name = "cmdAdd";
			this.cmdAdd.Size = new System.Drawing.Size(47, 19);
			this.cmdAdd.TabIndex = 9;
			this.cmdAdd.Text = "Add ";
			this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
			// 
			// cmdRemove
			// 
			this.cmdRemove.Location = new System.Drawing.Point(333, 104);
			this.cmdRemove.Name = "cmdRemove";
			this.cmdRemove.Size = new System.Drawing.Size(54, 19);
			this.cmdRemove.TabIndex = 10;
			this.cmdRemove.Text = "Remove ";
			this.cmdRemove.Click += new System.EventHandler(this.cmdRemove_Click);
			// 
			// mnuRemove
			// 
			this.mnuRemove.Description = "Remove Recipient";
			this.mnuRemove.Text = "&Remove Recipient";
			this.mnuRemove.Click += new System.EventHandler(this.mnuRemove_Click);
			// 
			// mnuAdd
			// 
			this.mnuAdd.Description = "Add Recipients";
			this.mnuAdd.Text = "&Add Recipients";
			this.mnuAdd.Click += new System.EventHandler(this.mnuAdd_Click);
			// 
			// lblFilename
			// 
			this.lblFilename.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dsLetters1, "Letters.Filename"));
			this.lblFilename.Location = new System.Drawing.Point(206, 46);
			this.lblFilename.Name = "lblFilename";
			this.lblFilename.Size = new System.Drawing.Size(182, 16);
			this.lblFilename.TabIndex = 11;
			this.lblFilename.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblFilename.Visible = false;
			// 
			// chkEdited
			// 
			this.chkEdited.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkEdited.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dsLetters1, "Letters.Edited"));
			this.chkEdited.Location = new System.Drawing.Point(133, 43);
			this.chkEdited.Name = "chkEdited";
			this.chkEdited.Size = new System.Drawing.Size(67, 24);
			this.chkEdited.TabIndex = 12;
			this.chkEdited.Text = "Edited?";
			this.chkEdited.Visible = false;
			// 
			// cmdMergeData
			// 
			this.cmdMergeData.CommandText = "SELECT TempLetterRecipients.PersonID, Cases.AccountNumber, Cases.AccountSalutatio" +
				"n, Cases.AccountTitle, Cases.AmountOfArrears, Cases.BranchRef, Cases.CapitalBala" +
				"nce, Cases.CapitalBalanceDate, Cases.CauseOfArrears, Cases.DateInstructed, Cases" +
				".DateMarketed, Cases.DateSold, Cases.DebtOnSale, Cases.Degree, Cases.DegreeDate," +
				" Cases.DSS, Cases.IndemnityAmount, Cases.IndemnityClaimed, Cases.IndemnityCo, Ca" +
				"ses.IndemnityInsurance, Cases.IndemnityPayout, Cases.IndemnityPayoutDate, Cases." +
				"IndemnityScheme, Cases.LastContactDate, Cases.MarketPrice, Cases.MarketPriceDate" +
				", Cases.PaymentAmount, Cases.PaymentAmountDate, Cases.PaymentProtection, Cases.P" +
				"ercentageAdvance, Cases.PercentageShare, Cases.PossessionDate, Cases.PossessionO" +
				"rder, Cases.PropertyAddress, Cases.PropertyPostCode, Cases.PropertyTelephone, Cas" +
				"es.SalePrice, Cases.SharedOwnership, Cases.WeeklyDSS, Cases.WithinEarlyRepaymentP" +
				"eriod, People.Address, People.AddressAsProperty, People.Initials, People.Marital" +
				"Status, People.PostCode, People.SameAsPropertyTelephone, People.Surname, People." +
				"TelephoneHome, People.TelephoneWork, People.Title FROM (Cases INNER JOIN TempLett" +
				"erRecipients ON Cases.ID = TempLetterRecipients.CaseID) LEFT OUTER JOIN People O" +
				"N TempLetterRecipients.PersonID = People.ID WHERE (TempLetterRecipients.LastUpda" +
				"ted = ?) AND (TempLetterRecipients.LastUser = ?) AND (TempLetterRecipients.CaseI" +
				"D = ?)";
			this.cmdMergeData.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date));
			this.cmdMergeData.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12));
			this.cmdMergeData.Parameters.Add(new System.Data.OleDb.OleDbParameter("CaseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
			// 
			// daTempRecipientsTable
			// 
			this.daTempRecipientsTable.InsertCommand = this.oleDbInsertCommand3;
			this.daTempRecipientsTable.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
																											new System.Data.Common.DataTableMapping("Table", "TempLetterRecipients", new System.Data.Common.DataColumnMapping[] {
																																																					   new System.Data.Common.DataColumnMapping("PersonID", "PersonID"),
																																																					   new System.Data.Common.DataColumnMapping("LastUser", "LastUser"),
																																																					   new System.Data.Common.DataColumnMapping("LastUpdated", "LastUpdated"),
																																																					   new System.Data.Common.DataColumnMapping("CaseID", "CaseID")})});
			// 
			// oleDbInsertCommand3
			// 
			this.oleDbInsertCommand3.CommandText = "INSERT INTO TempLetterRecipients(PersonID, LastUser, LastUpdated, CaseID) VALUES" +
				" (?, ?, ?, ?)";
			this.oleDbInsertCommand3.Parameters.Add(new System.Data.OleDb.OleDbParameter("PersonID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "PersonID", System.Data.DataRowVersion.Current, null));
			this.oleDbInsertCommand3.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12));
			this.oleDbInsertCommand3.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date));
			this.oleDbInsertCommand3.Parameters.Add(new System.Data.OleDb.OleDbParameter("CaseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "", System.Data.DataRowVersion.Current, null));
			// 
			// frmLetters
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(404, 302);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.tabControl1,
																		  this.lblStatus,
																		  this.cmdOK,
																		  this.cmdCancel,
																		  this.cmdOpenLetter});
			this.Name = "frmLetters";
			this.Text = "Letter Details";
			this.tabControl1.ResumeLayout(false);
			this.tabGeneral.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dsLetters1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Any selected letter type lets the user open its template, unless the session forbids
		/// edits.
		/// </summary>
		private void lookupCombo1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// if its a fairly genereic letter type show the template open button
			if ( lookupCombo1.SelectedIndex >= 0 )
			{

				if ( ! CSession.DisallowEdits )
					cmdOpenTemplate.Visible = true;
			}
			else
				cmdOpenTemplate.Visible = false;
		}

		/// <summary>
		/// Only while adding does checking Save take effect on the row. Checking it fills in
		/// CSession.SavePath when there is no directory yet and shows the directory button.
		/// Unchecking clears Saved and Directory.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			if ( Adding )
			{
				if ( chkSave.Checked )
				{
					// A directory chosen earlier is kept when the box is checked again.
					if ( lblLocation.Text == "" || lblLocation.Text == null )
					{	
						dsLetters1.Letters.Rows[0].BeginEdit();					
						dsLetters1.Letters.Rows[0]["Saved"] = true;					
						dsLetters1.Letters.Rows[0]["Directory"] = CSession.SavePath;
						dsLetters1.Letters.Rows[0].EndEdit();
					}

					cmdDestinationDir.Visible = true;
				}
				else
				{
					dsLetters1.Letters.Rows[0].BeginEdit();					
					dsLetters1.Letters.Rows[0]["Saved"] = false;					
					dsLetters1.Letters.Rows[0]["Directory"] = DBNull.Value;
					dsLetters1.Letters.Rows[0].EndEdit();
					cmdDestinationDir.Visible = false;
				}

			}

			// Mono's bindings do not follow a change made to the row itself, so the directory is
			// shown again here before the buttons are judged on it.
			((CurrencyManager) BindingContext [ dsLetters1, "Letters" ]).Refresh();
			// False leaves the list alone and only re-runs the button rules against the new
			// directory.
			FillRecipientsList ( false );

			
		}

		/// <summary>
		/// Attaches to a Word instance already registered as running; it returns false when there
		/// is none.
		/// </summary>
		private bool QuickWordAttach ( ref Word8.Application wdapp )
		{
			try
			{
				wdapp = ( Word8.Application ) Marshal.GetActiveObject ("Word.Application");
				return true;
			}
			catch ( Exception e )
			{
				return false;

			}
		}

		/// <summary>
		/// First tries to attach to a running Word. Failing that, it starts the program at
		/// CSession.WordAppPath minimized and polls until Word registers itself. It returns false
		/// when no path is set or Word never appears.
		/// </summary>
		private bool LoadWord ( ref Word8.Application wdapp )
		{
			// first, find the object, if its already loaded.
			try
			{
				wdapp = ( Word8.Application ) Marshal.GetActiveObject ("Word.Application");
				return true;
			}
			catch
			{
				Debug.WriteLine ( "Starting Word" );
			}
			// if no Word application is detected, open one.

			if ( wdapp == null )
			{
				try
				{
					// end this madness!
					string filename = CSession.WordAppPath;

					if ( filename!=null )
					{
						ProcessStartInfo process = new ProcessStartInfo(filename);
						process.WindowStyle = ProcessWindowStyle.Minimized;
						Process.Start ( process );
					}
					else
						throw new ApplicationException ( "Word is currently not available" );
					
					// promotion to the top
					this.Activate();

					// Each failed attach adds one to maxPasses. The 1st to 19th failures wait 500
					// ms and retry, and the 20th returns false, so the wait is about 9.5 seconds
					// in all.
					int currentPass = 0;
					int maxPasses = 0;

					while ( true )
					{
						try 
						{
							currentPass = 1;
							wdapp = ( Word8.Application ) Marshal.GetActiveObject ("Word.Application");
							currentPass = 0;
							return true;
						}
						catch ( Exception be )
						{
							if ( currentPass == 1 )
							{
								maxPasses++;
								if ( maxPasses < 20 )
								{
									Thread.Sleep ( 500 );
									// Keeps this form in front while Word starts minimized behind
									// it.
									this.Activate();
									continue;
								}
								return false;
							}
							else
							{
								MessageBox.Show ( "It has not been possible to open Microsoft Word for you. Please try again, or contact support. [" + be.Message + "]" );
								return false;
							}
						}
					}

				}
				catch
				{
					return false;
				}

			}
			else
				return true;
		}

		/// <summary>
		/// Opens the template of the selected letter type in a visible Word, for viewing or
		/// changing it; Word is left running for the user.
		/// </summary>
		private void cmdOpenTemplate_Click(object sender, System.EventArgs e)
		{
			// open up a word window

			Word8.Application wdapp = null;


			// The template path comes from the LetterTypeLookup row whose ID is the combo's
			// selected value, and it is cast to string below.
			object filename = cMyDB.GetResult ( "Select Filename from LetterTypeLookup Where ID = " + Convert.ToInt32 ( lookupCombo1.SelectedValue ).ToString() );



			FileInfo fi = new FileInfo ( (string ) filename );

			if ( ! fi.Exists )
				MessageBox.Show ( "The template file associated with this letter does not exist.", "Letter Error" );
			else
			{

				if ( LoadWord ( ref wdapp ) )
				{
 
	
					object oMissing = System.Reflection.Missing.Value;

					try
					{
						// Missing.Value leaves each optional COM argument at Word's default.
						wdapp.Documents.Open ( ref filename, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing, ref oMissing );
			
						if ( ! wdapp.Visible ) wdapp.Visible = true;
						wdapp.Activate();

					}
					catch (Exception be )
					{
						MessageBox.Show ( "An error occured during the communication with Microsoft Word. If this problem persists please contact support. [" + be.Message + "]", "Automation Error" );
					}

				}
				else
					MessageBox.Show ( "Microsoft Word based functions are not currently available on this PC. Please Contact Tech Support.", "Configuration Error" );

				wdapp = null;
			}



			
		}

		/// <summary>
		/// Lets the user pick the save directory. The browser starts in the current directory if
		/// that still exists, and an empty pick or a cancel changes nothing.
		/// </summary>
		private void cmdDestinationDir_Click(object sender, System.EventArgs e)
		{
			ShellFolderBrowser fb = new ShellFolderBrowser ();

			if ( lblLocation.Text != "" )
			{
				DirectoryInfo fi =new DirectoryInfo ( lblLocation.Text );
				if ( fi.Exists )
					fb.FolderPath = lblLocation.Text;
			}
			
			fb.Title = "Select Destination Folder";
			if ( fb.ShowDialog() )
			{
				if ( fb.FolderPath != "" )
				{
					dsLetters1.Letters.Rows[0].BeginEdit();
					dsLetters1.Letters.Rows[0]["Directory"]= fb.FolderPath;
					dsLetters1.Letters.Rows[0].EndEdit();
				}
			}

			fb.Dispose();
			((CurrencyManager) BindingContext [ dsLetters1, "Letters" ]).Refresh();
			FillRecipientsList ( false );
		}

		/// <summary>
		/// Adds the people chosen in frmSelectRecipients for this case. Each selected item's Tag is
		/// used as a PersonID, and add becomes true when a row already holds it, so only new people
		/// get a row. The list is rebuilt only when something was selected.
		/// </summary>
		private void AddRecipients()
		{
			frmSelectRecipients f = new frmSelectRecipients ( (int ) dsLetters1.Letters.Rows[0]["CaseID"] );

			if ( f.ShowDialog() == DialogResult.OK )
			{
				if ( f.lvwAvailable.SelectedItems.Count > 0 )
				{
					foreach ( ListViewItem li in f.lvwAvailable.SelectedItems )
					{
						bool add = false;

						foreach ( DataRow dr in dsRecipients.Tables[0].Rows )
							if ( dr["PersonID"].Equals ( li.Tag ) )
								add =true;

						if ( ! add )
						{
							DataRow dr = dsRecipients.Tables[0].NewRow();
							dr["LastUpdated"] = DateTime.Now;
							dr["Created"] = DateTime.Today;
							dr["LastUser"] = CSession.User.Username;
							dr["CreateUser"] = CSession.User.Username;
							dr["LetterID"] = System.DBNull.Value;
							dr["PersonID"] = li.Tag;
							dsRecipients.Tables["LetterRecipients"].Rows.Add ( dr );
						}
					}

					FillRecipientsList();
				}

			}
		}

		private void cmdAdd_Click(object sender, System.EventArgs e)
		{
			AddRecipients();
		}

		private void cmdRemove_Click(object sender, System.EventArgs e)
		{
			// The rows are matched by the item's Tag, so the default-borrowers item (DBNull Tag)
			// removes the rows whose PersonID is null.
			if ( listViewEx1.SelectedItems.Count == 1 )
			{
				// 1 Item Selected
				ArrayList deleteArray = new ArrayList();
				foreach ( DataRow dr in dsRecipients.Tables[0].Rows )
					if ( dr["PersonID"].Equals ( listViewEx1.SelectedItems[0].Tag ) )
						deleteArray.Add ( dr );

				if ( deleteArray.Count > 0 )
				{
					foreach ( DataRow dr in deleteArray )
						dr.Delete();		
				}

				FillRecipientsList();
			}
		}

		private void mnuAdd_Click(object sender, System.EventArgs e)
		{
			AddRecipients();
		}

		private void mnuRemove_Click(object sender, System.EventArgs e)
		{
			// UserData holds the Tag of the item that was right-clicked, set in
			// listViewEx1_MouseUp.
			ArrayList deleteArray = new ArrayList();
			foreach ( DataRow dr in dsRecipients.Tables[0].Rows )
				if ( dr["PersonID"].Equals ( mnuRemove.UserData ))
					deleteArray.Add ( dr );

			if ( deleteArray.Count > 0 )
			{
				foreach ( DataRow dr in deleteArray )
					dr.Delete();		
			}

			FillRecipientsList();

		}

		/// <summary>
		/// Stages the recipients in TempLetterRecipients, reads them back joined with Cases and
		/// People, deletes the staged rows, and writes the merge file through the static overload.
		/// </summary>
		private bool OutputMailMergeData ( string fileName, string directory )
		{
			// Add the Recipients

			daTempRecipientsTable.InsertCommand.Parameters ["LastUser"].Value = CSession.User.Username;
			// One timestamp, user and case mark this batch. The same three values are copied into
			// cmdMergeData and the delete below, so only these staged rows are read and removed.
			daTempRecipientsTable.InsertCommand.Parameters ["LastUpdated"].Value = DateTime.Now;
			daTempRecipientsTable.InsertCommand.Parameters ["CaseID"].Value = dsLetters1.Letters.Rows[0]["CaseID"];

			// While adding, every recipient row is new, so GetChanges carries each one. The insert
			// takes PersonID from the row and the other three values from the parameters set
			// above.
			daTempRecipientsTable.Update ( dsRecipients.Tables[0].GetChanges () );

			cmdMergeData.Parameters ["LastUser"].Value = CSession.User.Username;
			cmdMergeData.Parameters ["LastUpdated"].Value = daTempRecipientsTable.InsertCommand.Parameters ["LastUpdated"].Value;
			cmdMergeData.Parameters ["CaseID"].Value = daTempRecipientsTable.InsertCommand.Parameters ["CaseID"].Value;

			DataSet dsMergeData = cMyDB.GetDataSet ( cmdMergeData );

			// The staged rows are only needed for the join above, so they are removed straight
			// away.
			OleDbCommand scrapCommand = new OleDbCommand (  );
			scrapCommand.CommandText = "Delete From TempLetterRecipients Where LastUser = ? and lastupdated = ? and CaseID = ?";
			scrapCommand.Parameters.Add ( CUtil.NewParam ( "LastUser", OleDbType.VarWChar, CSession.User.Username ));
			scrapCommand.Parameters.Add ( CUtil.NewParam ( "LastUpdated", OleDbType.Date, daTempRecipientsTable.InsertCommand.Parameters ["LastUpdated"].Value  ) );
			scrapCommand.Parameters.Add ( CUtil.NewParam ( "CaseID", OleDbType.Integer, daTempRecipientsTable.InsertCommand.Parameters ["CaseID"].Value  ) );
			cMyDB.Execute ( scrapCommand );
			scrapCommand.Dispose();

			return OutputMailMergeData ( dsMergeData, fileName, directory );
		}

		/// <summary>
		/// Writes the merge records (rows with the columns cmdMergeData selects: the case's
		/// account fields and, unless PersonID is null for the Default Borrowers, the person's)
		/// as the mail-merge data file fileName in directory, one merge record a row.
		/// </summary>
		internal static bool OutputMailMergeData ( DataSet dsMergeData, string fileName, string directory )
		{
			// convert process to the mail merge dataset
			dsMailMerge dsmm = new dsMailMerge ();
			// Copies each merge row into a MailMergeData row field by field; null columns are
			// skipped and leave the field unset. Each cast requires the column's stored type to
			// match.
			foreach ( DataRow dr in dsMergeData.Tables[0].Rows )
			{
				dsMailMerge.MailMergeDataRow mdr = dsmm.MailMergeData.NewMailMergeDataRow();

				if ( ! dr["AccountNumber"].Equals ( System.DBNull.Value ) )
					mdr.Account_Number = ( string ) dr["AccountNumber"];

				if ( ! dr["AmountOfArrears"].Equals ( System.DBNull.Value ) )
					mdr.Amount_Of_Arrears = ( decimal ) dr["AmountOfArrears"];
		
				if ( ! dr["BranchRef"].Equals ( System.DBNull.Value ) )
					mdr.Branch_Ref = ( string ) dr["BranchRef"];
					
				if ( ! dr["CapitalBalance"].Equals ( System.DBNull.Value ) )
					mdr.Capital_Balance = ( decimal ) dr["CapitalBalance"];
					
				if ( ! dr["CapitalBalanceDate"].Equals ( System.DBNull.Value ) )
					mdr.Capital_Balance_Date = ( DateTime ) dr["CapitalBalanceDate"];
					
				if ( ! dr["CauseOfArrears"].Equals ( System.DBNull.Value ) )
					mdr.Cause_Of_Arrears = ( string ) dr["CauseOfArrears"];

				// AddressAsProperty is DBNull for a null PersonID because of the outer join, and
				// DBNull.Equals(true) is false. Because of the || test, default borrowers and
				// people who live at the property both take the case's property details.
				if ( dr["PersonID"].Equals ( System.DBNull.Value ) || dr["AddressAsProperty"].Equals ( true ))
				{
					// use the property address
					if ( ! dr["PropertyAddress"].Equals ( System.DBNull.Value ) )
						mdr.Contact_Address = ( string ) dr["PropertyAddress"];
					if ( ! dr["AccountSalutation"].Equals ( System.DBNull.Value ) )
						mdr.Salutation = ( string ) dr["AccountSalutation"];
					if ( ! dr["AccountTitle"].Equals ( System.DBNull.Value ) )
						mdr.Title = ( string ) dr["AccountTitle"];
					if ( ! dr["PropertyPostCode"].Equals ( System.DBNull.Value ) )
						mdr.Contact_Post_Code = ( string ) dr["PropertyPostCode"];
					if ( ! dr["PropertyTelephone"].Equals ( System.DBNull.Value ) )
						mdr.Contact_Telephone_Home = ( string ) dr["PropertyTelephone"];
				}
				else
				{
					if ( ! dr["Address"].Equals ( System.DBNull.Value ) )
						mdr.Contact_Address = ( string ) dr["Address"];

					// Example: Title "Mr", Initials "J", Surname "Smith" give Salutation "Mr
					// Smith" and Title "Mr J Smith". A null Title or Surname is added as an empty
					// string.
					mdr.Salutation = dr["Title"] + " " + dr["Surname"];
					
					if ( dr["Initials"].Equals ( System.DBNull.Value ))
						mdr.Title = dr["Title"] + " " + dr["Surname"];
					else
						mdr.Title= dr["Title"] + " " + dr["Initials"] + " " + dr["Surname"];

					if ( ! dr["PostCode"].Equals ( System.DBNull.Value ) )
						mdr.Contact_Post_Code = ( string ) dr["PostCode"];

					if ( ! dr["TelephoneHome"].Equals ( System.DBNull.Value ) )
						mdr.Contact_Telephone_Home = ( string ) dr["TelephoneHome"];

					if ( ! dr["TelephoneWork"].Equals ( System.DBNull.Value ) )
						mdr.Contact_Telephone_Work = ( string ) dr["TelephoneWork"];
				}

				
				if ( ! dr["DateInstructed"].Equals ( System.DBNull.Value ) )
					mdr.Date_Instructed = ( DateTime ) dr["DateInstructed"];
					
				if ( ! dr["DateMarketed"].Equals ( System.DBNull.Value ) )
					mdr.Date_Marketed = ( DateTime ) dr["DateMarketed"];
					
				if ( ! dr["DateSold"].Equals ( System.DBNull.Value ) )
					mdr.Date_Sold = ( DateTime ) dr["DateSold"];
					
				if ( ! dr["DebtOnSale"].Equals ( System.DBNull.Value ) )
					mdr.Debt_On_Sale = ( decimal ) dr["DebtOnSale"];
					
				if ( ! dr["Degree"].Equals ( System.DBNull.Value ) )
					mdr.Degree = ( int ) dr["Degree"];
					
				if ( ! dr["DegreeDate"].Equals ( System.DBNull.Value ) )
					mdr.Degree_Date = ( System.DateTime ) dr["DegreeDate"];
					
				if ( ! dr["DSS"].Equals ( System.DBNull.Value ) )
					mdr.DSS = ( bool ) dr["DSS"];
					
				if ( ! dr["IndemnityAmount"].Equals ( System.DBNull.Value ) )
					mdr.Indemnity_Amount = ( decimal ) dr["IndemnityAmount"];
					
				if ( ! dr["IndemnityClaimed"].Equals ( System.DBNull.Value ) )
					mdr.Indemnity_Claimed = ( decimal ) dr["IndemnityClaimed"];
					
				if ( ! dr["IndemnityCo"].Equals ( System.DBNull.Value ) )
					mdr.Indemnity_Co = ( string ) dr["IndemnityCo"];
					
				if ( ! dr["IndemnityInsurance"].Equals ( System.DBNull.Value ) )
					mdr.Indemnity_Insurance = ( bool ) dr["IndemnityInsurance"];
					
				if ( ! dr["IndemnityPayout"].Equals ( System.DBNull.Value ) )
					mdr.Indemnity_Payout = ( decimal ) dr["IndemnityPayout"];
					
				if ( ! dr["IndemnityPayoutDate"].Equals ( System.DBNull.Value ) )
					mdr.Indemnity_Payout_Date = ( DateTime ) dr["IndemnityPayoutDate"];
					
				if ( ! dr["IndemnityScheme"].Equals ( System.DBNull.Value ) )
					mdr.Indemnity_Scheme = ( string ) dr["IndemnityScheme"];
					
				if ( ! dr["LastContactDate"].Equals ( System.DBNull.Value ) )
					mdr.Last_Contact_Date = ( DateTime ) dr["LastContactDate"];
					
				if ( ! dr["MarketPrice"].Equals ( System.DBNull.Value ) )
					mdr.Market_Price = ( decimal ) dr["MarketPrice"];
					
				if ( ! dr["MarketPriceDate"].Equals ( System.DBNull.Value ) )
					mdr.Market_Price_Date = ( DateTime ) dr["MarketPriceDate"];
					
				if ( ! dr["PaymentAmount"].Equals ( System.DBNull.Value ) )
					mdr.Payment_Amount = ( decimal ) dr["PaymentAmount"];
					
				if ( ! dr["PaymentAmountDate"].Equals ( System.DBNull.Value ) )
					mdr.Payment_Amount_Date = ( DateTime ) dr["PaymentAmountDate"];
					
				if ( ! dr["PaymentProtection"].Equals ( System.DBNull.Value ) )
					mdr.Payment_Protection = ( bool ) dr["PaymentProtection"];
					
				if ( ! dr["PercentageAdvance"].Equals ( System.DBNull.Value ) )
					mdr.Percentage_Advance = ( float ) dr["PercentageAdvance"];
					
				if ( ! dr["PercentageShare"].Equals ( System.DBNull.Value ) )
					mdr.Percentage_Share = ( float ) dr["PercentageShare"];
					
				if ( ! dr["PossessionDate"].Equals ( System.DBNull.Value ) )
					mdr.Possession_Date = ( DateTime ) dr["PossessionDate"];
					
				if ( ! dr["PossessionOrder"].Equals ( System.DBNull.Value ) )
					mdr.Possession_Order = ( string ) dr["PossessionOrder"];
					
				if ( ! dr["PropertyAddress"].Equals ( System.DBNull.Value ) )
					mdr.Property_Address = ( string ) dr["PropertyAddress"];
					
				if ( ! dr["PropertyPostCode"].Equals ( System.DBNull.Value ) )
					mdr.Property_Post_Code = ( string ) dr["PropertyPostCode"];
					
				if ( ! dr["PropertyTelephone"].Equals ( System.DBNull.Value ) )
					mdr.Property_Telephone = ( string ) dr["PropertyTelephone"];
					
				if ( ! dr["SalePrice"].Equals ( System.DBNull.Value ) )
					mdr.Sale_Price = ( decimal ) dr["SalePrice"];
					
				if ( ! dr["AddressAsProperty"].Equals ( System.DBNull.Value ) )
					mdr.Same_As_Property = ( bool ) dr["AddressAsProperty"];
					
				if ( ! dr["SharedOwnership"].Equals ( System.DBNull.Value ) )
					mdr.Shared_Ownership = ( bool ) dr["SharedOwnership"];
					
				if ( ! dr["WeeklyDSS"].Equals ( System.DBNull.Value ) )
					mdr.Weekly_DSS = ( decimal ) dr["WeeklyDSS"];
					
				if ( ! dr["WithinEarlyRepaymentPeriod"].Equals ( System.DBNull.Value ) )
					mdr.Within_Early_Repayment_Period = ( bool ) dr["WithinEarlyRepaymentPeriod"];
				

				dsmm.MailMergeData.Rows.Add ( mdr );
			}

			// Both datasets are disposed here on every path, so a caller must not use dsMergeData
			// after this call.
			dsMergeData.Dispose();

			// generate data and unlock the file

			if ( cMyDB.OutputRTF ( dsmm, fileName, directory, false, false ))
			{
				dsmm.Dispose();
				return true;
			}
			else
			{
				dsmm.Dispose();
				return false;
			}
		}

		/// <summary>
		/// Adding builds the merge file, checks the template and picks a new file name; editing
		/// checks that the saved file exists. Any failed step shows a message and returns before
		/// Word is used. After a successful print while adding, the letter and then its recipients
		/// are saved.
		/// </summary>
		protected override void cmdOK_Click(object sender, System.EventArgs e)
		{
			object sourceFile= null;
			object destinationFile = null;
			bool printed = false;

			if ( Adding )
			{
				// need to construct the mail merge First
                if (!OutputMailMergeData("MailMergeData.rtf", System.Environment.CurrentDirectory))
				{
					MessageBox.Show ( "An error occurred while preparing the data for your letter.", "Mail Merge Error" );
					return;
				}


				// Prepare the filenames and locations and stuff
				sourceFile = cMyDB.GetResult ( "Select Filename from LetterTypeLookup Where ID = " + Convert.ToInt32 ( lookupCombo1.SelectedValue ).ToString() );
				FileInfo fi = new FileInfo ( (string ) sourceFile );

				if ( ! fi.Exists )
				{
					MessageBox.Show ( "The template file associated with this letter does not exist.", "Letter Error" );
					return;
				}

				// The trailing backslash lets the file name be appended directly: for case 42,
				// "C:\Letters" becomes "C:\Letters\42-<ticks>.doc".
				if ( ! lblLocation.Text.EndsWith ( "\\" ))
					lblLocation.Text = lblLocation.Text + "\\";

				this.lblFilename.Text = dsLetters1.Letters[0].CaseID.ToString() + "-" + DateTime.Now.Ticks.ToString() + ".doc";
				destinationFile = lblLocation.Text + lblFilename.Text;
				fi = new FileInfo ( ( string ) destinationFile );

				// Ticks change between readings, so each pass tries a new name until one is
				// unused.
				if ( fi.Exists )
					while ( fi.Exists )
					{
						lblFilename.Text = dsLetters1.Letters[0].CaseID.ToString() + "-" + DateTime.Now.Ticks.ToString() + ".doc";
						destinationFile = lblLocation.Text + lblFilename.Text;
						fi = new FileInfo ( ( string ) destinationFile );
					}
			}
			else
			{
				// Opening an existing letter - its filename should be in the LBL
				// oooh and do some checking!
				if ( ! lblLocation.Text.EndsWith ( "\\" ))
					lblLocation.Text = lblLocation.Text + "\\";

				sourceFile = lblLocation.Text + lblFilename.Text;
				FileInfo fi = new FileInfo ( (string) sourceFile );

				if ( ! fi.Exists )
				{
					MessageBox.Show ( "The saved letter file for this letter cannot be found. Check that you have access to the save location.", "Letter Error" );
					return;
				}
			}

			// now that we are ready - prepare for printing.

			printed = PrintLetter ( sourceFile, destinationFile, Adding, chkSave.Checked );

			if ( Adding )
			{
				if ( printed )
				{
					if ( chkSave.Checked )
					{
						dsLetters1.Letters[0].BeginEdit ();
						dsLetters1.Letters[0].Filename = lblFilename.Text;
						dsLetters1.Letters[0].EndEdit();
					}

					// The base save inserts the letter, and daLetters_RowUpdated writes the new ID
					// into the row. Only after that can the recipients take LetterID and be saved.
					base.cmdOK_Click ( sender, e );
					// add the recipients list

					foreach ( DataRow dr in dsRecipients.Tables[0].Rows )
						dr["LetterID"] = dsLetters1.Letters.Rows[0]["ID"];

					daRecipients.Update ( dsRecipients, "LetterRecipients" );

				}
					
			}


		}

		/// <summary>
		/// Prints sourceFile from a Word instance of its own. With merge set, sourceFile is a letter
		/// template merged with MailMergeData.rtf in the current directory (see OutputMailMergeData),
		/// and the merged letters are first saved as destinationFile when save is set. True when Word
		/// printed and the merge did not fail; every failure has shown its message.
		/// </summary>
		internal static bool PrintLetter ( object sourceFile, object destinationFile, bool merge, bool save )
		{
			// It uses a Word instance of its own, not the LoadWord one, so the Quit calls here
			// close only this instance.
			bool printed = false;
			bool errored = false;

			object missing = System.Reflection.Missing.Value;
			object oFalse = false;

			
			Word8.Application wordApp=null;
			Word8.Document outputFile=null; 

			// passing initial variables!
			object printCopies = 1;
			object printTotal = Word8.WdPrintOutRange.wdPrintAllDocument;  
			object printPages = Word8.WdPrintOutPages.wdPrintAllPages;

			try
			{
				wordApp = new Word8.Application ();

				outputFile = wordApp.Documents.Open (ref sourceFile, 
					ref missing, ref missing, ref missing, ref missing, 
					ref missing, ref missing, ref missing, ref missing, ref missing);

				// Print out if its an add
				if ( merge )
				{
					// This path must match the one OutputMailMergeData was given:
					// MailMergeData.rtf in the current directory.
					outputFile.MailMerge.OpenDataSource ( System.Environment.CurrentDirectory + @"\MailMergeData.rtf", 
						ref missing, ref missing, ref missing, ref missing,
						ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
					// The merge opens a new document, which becomes ActiveDocument for the save,
					// print and close below.
					outputFile.MailMerge.Destination = Word8.WdMailMergeDestination.wdSendToNewDocument;
					try
					{
						outputFile.MailMerge.Execute ( ref missing );
					}
					catch ( Exception me )
					{
						errored = true;
						MessageBox.Show ( "An error occured during the communication with Microsoft Word. If this problem persists please contact support. [" + me.Message + "]", "Automation Error" );
					}
					finally
					{
						// The template is closed without saving whether or not the merge worked,
						// so the template file stays unchanged.
						outputFile.Close ( ref oFalse, ref missing, ref missing );
					}
					outputFile = null;
					if ( ! errored )
					{
						if ( save )
							wordApp.ActiveDocument.SaveAs ( ref destinationFile, ref missing, ref missing, ref missing, ref missing, ref missing , ref missing, ref missing, ref missing, ref missing, ref missing );
						wordApp.ActiveDocument.PrintOut ( ref oFalse, ref missing, ref printTotal, ref missing, ref missing, ref missing, ref missing, ref printCopies, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing );
						wordApp.ActiveDocument.Close ( ref oFalse, ref missing, ref missing );
					}
				}
				else
				{
					outputFile.PrintOut ( ref oFalse, ref missing, ref printTotal, ref missing, ref missing, ref missing, ref missing, ref printCopies, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing );
					outputFile.Close ( ref oFalse, ref missing, ref missing );
				}

				// printed is set even after a merge error; the return value combines it with
				// errored.
				printed = true;
				wordApp.Quit ( ref oFalse, ref missing, ref missing  );
				wordApp = null;
				
			}
			catch ( Exception be )
			{
				MessageBox.Show ( "An error occured during the communication with Microsoft Word. If this problem persists please contact support. [" + be.Message + "]", "Automation Error" );
			}
			finally
			{
				// here's the deal - I need to find the word object and detach it.
				outputFile = null;
				// It is reached with wordApp still set only when the try failed before its own
				// Quit.
				if ( wordApp != null )
				{
					wordApp.Quit ( ref oFalse, ref missing, ref missing  );
					wordApp = null;
				}
			}

			return printed && ! errored;
		}

		/// <summary>
		/// Does the same preparation as cmdOK_Click, but opens the result in an attached or newly
		/// started Word and shows it maximized instead of printing. When adding succeeds, the
		/// letter is marked Edited and saved together with its recipients.
		/// </summary>
		private void cmdOpenLetter_Click(object sender, System.EventArgs e)
		{
			// need to generate a new file here

			object sourceFile= null;
			object destinationFile = null;
			bool printed = false;

			if ( Adding )
			{
				// need to construct the mail merge First

                if (!OutputMailMergeData("MailMergeData.rtf", System.Environment.CurrentDirectory))
				{
					MessageBox.Show ( "An error occurred while preparing the data for your letter.", "Mail Merge Error" );
					return;
				}

				sourceFile = cMyDB.GetResult ( "Select Filename from LetterTypeLookup Where ID = " + Convert.ToInt32 ( lookupCombo1.SelectedValue ).ToString() );
				FileInfo fi = new FileInfo ( (string ) sourceFile );

				if ( ! fi.Exists )
				{
					MessageBox.Show ( "The template file associated with this letter does not exist.", "Letter Error" );
					return;
				}

				if ( ! lblLocation.Text.EndsWith ( "\\" ))
					lblLocation.Text = lblLocation.Text + "\\";

				this.lblFilename.Text = dsLetters1.Letters[0].CaseID.ToString() + "-" + DateTime.Now.Ticks.ToString() + ".doc";
				destinationFile = lblLocation.Text + lblFilename.Text;
				fi = new FileInfo ( ( string ) destinationFile );

				if ( fi.Exists )
					while ( fi.Exists )
					{
						lblFilename.Text = dsLetters1.Letters[0].CaseID.ToString() + "-" + DateTime.Now.Ticks.ToString() + ".doc";
						destinationFile = lblLocation.Text + lblFilename.Text;
						fi = new FileInfo ( ( string ) destinationFile );
					}
			}
			else
			{
				if ( ! lblLocation.Text.EndsWith ( "\\" ))
					lblLocation.Text = lblLocation.Text + "\\";

				sourceFile = lblLocation.Text + lblFilename.Text;
				FileInfo fi = new FileInfo ( (string) sourceFile );

				if ( ! fi.Exists )
				{
					MessageBox.Show ( "The saved letter file for this letter cannot be found. Check that you have access to the save location.", "Letter Error" );
					return;
				}
			}

			// now that we are ready - prepare for printing.

			bool errored = false;

			object missing = System.Reflection.Missing.Value;
			object oFalse = false;

			
			Word8.Application wordApp = null;

			if ( LoadWord ( ref wordApp ) )
			{
 
				Word8.Document outputFile = null; 

				// passing initial variables!
				object printCopies = 1;

				try
				{
					outputFile = wordApp.Documents.Open (ref sourceFile, 
						ref missing, ref missing, ref missing, ref missing, 
						ref missing, ref missing, ref missing, ref missing, ref missing);

					// Print out if its an add
					if ( Adding )
					{
						outputFile.MailMerge.OpenDataSource ( System.Environment.CurrentDirectory + @"\MailMergeData.rtf", 
							ref missing, ref missing, ref missing, ref missing,
							ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
						outputFile.MailMerge.Destination = Word8.WdMailMergeDestination.wdSendToNewDocument;
						try
						{
							outputFile.MailMerge.Execute ( ref missing );
						}
						catch ( Exception me )
						{
							errored = true;
							MessageBox.Show ( "An error occured during the communication with Microsoft Word. If this problem persists please contact support. [" + me.Message + "]", "Automation Error" );
						}
						finally
						{
							outputFile.Close ( ref oFalse, ref missing, ref missing );
						}
						outputFile = null;
						if ( ! errored )
						{
							if ( chkSave.Checked )
								wordApp.ActiveDocument.SaveAs ( ref destinationFile, ref missing, ref missing, ref missing, ref missing, ref missing , ref missing, ref missing, ref missing, ref missing, ref missing );
						}
					}

					// Word is left open and in front, so the user can edit the merged letter.
					if ( ! wordApp.Visible ) wordApp.Visible = true;
					wordApp.Activate();
					wordApp.WindowState = Word8.WdWindowState.wdWindowStateMaximize;

					printed = true;
				}
				catch (Exception be )
				{
					MessageBox.Show ( "An error occured during the communication with Microsoft Word. If this problem persists please contact support. [" + be.Message + "]", "Automation Error" );
				}
			}
			else
				MessageBox.Show ( "Microsoft Word based functions are not currently available on this PC. Please Contact Tech Support.", "Configuration Error" );

			wordApp = null;

			if ( Adding )
			{
				if ( printed && ! errored )
				{
					if ( chkSave.Checked )
					{
						dsLetters1.Letters[0].BeginEdit ();
						dsLetters1.Letters[0].Filename = lblFilename.Text;
						// Edited records that this letter was opened in Word and not printed
						// straight from the merge.
						dsLetters1.Letters[0].Edited = true;
						dsLetters1.Letters[0].EndEdit();
					}

					base.cmdOK_Click ( sender, e );
					// add the recipients list

					foreach ( DataRow dr in dsRecipients.Tables[0].Rows )
						dr["LetterID"] = dsLetters1.Letters.Rows[0]["ID"];

					daRecipients.Update ( dsRecipients, "LetterRecipients" );

				}
					
			}
		}

		/// <summary>
		/// The menu appears only while adding. Over an item it offers Remove for that item's Tag;
		/// over empty space it offers only Add.
		/// </summary>
		private void listViewEx1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if ( Adding && e.Button == MouseButtons.Right )
			{
				// show a crap menu
				if ( listViewEx1.GetItemAt ( e.X, e.Y ) != null )
				{
					mnuRemove.Visible = true;
					mnuRemove.UserData = listViewEx1.GetItemAt ( e.X, e.Y ).Tag;
				}
				else
					mnuRemove.Visible = false;

				pm.TrackPopup ( listViewEx1.PointToScreen ( new Point ( e.X, e.Y ) ) );
			}
		}

		/// <summary>
		/// Cancelling keeps the focus on the combo until a letter type is chosen, which the
		/// template lookups need.
		/// </summary>
		private void lookupCombo1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Check the validity of the item
			if ( lookupCombo1.SelectedIndex < 0 )
			{
				MessageBox.Show ( "You must select a letter type.", "Invalid Selection" );
				e.Cancel = true;
			}
		}

		private void daLetters_RowUpdated(object sender, System.Data.OleDb.OleDbRowUpdatedEventArgs e)
		{
			if (e.StatementType == System.Data.StatementType.Insert )
			{
				OleDbCommand selectCommand = new OleDbCommand("SELECT @@IDENTITY", e.Command.Connection );
	
				e.Row["ID"] = selectCommand.ExecuteScalar();

				selectCommand.Dispose();
			}
		}
	}
}

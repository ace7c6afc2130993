/*
 * Imports a Word mail-merge letter into the system. The user picks a .doc file, gives it a system
 * name of up to 20 characters, and can choose to copy it into the configured letter directory.
 * Attach Letter then checks that the name is not already in LetterTypeLookup and makes sure
 * DebtHeader.rtf exists in CSession.LetterPath. Next it opens the document through Word
 * automation, attaches that header as the merge header source, saves the document and inserts a
 * LetterTypeLookup row. The new row's ID lets OpenWordTemplate reopen the stored file in a visible
 * Word instance obtained through LoadWord.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

namespace DebtManagerTest
{
	/// <summary>
	/// Callers can read DialogResult: OK after a letter row is inserted, or Cancel from the Cancel
	/// button or the Escape key.
	/// </summary>
	public class frmCreateLetter : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.TextBox txtFile;
		private System.Windows.Forms.CheckBox chkCopy;
		private System.Windows.Forms.TextBox txtSysName;
		private System.Windows.Forms.Button cmdBrowse;
		private System.ComponentModel.Container components = null;

		public frmCreateLetter()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if(components != null)
					components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// txtFile is disabled, so its path can only be set through cmdBrowse, and txtSysName's
		/// 20-character limit matches the truncation applied before the lookup and the insert.
		/// </summary>
		private void InitializeComponent()
		{
            this.label1 = new System.Windows.Forms.Label();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.chkCopy = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtSysName = new System.Windows.Forms.TextBox();
            this.cmdBrowse = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select Letter File";
            // 
            // txtFile
            // 
            this.txtFile.Enabled = false;
            this.txtFile.Location = new System.Drawing.Point(100, 11);
            this.txtFile.MaxLength = 255;
            this.txtFile.Name = "txtFile";
            this.txtFile.Size = new System.Drawing.Size(152, 20);
            this.txtFile.TabIndex = 1;
            this.txtFile.Text = "";
            // 
            // chkCopy
            // 
            this.chkCopy.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkCopy.Location = new System.Drawing.Point(8, 37);
            this.chkCopy.Name = "chkCopy";
            this.chkCopy.Size = new System.Drawing.Size(207, 23);
            this.chkCopy.TabIndex = 3;
            this.chkCopy.Text = "Copy To System Letters Directory?";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(9, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(119, 15);
            this.label2.TabIndex = 4;
            this.label2.Text = "System name for letter";
            // 
            // txtSysName
            // 
            this.txtSysName.Location = new System.Drawing.Point(127, 64);
            this.txtSysName.MaxLength = 20;
            this.txtSysName.Name = "txtSysName";
            this.txtSysName.Size = new System.Drawing.Size(125, 20);
            this.txtSysName.TabIndex = 5;
            this.txtSysName.Text = "";
            // 
            // cmdBrowse
            // 
            this.cmdBrowse.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdBrowse.Location = new System.Drawing.Point(253, 11);
            this.cmdBrowse.Name = "cmdBrowse";
            this.cmdBrowse.Size = new System.Drawing.Size(20, 20);
            this.cmdBrowse.TabIndex = 6;
            this.cmdBrowse.Text = "...";
            this.cmdBrowse.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdBrowse.Click += new System.EventHandler(this.cmdBrowse_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(135, 102);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(82, 23);
            this.button2.TabIndex = 7;
            this.button2.Text = "Attach Letter";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button3.Location = new System.Drawing.Point(225, 102);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(53, 23);
            this.button3.TabIndex = 8;
            this.button3.Text = "Cancel";
            // 
            // frmCreateLetter
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.button3;
            this.ClientSize = new System.Drawing.Size(284, 132);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.cmdBrowse);
            this.Controls.Add(this.txtSysName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.chkCopy);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCreateLetter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Import Mail Merge Letter";
            this.ResumeLayout(false);

        }
		#endregion

		private void cmdBrowse_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog fd = new OpenFileDialog();
			fd.RestoreDirectory = true;
			// A non-empty path whose file is missing clears the suggested name without setting
			// InitialDirectory, so the dialog does not start in LetterPath in that case.
			if(txtFile.Text != "")
			{
				System.IO.FileInfo f = new System.IO.FileInfo(txtFile.Text);
				if(f.Exists)
					fd.FileName = txtFile.Text;
				else
					fd.FileName = "";
			}
			else
			{
				fd.InitialDirectory = CSession.LetterPath;
				fd.FileName = "";
			}
			fd.Title = "Choose Letter File";
			fd.Filter = "Microsoft Word Files|*.doc";
			fd.FilterIndex = 1;
			fd.Multiselect = false;
			// On OK the system name defaults to the file name with its extension, e.g.
			// Reminder.doc, and MaxLength does not limit text set from code, so longer names are
			// cut down later in button2_Click.
			if(fd.ShowDialog()==DialogResult.OK)
			{
				txtFile.Text = fd.FileName;
				System.IO.FileInfo f = new System.IO.FileInfo(txtFile.Text);
				if(f.Exists)
					txtSysName.Text = f.Name;
			}
			fd.Dispose();
		}

		/// <summary>
		/// Check carries success from the Word step to the insert, and from the insert to the final
		/// prompt, so a failure at any stage stops the later ones.
		/// </summary>
		private void button2_Click(object sender, System.EventArgs e)
		{
			object file=null;
			object target = null;
			bool Check = false;

			if(txtFile.Text==string.Empty || txtSysName.Text == string.Empty)
				MessageBox.Show("Please provide all of the information.","Input Error");
			else
			{
				// Make sure the desc is unique
				OleDbCommand cmd = new OleDbCommand("Select ID from LetterTypeLookup Where Description = ?");
				// The lookup uses the same 20-character cut as the insert, so a 25-character name
				// is checked as its first 20 characters.
				cmd.Parameters.Add(CUtil.NewParam("Desc",OleDbType.VarWChar,txtSysName.Text.Length > 20 ? txtSysName.Text.Remove(20) : txtSysName.Text));
				// Any existing row with this description stops the import before any file or Word
				// work.
				if(!cMyDB.IsEmpty(cmd))
				{
					cmd.Dispose();
					MessageBox.Show("The selected system name already exists, please choose a different name.","Input Error");
					return;
				}
				cmd.Dispose();

				// Get the file location
				file = txtFile.Text;
				System.IO.FileInfo f = new System.IO.FileInfo(txtFile.Text);
				// target is built from the source file name even when no copy is requested, but it
				// is only used when chkCopy is checked.
				if(f.Exists)
				{
					if(CSession.LetterPath.EndsWith("\\"))
						target = CSession.LetterPath + f.Name;
					else
						target = CSession.LetterPath + "\\" + f.Name;
				}
				else
				{
					MessageBox.Show("The selected file does not exist.","Invalid Selection");
					return;
				}
				// Check the destination path
				System.IO.DirectoryInfo d = new System.IO.DirectoryInfo(CSession.LetterPath);
				if(!d.Exists)
				{
					MessageBox.Show("The Letter Path specified in the system configuration is invalid.","Invalid Selection");
					return;
				}
				// If the header doesn't exists, create it now.
				if(CSession.LetterPath.EndsWith("\\"))
					f = new System.IO.FileInfo(CSession.LetterPath + "DebtHeader.rtf");
				else
					f = new System.IO.FileInfo(CSession.LetterPath + "\\DebtHeader.rtf");
				if(!f.Exists)
				{
					// OutputRTF gets an empty dsMailMerge, the header file name and the letter
					// path, and a false return stops the import.
					if(!cMyDB.OutputRTF(new dsMailMerge(),"DebtHeader.rtf",CSession.LetterPath,true,true))
					{
						MessageBox.Show("There is no header file in the letter path specified, and the system's attempt to create one has failed. Please check you have access to the directory.","Path/File Error");
						return;
					}
				}


				// Copy the letter into the directory if requested
				if(chkCopy.Checked)
				{
					f = new System.IO.FileInfo(target.ToString());
					if(f.Exists)
					{
						// A name clash is resolved by adding a counter: with Letter.doc present,
						// the candidates are "Letter 1 .doc", then "Letter 2 .doc", until one does
						// not exist.
						int ext = f.Extension.Length;
						string newFile = f.DirectoryName + "\\" + f.Name.Remove(f.Name.Length-ext,ext);
						int i = 1;
						while(f.Exists)
						{
							f = new System.IO.FileInfo(newFile + " " + i.ToString() + " " + f.Extension);
							i++;
						}
						target = f.FullName;
					}
				}

				// Open the letter template in Word to set up the data links
				object template = System.Reflection.Missing.Value;
				// Close and Quit are passed false because the document has already been saved
				// explicitly.
				object saveChanges = false;
				Word8.Application wdapp = null;
				Word8._Document wddoc = null;
				int nextID=0;
				try
				{
					wdapp = new Word8.ApplicationClass();
					// Word's interop takes its optional COM arguments by reference as objects, so
					// file is an object and Missing.Value fills each argument that is left out.
					wddoc = wdapp.Documents.Open(ref file,ref template,ref template,ref template,ref template
						,ref template,ref template,ref template,ref template,ref template);
					string data;
					if(CSession.LetterPath.EndsWith("\\"))
						data = CSession.LetterPath + "DebtHeader.rtf";
					else
						data = CSession.LetterPath + "\\DebtHeader.rtf";
					// Associate the document with the data
					wddoc.MailMerge.OpenHeaderSource(data,ref template,ref template,ref template,ref template,ref template,ref template,ref template,ref template,ref template);
					// Save the document as appropriate
					if(chkCopy.Checked)
						wddoc.SaveAs(ref target,ref template,ref template,ref template,ref template,ref template
							,ref template,ref template,ref template
							,ref template,ref template);
					else
						wddoc.Save();
					wddoc.Close(ref saveChanges,ref template,ref template);
					wddoc = null;
					// Check is set before Quit, so a failure while quitting still shows the error
					// but does not stop the database insert.
					Check = true;
					wdapp.Quit(ref saveChanges,ref template,ref template);
					wdapp = null;
				}
				catch(Exception ex)
				{
					MessageBox.Show("An error occured during the communication with Microsoft Word. If this problem persists please contact support. [" + ex.Message + "]","Automation Error");
				}
				finally
				{
					// If an earlier step threw, wdapp is still set and Word is asked to quit here;
					// on the normal path wdapp is already null.
					wddoc = null;
					if(wdapp != null)
					{
						wdapp.Quit(ref saveChanges,ref template,ref template);
						wdapp = null;
					}
				}

				if(Check)
				{
					// Update the Letter Lookup Table
					OleDbCommand insCmd = new OleDbCommand();
					// Ensure the name length is OK
					if(txtSysName.Text.Length > 20)
						txtSysName.Text = txtSysName.Text.Remove(20,(txtSysName.Text.Length-20));
					// The text box itself is cut back before binding, e.g. a 26-character name
					// keeps its first 20 characters.
					insCmd.Parameters.Add(CUtil.NewParam("Description",OleDbType.VarWChar,txtSysName.Text));
					// The stored filename is the copied target when copying, otherwise the
					// original path that was chosen.
					if(chkCopy.Checked)
						insCmd.Parameters.Add(CUtil.NewParam("Filename",OleDbType.VarWChar,target));
					else
						insCmd.Parameters.Add(CUtil.NewParam("Filename",OleDbType.VarWChar,file));
					// LastUpdated stores the full timestamp, while Created uses Today, which is
					// the date at midnight.
					insCmd.Parameters.Add(CUtil.NewParam("LastUpdated",OleDbType.Date,System.DateTime.Now));
					insCmd.Parameters.Add(CUtil.NewParam("LastUser",OleDbType.VarWChar,CSession.User.Username));
					insCmd.Parameters.Add(CUtil.NewParam("Created",OleDbType.DBDate,System.DateTime.Today));
					insCmd.Parameters.Add(CUtil.NewParam("CreateUser",OleDbType.VarWChar,CSession.User.Username));
					insCmd.CommandText = "Insert into LetterTypeLookup (Description, FileName, LastUpdated, LastUser, Created, CreateUser) Values (?, ?, ?, ?, ?, ?)";
					try
					{
						// The returned ID is what OpenWordTemplate uses to look the letter up, and
						// an exception clears Check so no prompt follows.
						nextID = cMyDB.ExecuteInsertAndGetID(insCmd);
					}
					catch(System.Exception ex) 
					{
						Check = false;
						MessageBox.Show("An error ocurred adding the letter to the database [" + ex.Message + "]","System Error");
					}
					finally
					{
						insCmd.Dispose();
					}

					if(Check)
					{
						// Open the letter as a template and create the mail merge fields
						if(MessageBox.Show("Would you like to open the letter now and set-up the mail merge fields?","New Letter Created",
							MessageBoxButtons.YesNo)==DialogResult.Yes)
							this.OpenWordTemplate(nextID);

						// Setting DialogResult reports success to the caller even if the user
						// declines to open the letter.
						this.DialogResult=DialogResult.OK;
						this.Visible=false;
					}
				}
			}
		}

		/// <summary>
		/// Reads the filename back from the database by ID and opens it in a Word instance left
		/// running and visible for the user, returning false if the file is missing, Word is
		/// unavailable or automation fails.
		/// </summary>
		private bool OpenWordTemplate(int ID)
		{
			Word8.Application wdapp = null;
			object file;
			// The result is cast straight to string, so the row must exist with a non-null
			// filename.
			file = cMyDB.GetResult("Select Filename from LetterTypeLookup Where ID = " + ID.ToString());
			System.IO.FileInfo f = new System.IO.FileInfo((string)file);
			if(!f.Exists)
			{ 
				MessageBox.Show("The template file associated with this letter does not exist.","Letter Error");
				return false;
			}

			// Open word
			if(this.LoadWord(ref wdapp))
			{
				try
				{
					// Create
					object template = System.Reflection.Missing.Value;
					wdapp.Documents.Open(ref file,ref template,ref template,ref template,ref template
						,ref template,ref template,ref template,ref template,ref template);

					// Make word VISIBLE, and send word to front
					if(!wdapp.Visible)
						wdapp.Visible = true;
					wdapp.Activate() ;
					// Word is maximised and brought forward so the user lands in the letter to add
					// merge fields.
					wdapp.WindowState = Word8.WdWindowState.wdWindowStateMaximize;
				}
				catch(Exception ex)
				{
					MessageBox.Show("An error occured during the communication with Microsoft Word. If this problem persists please contact support. [" + ex.Message + "]","Automation Error");
					return false;
				}
			}
			else
			{
				MessageBox.Show("Microsoft Word based functions are not currently available on this PC. Please Contact Tech Support.","Configuration Error");
				return false;
			}
			// Only the local reference is dropped, so Word stays open for editing.
			wdapp = null;
			return true;
		}

		/// <summary>
		/// First tries to attach to a running Word through the running object table, and otherwise
		/// starts the executable set in CSession.WordAppPath minimised and polls until it
		/// registers.
		/// </summary>
		private bool LoadWord(ref Word8.Application wdapp)
		{
			bool ret;
			try
			{
				// if Word is already open, it should be in the ROT, this should let us connect to it
				wdapp = (Word8.Application)System.Runtime.InteropServices.Marshal.GetActiveObject("Word.Application");
				return true;
			} 
			catch 
			{// if an exception occurs, the application was not already running, so open it
				System.Diagnostics.Debug.WriteLine("Starting Word");
			}

			// Returns true if the caller passed in an instance that is already set.
			if(wdapp != null)
				return true;

			try
			{
				// Check to see if we have word in the system configuration
				string path = CSession.WordAppPath;
				// A null WordAppPath throws to the outer catch, which returns false without a
				// message box.
				if(path!=null)
				{
					System.Diagnostics.ProcessStartInfo start = new System.Diagnostics.ProcessStartInfo(path);
					start.WindowStyle = System.Diagnostics.ProcessWindowStyle.Minimized;
					System.Diagnostics.Process.Start(start);
				}
				else
					throw new ApplicationException("Word is currently not available");

				// Flick back to the system we started with
				this.Activate();

				// Wait up to 10 seconds for Word to start
				int phase =0;
				// Polling waits 500 ms after each failed attempt and gives up on the 20th failure,
				// after 19 sleeps or about 9.5 seconds.
				int Attempt =0;
				while(true)
				{
					try
					{
						phase = 1;
						wdapp = (Word8.Application)System.Runtime.InteropServices.Marshal.GetActiveObject("Word.Application");
						phase = 0;
						ret = true;
						break;
					}
					catch(Exception ex)
					{
						if(phase == 1)
						{
							// If we have no running object, lets wait.
							Attempt++;
							// Each failed attach counts one attempt and reactivates this form so
							// it stays in front while Word starts.
							if(Attempt < 20)
							{
								System.Threading.Thread.Sleep(500);
								this.Activate();
							}
							else
							{
								ret = false;
								break;
							}
						}
						else
						{
							MessageBox.Show("It has not been possible to open Microsoft Word for you. Please try again, or contact support. [" + ex.Message + "]");
							ret = false;
							break;
						}
					}
				}
			}
			catch(System.Exception err)
			{
				if(err.Message == "Word is currently not available")
					ret = false;
				else
					ret = false;
			}

			// A timed-out poll returns false silently, and OpenWordTemplate then shows its
			// configuration message.
			return ret;
		}

	} // End FrmCreateLetter- Debt
}

/*
 * Holds session-wide state in static fields: the configured paths, the logged-in user, the
 * selected case and one permission flag per feature. GetConfig loads paths from config.xml, fills
 * gaps by probing for the database and Word, and then either saves the result or falls back to a
 * settings form. The User getter logs in on first use through LoginNewUser, which then sets the
 * permission flags from the SecurityLevels table. SelectCase stores a case ID and raises
 * CaseSelected so that open forms can react to it.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Xml;

namespace DebtManagerTest
{
	/// <summary>
	/// Session object, used to keep track of current user/settings/state
	/// </summary>
	public class CSession
	{
		#region Private Variables
		/// <summary>
		/// Zero until SelectCase is called; read back through CaseID.
		/// </summary>
		private static int mCaseID=0;
		/// <summary>
		/// The four path fields stay null until GetConfig accepts a value for them, and GetConfig
		/// treats null as "still missing".
		/// </summary>
		private static string mWordPath=null;
		private static string mDBPath=null;
		private static string mLetterPath=null;
		private static string mSavePath=null;
		private static bool mAlwaysSave=false;
		/// <summary>
		/// May already be true from config.xml before login; SetUserSecurityLevels can turn it on
		/// but never back off.
		/// </summary>
		private static bool mDisallowEdits=false;
		private static bool mChangeSaveOptions=false;
		private static bool mAccessSettings=false;
		private static bool mAccessUserEditor=false;
		private static bool mBulkMailMerge=false;
		private static bool mReports=false;
		private static bool mArchiveCases=false;
		private static bool mDeleteCases=false;
		private static bool mAddCases=false;
		private static bool mMaintainCompanies=false;
		/// <summary>
		/// Set only by a successful LoginNewUser and cleared by CleanUp; the User getter starts a
		/// login while it is null.
		/// </summary>
		private static CUser mUser;
		#endregion Private Variables

		#region Public Static Methods
		/// <summary>
		/// Retrieve and store program configuration settings
		/// </summary>
		public static void GetConfig()
		{
			bool doconfig=false;
			System.Xml.XmlTextReader reader=null;
			try
			{
				// The file is looked up in the current working directory, so the result depends on
				// where the process was started.
				System.IO.FileStream fileStream = new System.IO.FileStream(System.Environment.CurrentDirectory + @"\config.xml", System.IO.FileMode.Open, System.IO.FileAccess.Read);
				reader = new System.Xml.XmlTextReader(fileStream);
			}
			catch
			{
				// Any failure to open the file, not only a missing one, leads to
				// self-configuration with every path still null.
				doconfig=true;
				System.Windows.Forms.MessageBox.Show("The configuration file for the system cannot be found, the system will now attempt to configure itself.","First Launch/Configuration Error");
			}
			if(doconfig==false)
			{
				try
				{

					// Any exception while reading ends the loop, and the empty catch below
					// swallows it, so fields set so far are kept and the rest stay null.
					while (reader.Read())
					{
						switch (reader.Name)
						{
							case "db":
								// A configured path is accepted only if it exists; otherwise the
								// field stays null and the fallbacks below get a chance.
								System.IO.FileInfo dbinfo = new System.IO.FileInfo(reader.GetAttribute("path"));
								if(
									dbinfo.Exists
								) mDBPath= reader.GetAttribute("path"); else
									System.Windows.Forms.MessageBox.Show("The database path specified in the configuration file is not available.","Config Error");
								break;
							case "letters":
								System.IO.DirectoryInfo letterinfo = new System.IO.DirectoryInfo(reader.GetAttribute("path"));
								if(
									letterinfo.Exists
								)	mLetterPath= reader.GetAttribute("path"); else
									System.Windows.Forms.MessageBox.Show("The default letter path specified in the configuration file is not valid.","Config Error");
								// Convert.ToBoolean returns false for a missing attribute and
								// throws on text other than true or false, in which case the empty
								// catch keeps the current value.
								try
								{
									mAlwaysSave =System.Convert.ToBoolean(reader.GetAttribute("alwaysSave"));
								}
								catch{}
								try
								{
									mDisallowEdits =System.Convert.ToBoolean(reader.GetAttribute("disallowEdits"));
								}
								catch{}

								break;
							case "save":
								System.IO.DirectoryInfo saveinfo = new System.IO.DirectoryInfo(reader.GetAttribute("path"));
								if(
									saveinfo.Exists
								)	mSavePath= reader.GetAttribute("path"); else
									System.Windows.Forms.MessageBox.Show("The default save path specified in the configuration file is not valid.","Config Error");
								break;
							case "word":
								System.IO.FileInfo wordinfo = new System.IO.FileInfo(reader.GetAttribute("path"));
								if(
									wordinfo.Exists
								) mWordPath= reader.GetAttribute("path"); else
									System.Windows.Forms.MessageBox.Show("The Microsoft Word location specified in the configuration file is not valid.","Config Error");
								break;
						}
					}
				}
				catch
				{
				}
				finally
				{
					// reader is non-null here, because doconfig stays false only when the open
					// succeeded.
					reader.Close();
				}
			}
			// When every path was read and validated there is nothing to fix, so config.xml is
			// left as it is.
			if(
				mWordPath != null &&
				mLetterPath != null &&
				mDBPath != null &&
				mSavePath != null
			)return;

			// Only the database and Word have automatic fallbacks; a missing letter or save path
			// always leads to the configuration form below.
			if(mDBPath==null)
			{
				// Fallback: a database file with this name in the working directory is accepted if
				// it exists.
				System.IO.FileInfo dbinfo = new System.IO.FileInfo(System.Environment.CurrentDirectory + @"\Debt2000NET.mdb");
				if(dbinfo.Exists) mDBPath=dbinfo.FullName;
			}
			if( mWordPath == null)
			{
				// The Processing window reports progress through the Word probe on a 1 to 5 scale.
				Processing p = new Processing();
				p.progress.Minimum=1;
				p.progress.Maximum=5;
				p.Caption = "Trying to find Microsoft Word...";
				p.Show();
				p.Refresh();
				try
				{
					p.progress.Value=2;

					// Instantiate Word 
					object missing = false;
					object missingObj = System.Reflection.Missing.Value;
					// Word is started through COM automation only to read its install folder and
					// is then quit, with false passed as the first Quit argument and Missing for
					// the optional ones.
					Word8.Application app = new Word8.ApplicationClass();

					mWordPath = app.Path;

					app.Quit(ref missing, ref missingObj, ref missingObj);
					app = null;
					p.progress.Value=4;
					// app.Path is a folder, so the executable name is appended: "D:\Office"
					// becomes "D:\Office\winword.exe", and a path already ending in "\" only gets
					// "winword.exe".
					if(!mWordPath.ToLower().EndsWith("winword.exe"))
						if(mWordPath.EndsWith(@"\")==true)
							mWordPath+="winword.exe";
						else
							mWordPath+=@"\winword.exe";

					// The composed path is kept only if that file exists; otherwise Word stays
					// unresolved.
					System.IO.FileInfo ofi = new System.IO.FileInfo(mWordPath);
					if(!ofi.Exists) mWordPath = null;
					p.progress.Value=5;
				}
				catch
				{
					p.Close();
				}
				p.Close();
				p.Dispose();

			}
			// Once the fallbacks have filled every path, the settings are written, so the next
			// launch takes the early return above.
			if(
				mWordPath != null &&
				mLetterPath != null &&
				mDBPath != null &&
				mSavePath != null
			)
				CSession.SaveConfig(CSession.DBPath,
					CSession.LetterPath,
					CSession.SavePath,
					CSession.WordAppPath,
					CSession.AlwaysSave,
					CSession.DisallowEdits
					);
			else
			{
				System.Windows.Forms.MessageBox.Show("The system was unable to obtain all required configuration settings, please provide the remaining settings in the following form.","First Launch/Config Error");
				frmConfig c = new frmConfig();
				// Any result other than OK throws ApplicationException to the caller; on OK the
				// method returns without checking the paths itself.
				if(c.ShowDialog()!=System.Windows.Forms.DialogResult.OK) throw new System.ApplicationException("Could not get system configuration");
			}

		}

		/// <summary>
		/// Save supplied configuration settings
		/// </summary>
		/// <param name="DB">Path to access database</param>
		/// <param name="Letters">Path to work area</param>
		/// <param name="Save">Path to save letters</param>
		/// <param name="Word">Path to the Word executable</param>
		public static void SaveConfig(string DB,string Letters,string Save,string Word,bool alwaysSave, bool disallowEdits)
		{
			System.Xml.XmlTextWriter writer;
			try
			{
				// FileMode.Create replaces any existing config.xml in the working directory.
				System.IO.FileStream fileStream = new System.IO.FileStream(System.Environment.CurrentDirectory + @"\config.xml", System.IO.FileMode.Create, System.IO.FileAccess.Write);
				System.Text.Encoding encoding = System.Text.Encoding.Default;
				writer = new System.Xml.XmlTextWriter(fileStream, encoding);
			}
			catch(System.Exception ex)
			{
				// If the file cannot be opened, the error is shown and nothing is written.
				System.Windows.Forms.MessageBox.Show("Could not save configuration. [" + ex.Message + "]","Config Error");
				return;
			}
			writer.WriteStartDocument();

			// Element and attribute names must match the cases GetConfig reads; the booleans are
			// written by ToString as "True" or "False", which Convert.ToBoolean reads back.
			writer.WriteStartElement("settings");
			writer.WriteStartElement("db");
				writer.WriteAttributeString("path",DB);
			writer.WriteEndElement();
			writer.WriteStartElement("letters");
				writer.WriteAttributeString("path",Letters);
				writer.WriteAttributeString("alwaysSave",alwaysSave.ToString());
				writer.WriteAttributeString("disallowEdits",disallowEdits.ToString());
			writer.WriteEndElement();
			writer.WriteStartElement("save");
				writer.WriteAttributeString("path",Save);
			writer.WriteEndElement();
			writer.WriteStartElement("word");
				writer.WriteAttributeString("path",Word);
			writer.WriteEndElement();
			writer.WriteEndElement();
			writer.WriteEndDocument();
			writer.Close();
		}

		/// <summary>
		/// Select the current case ID for the session
		/// </summary>
		/// <param name="CaseID">A DebtManager Case ID</param>
		/// <remarks>The system uses the session as a mechanism for passing simple data values between forms</remarks>
		public static void SelectCase(int CaseID)
		{
			// The ID is stored before the event fires, so handlers that read CaseID see the new
			// value; the sender is null because the class is static.
			mCaseID=CaseID;
			if(CaseSelected!=null)CaseSelected(null,new CaseEventArgs(CaseID));
		}

		/// <summary>
		/// Allow garbage collection to occur peacefully at exit
		/// </summary>
		public static void CleanUp()
		{
			// Dropping every subscriber releases the references the static event would otherwise
			// keep to handler objects.
			CaseSelected=null;
			mUser=null;
		}
		#endregion

		#region Public Static Properties
		/// <summary>
		/// CaseID property
		/// </summary>
		public static int CaseID
		{
			get{return mCaseID;}
		}

		/// <summary>
		/// User property, creates new user object if none exists
		/// </summary>
		public static CUser User
		{
			get
			{
				// Lazy login: the first read shows the login dialog, and if login is cancelled or
				// every attempt fails the getter throws, so callers of User must expect an
				// exception.
				if(mUser!=null) return mUser;
				LoginNewUser();
				if(mUser!=null) return mUser;
				throw new System.Exception("User not logged on");
			}
		}
		#endregion

		#region Public Static Events
		public static event CaseEventHandler CaseSelected;
		#endregion

		#region Public Static Methods
		/// <summary>
		/// Creates a new user object
		/// </summary>
		public static void LoginNewUser()
		{
			// The id and pwd parameter objects are reused on each attempt, so the previous
			// command's Parameters are cleared before a new command is built, because an
			// OleDbParameter cannot belong to two collections at once.
			OleDbCommand cmUserCheck=null;
			OleDbParameter pwd=new OleDbParameter("pwd",OleDbType.VarChar);
			OleDbParameter id=new OleDbParameter("id",OleDbType.Integer);
			LoginForm lf = new LoginForm();
			int attempts=0;
			do
			{
				// Every dialog shown counts as an attempt, even an OK with no user selected, which
				// is retried silently; after the fourth attempt the loop ends with mUser still
				// null.
				attempts++;
				lf.ShowDialog();
				if(lf.DialogResult==System.Windows.Forms.DialogResult.OK)
				{
					if(lf.cboUser.SelectedIndex>=0)
					{
						if(cmUserCheck!=null)
						{
							cmUserCheck.Parameters.Clear();
							cmUserCheck.Dispose();
						}
						object obj;
						// An empty password box matches only users whose stored password is null;
						// ChangePassword stores an empty new password as null.
						if(lf.txtPassword.Text.Length>0)
						{
							cmUserCheck=new OleDbCommand("Select UserLevel from Users Where ID = ? And Password = ?");
							id.Value=(int)lf.cboUser.SelectedValue;
							cmUserCheck.Parameters.Add(id);
							pwd.Value=lf.txtPassword.Text;
							cmUserCheck.Parameters.Add(pwd);
							obj=cMyDB.GetResult(cmUserCheck);
						}
						else
						{
							cmUserCheck=new OleDbCommand("Select UserLevel from Users Where ID = ? And Password is null");
							id.Value=(int)lf.cboUser.SelectedValue;
							cmUserCheck.Parameters.Add(id);
							obj=cMyDB.GetResult(cmUserCheck);
						}
						// A non-null result counts as a match, and its value becomes the user's
						// level.
						if(obj!=null)
						{
							mUser= new CUser(
								Convert.ToInt32(lf.cboUser.SelectedValue),
								lf.cboUser.Text,
								Convert.ToInt32(obj)
								);
							// mUser must be set before this call, because SetUserSecurityLevels
							// reads User and a null mUser would start another login.
							SetUserSecurityLevels();
							break;
						}
						else if (attempts==4) System.Windows.Forms.MessageBox.Show("Number of login attempts exceeded","Logon Failed");
						else System.Windows.Forms.MessageBox.Show("Password incorrect, try again","Login Error");
					}
				}
				else
				{
					break;
				}
			}
			while(attempts<4);
		}

		#region SetUserSecurityLevels
		private static void SetUserSecurityLevels()
		{
			// Each column of the SecurityLevels row with Config_ID 1 is the minimum user level for
			// one feature: at level 3, Reports set to 2 gives true and DeleteCases set to 5 gives
			// false.
			int ul=User.UserLevel;
			System.Data.DataTable dt = cMyDB.GetDataTable("Select * from SecurityLevels Where Config_ID = 1");
			// With no such row, every flag keeps its previous value, which is false at startup.
			if(dt.Rows.Count>0)
			{
				System.Data.DataRow dr = dt.Rows[0];
				mChangeSaveOptions = (ul >= Convert.ToInt32(dr["SaveLetters"]));
				// DisallowEdits is recalculated only while it is false, so a true value from
				// config.xml cannot be relaxed by a high user level.
				if(mDisallowEdits==false)
					mDisallowEdits = (ul < Convert.ToInt32(dr["OpenLetters"]));
				mAccessSettings = (ul >= Convert.ToInt32(dr["Settings"]));
				mAccessUserEditor = (ul >= Convert.ToInt32(dr["UserEditor"]));
				mBulkMailMerge = (ul >= Convert.ToInt32(dr["BulkMailMerge"]));
				mReports = (ul >= Convert.ToInt32(dr["Reports"]));
				mArchiveCases = (ul >= Convert.ToInt32(dr["ArchiveCases"]));
				mDeleteCases = (ul >= Convert.ToInt32(dr["DeleteCases"]));
				mAddCases = (ul >= Convert.ToInt32(dr["AddCases"]));
				mMaintainCompanies = (ul >= Convert.ToInt32(dr["MaintainCompanies"]));
			}
			dt.Dispose();
		}
		#endregion

		/// <summary>
		/// Gives the user the opportunity to change their password
		/// </summary>
		/// <param name="UserID">A valid employee id in the database</param>
		/// <returns>true if success, false otherwise</returns>
		public static bool ChangePassword(int UserID)
		{
			frmChangePassword cp = new frmChangePassword();
			int tries=0;
			bool success=false;
			// The check matches a stored password equal to the old one or, through the third
			// parameter, a null stored password when the old box is empty. OleDb parameters are
			// positional, so the Add order must follow the order of the ? marks.
			OleDbCommand c = new OleDbCommand("Select ID from Users Where ID = ? and ([Password] = ? or ([Password] is null and ? is null))");

			c.Parameters.Add(CUtil.NewParam("ID",OleDbType.Integer,UserID));
			c.Parameters.Add("Password",OleDbType.VarWChar);
			c.Parameters.Add("Password2",OleDbType.VarWChar);

			OleDbCommand u = new OleDbCommand("Update Users Set [Password] = ? Where ID = ?");

			u.Parameters.Add("Password",OleDbType.VarWChar);
			u.Parameters.Add(CUtil.NewParam("ID",OleDbType.Integer,UserID));

			// tries counts only submissions whose two new passwords match; after four such checks
			// fail, the fifth pass reports the limit and returns false.
			while(success==false)
			{
				if(tries>3)
				{
					//Too many attempts
					System.Windows.Forms.MessageBox.Show("Maximum number of attempts exceeded.");
					break;
				}

				if(cp.ShowDialog()!=System.Windows.Forms.DialogResult.OK)
				{
					//Dialog cancelled.
					break;
				}

				if(cp.txtNew.Text!=cp.txtConfirm.Text)
				{
					//Passwords don't match
					System.Windows.Forms.MessageBox.Show("The new passwords do not match.","Invalid Entry");
				}
				else
				{
					tries++;
					c.Parameters["Password"].Value=cp.txtOld.Text;
					// DBNull makes "? is null" true, so a null stored password matches an empty
					// entry; a non-empty entry passes an empty string, which turns that branch
					// off.
					if(cp.txtOld.Text==string.Empty)
						c.Parameters["Password2"].Value=System.DBNull.Value;
					else
						c.Parameters["Password2"].Value=string.Empty;
					if (cMyDB.IsEmpty(c))
					{
						//Old password wrong
						System.Windows.Forms.MessageBox.Show("The current password specified is not correct","Incorrect Password");
					}
					else
					{ 
						//update password
						if(cp.txtNew.Text==string.Empty)
							u.Parameters["Password"].Value=System.DBNull.Value;
						else
							u.Parameters["Password"].Value=cp.txtNew.Text;
						cMyDB.Execute(u);
						success=true;
					}
				}
			}
			c.Dispose();
			u.Dispose();
			cp.Dispose();

			// True only after the update was executed; cancelling or running out of tries returns
			// false.
			return success;
		}

		#endregion

		#region Properties
	
		/// <summary>
		/// The setters change session state only; nothing is persisted until SaveConfig is called.
		/// </summary>
		public static string WordAppPath
		{
			get{return mWordPath;}
			set{mWordPath=value;}
		}

		public static string DBPath
		{
			get{return mDBPath;}
			set{mDBPath=value;}
		}

		public static string LetterPath
		{
			get{return mLetterPath;}
			set{mLetterPath=value;}
		}

		public static bool AlwaysSave
		{
			get{return mAlwaysSave;}
			set{mAlwaysSave=value;}
		}

		public static bool ChangeSaveOptions
		{
			get{return mChangeSaveOptions;}
			set{mChangeSaveOptions=value;}
		}

		public static bool DisallowEdits
		{
			get{return mDisallowEdits;}
			set{mDisallowEdits=value;}
		}

		public static bool AccessSettings
		{
			get{return mAccessSettings;}
			set{mAccessSettings=value;}
		}

		public static bool AccessUserEditor
		{
			get{return mAccessUserEditor;}
			set{mAccessUserEditor=value;}
		}

		public static bool BulkMailMerge
		{
			get{return mBulkMailMerge;}
			set{mBulkMailMerge=value;}
		}

		public static bool Reports
		{
			get{return mReports;}
			set{mReports=value;}
		}

		public static bool ArchiveCases
		{
			get{return mArchiveCases;}
			set{mArchiveCases=value;}
		}

		public static bool DeleteCases
		{
			get{return mDeleteCases;}
			set{mDeleteCases=value;}
		}

		public static bool AddCases
		{
			get{return mAddCases;}
			set{mAddCases=value;}
		}

		public static string SavePath
		{
			get{return mSavePath;}
			set{mSavePath=value;}
		}

		public static bool MaintainCompanies
		{
			get{return mMaintainCompanies;}
			set{mMaintainCompanies=value;}
		}

		#endregion
	}
}

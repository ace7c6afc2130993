/*
 * Provides static access to diary entries through OLE DB. Two adapters are built lazily and read
 * lists of entries: pending entries for the session user, and entries for the session case. On
 * each property access they reload their parameters from CSession. A third adapter loads, changes
 * and writes back one entry by ID. Its RowUpdated handler resolves optimistic-concurrency
 * conflicts on the LastUpdated column with a conflict dialog. Each action that may change entries
 * raises DiaryUpdated afterwards so listeners can reload, for example through RefreshData.
 */
namespace DebtManagerTest
{
	public class CDiary
	{
		/// <summary>
		/// Each adapter is created on first access through its property and then reused from these
		/// static fields; CleanUp disposes whichever ones exist.
		/// </summary>
		static System.Data.OleDb.OleDbDataAdapter mPendingDiaryAdapter;
		static System.Data.OleDb.OleDbDataAdapter mDiaryAdapter;
		static System.Data.OleDb.OleDbDataAdapter mMainAdapter;

		
		/// <summary>
		/// Selects incomplete entries whose ActionDate is now or earlier and that belong to the
		/// session user or to no user, newest first; the right join to Cases keeps entries without
		/// a case, whose CaseCaption is then null.
		/// </summary>
		public static System.Data.OleDb.OleDbDataAdapter PendingDiaryAdapter
		{
			get
			{
				if (mPendingDiaryAdapter == null)
				{
					mPendingDiaryAdapter = new System.Data.OleDb.OleDbDataAdapter();
					mPendingDiaryAdapter.SelectCommand = new System.Data.OleDb.OleDbCommand();
                    mPendingDiaryAdapter.SelectCommand.CommandText = "Select Diary.*, ActionTypeLookup.Description as ActionTypeCaption, Cases.AccountNumber as CaseCaption, ActionTypeLookup.PictureType as PicType FROM Cases Right JOIN (Diary Left JOIN ActionTypeLookup ON ActionTypeLookup.ID = Diary.ActionType) ON Cases.ID = Diary.CaseID Where (UserID = ? or UserID is null) And ActionDate <= Now And Completed = false Order By ActionDate desc";
					// The query has a single positional placeholder, so this one parameter fills
					// the UserID test.
					mPendingDiaryAdapter.SelectCommand.Parameters.Add(DebtManagerTest.CUtil.NewParam("user", System.Data.OleDb.OleDbType.Integer, DebtManagerTest.CSession.User.UserID));
				}
				else
				{
					// The parameter is refreshed on every access so that the cached adapter always
					// queries for whoever is the session user at the time of the call.
					mPendingDiaryAdapter.SelectCommand.Parameters["user"].Value = DebtManagerTest.CSession.User.UserID;
				}
				
				return mPendingDiaryAdapter;
			}
		}

        /// <summary>
        /// Returns a new typed dataset whose Diary table is filled either with the pending list or
        /// with the current case's list; the caller owns and disposes it.
        /// </summary>
        public static DebtManagerTest.InterfaceComponents.dsDiary GetDiaryContents(bool pendingOnly)
        {
            DebtManagerTest.InterfaceComponents.dsDiary theData = new DebtManagerTest.InterfaceComponents.dsDiary();
            if (pendingOnly)
            {
                DebtManagerTest.cMyDB.FillDS(theData, "Diary", PendingDiaryAdapter);
                return theData;
            }
            else
            {
                DebtManagerTest.cMyDB.FillDS(theData,"Diary",DiaryAdapter);
                return theData;
            }
        }

		/// <summary>
		/// Disposes the adapters created so far; adapters never accessed are still null and are
		/// skipped.
		/// </summary>
		public static void CleanUp()
		{
			if(mDiaryAdapter != null) mDiaryAdapter.Dispose();
			if(mMainAdapter != null) mMainAdapter.Dispose();
			if(mPendingDiaryAdapter != null) mPendingDiaryAdapter.Dispose();
		}

        /// <summary>
        /// Lets other code ask listeners to reload without changing anything; the sender is null,
        /// as in every raise of this event.
        /// </summary>
        public static void RefreshDiaries()
        {
            if (DiaryUpdatedEvent != null) DiaryUpdatedEvent(null, new System.EventArgs());
        }
        
        /// <summary>
        /// Backing delegate for DiaryUpdated; on static accessors MethodImplOptions.Synchronized
        /// locks on the type, so concurrent subscribe and unsubscribe calls do not lose handlers.
        /// </summary>
        static System.EventHandler DiaryUpdatedEvent;
        public static event System.EventHandler DiaryUpdated
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                DiaryUpdatedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                DiaryUpdatedEvent -= value;
            }
        }
		
        /// <summary>
        /// Clears the dataset first so rows the query no longer returns do not stay behind after
        /// the refill, then fills the same Diary table as GetDiaryContents.
        /// </summary>
        public static void RefreshData(DebtManagerTest.InterfaceComponents.dsDiary theData, bool pendingOnly)
        {
            theData.Clear();

            if (pendingOnly)
                DebtManagerTest.cMyDB.FillDS(theData,"Diary",PendingDiaryAdapter);
            else
                DebtManagerTest.cMyDB.FillDS(theData, "Diary", DiaryAdapter);
        }

		/// <summary>
		/// Opens the entry form for a new entry and raises DiaryUpdated once the dialog closes,
		/// whether or not anything was saved.
		/// </summary>
		public static void Diarise()
		{
			DebtManagerTest.frmDiarise f = new DebtManagerTest.frmDiarise();
			f.PrepForInsert();
			f.ShowDialog();
			if(DiaryUpdatedEvent != null) DiaryUpdatedEvent(null,new System.EventArgs());
			f.Dispose();
		}

		/// <summary>
		/// Same as the parameterless overload, but the form is prepared with the given case.
		/// </summary>
		public static void Diarise(int CaseID)
		{
			DebtManagerTest.frmDiarise f	= new DebtManagerTest.frmDiarise();
			f.PrepForInsert(CaseID);
			f.ShowDialog();
			if(DiaryUpdatedEvent != null) DiaryUpdatedEvent(null,new System.EventArgs());
			f.Dispose();
		}

		public static void EditDiary(int DiaryID)
		{
			DebtManagerTest.frmDiarise f	= new DebtManagerTest.frmDiarise();
			// The finally block disposes the form and raises DiaryUpdated even if PrepForEdit or
			// the dialog throws, so listeners still refresh. PrepForEdit closes (disposes) the form
			// when the entry is gone, and then it is not shown.
			try
			{
				f.PrepForEdit(DiaryID);
				if(!f.IsDisposed) f.ShowDialog();
			}
			finally
			{
				f.Dispose();
				if(DiaryUpdatedEvent != null) DiaryUpdatedEvent(null,new System.EventArgs());
			}
		}

		/// <summary>
		/// Opens the completion form for a new entry; the form is disposed before listeners are
		/// told to reload.
		/// </summary>
		public static void NewJournal(int CaseID)
		{
			DebtManagerTest.frmCompleteDiary f = new DebtManagerTest.frmCompleteDiary();
			f.PrepForInsert(CaseID);
			f.ShowDialog();
			f.Dispose();
			if(DiaryUpdatedEvent != null) DiaryUpdatedEvent(null,new System.EventArgs());
		}

		public static void NewJournal()
		{
			DebtManagerTest.frmCompleteDiary f = new DebtManagerTest.frmCompleteDiary();
			f.PrepForInsert();
			f.ShowDialog();
			f.Dispose();
			if(DiaryUpdatedEvent != null) DiaryUpdatedEvent(null,new System.EventArgs());
		}

		/// <summary>
		/// Loads the single row through MainAdapter, marks it deleted and lets Update send the
		/// DELETE with the row's original ID and LastUpdated; the ID must exist, since FindByID
		/// returns null otherwise and the Delete call would throw.
		/// </summary>
		public static void DeleteDiary(int DiaryID)
		{
			DebtManagerTest.InterfaceComponents.dsDiary dsDiary = new DebtManagerTest.InterfaceComponents.dsDiary();
			MainAdapter.SelectCommand.Parameters["ID"].Value=DiaryID;
			MainAdapter.Fill(dsDiary,"Diary");
			dsDiary.Diary.FindByID(DiaryID).Delete();
			MainAdapter.Update(dsDiary,"Diary");
			if(DiaryUpdatedEvent != null) DiaryUpdatedEvent(null,new System.EventArgs());
			dsDiary.Dispose();
		}

		/// <summary>
		/// Opens the completion form on an existing entry; as in EditDiary, the form may already be
		/// disposed by PrepForEdit and is then not shown.
		/// </summary>
		public static void CompleteDiary (int DiaryID)
		{
			DebtManagerTest.frmCompleteDiary f = new DebtManagerTest.frmCompleteDiary();
			try
			{
				f.PrepForEdit(DiaryID);
				if(!f.IsDisposed) f.ShowDialog();	
			}
			finally
			{
				f.Dispose();
				if(DiaryUpdatedEvent != null) DiaryUpdatedEvent(null,new System.EventArgs());
			}
		}

		/// <summary>
		/// Marks an entry completed without a dialog. DateActioned gets today's date only, while
		/// LastUpdated gets the full timestamp, which becomes the new concurrency value that later
		/// updates must match.
		/// </summary>
		public static void CompleteDiaryNow(int DiaryID)
		{
			DebtManagerTest.InterfaceComponents.dsDiary dsDiary = new DebtManagerTest.InterfaceComponents.dsDiary();
			MainAdapter.SelectCommand.Parameters["ID"].Value=DiaryID;
			MainAdapter.Fill(dsDiary,"Diary");
			System.Data.DataRow r = dsDiary.Diary.FindByID(DiaryID);	
			r.BeginEdit();
			r["Completed"] = true;
			r["DateActioned"] = System.DateTime.Today;
			r["LastUpdated"] = System.DateTime.Now;
			r["LastUser"] = DebtManagerTest.CSession.User.Username;
			r.EndEdit();
			MainAdapter.Update(dsDiary,"Diary");
			if(DiaryUpdatedEvent != null) DiaryUpdatedEvent(null,new System.EventArgs());
			dsDiary.Dispose();
		}

		/// <summary>
		/// Reverses CompleteDiaryNow: Completed is cleared and DateActioned is set to database
		/// null; LastUpdated and LastUser are stamped the same way.
		/// </summary>
		public static void ReOpenDiary(int DiaryID)
		{
			DebtManagerTest.InterfaceComponents.dsDiary dsDiary = new DebtManagerTest.InterfaceComponents.dsDiary();
			MainAdapter.SelectCommand.Parameters["ID"].Value=DiaryID;
			MainAdapter.Fill(dsDiary,"Diary");
			System.Data.DataRow r = dsDiary.Diary.FindByID(DiaryID);	
			r.BeginEdit();
			r["Completed"] = false;
			r["DateActioned"] = System.DBNull.Value;
			r["LastUpdated"] = System.DateTime.Now;
			r["LastUser"] = DebtManagerTest.CSession.User.Username;
			r.EndEdit();
			MainAdapter.Update(dsDiary,"Diary");
			if(DiaryUpdatedEvent != null) DiaryUpdatedEvent(null,new System.EventArgs());
			dsDiary.Dispose();
		}

		/// <summary>
		/// Single-row adapter; its select, insert, update and delete commands share one connection
		/// from cMyDB.NewConnection, and the select parameter is set by each caller before Fill.
		/// </summary>
		public static System.Data.OleDb.OleDbDataAdapter MainAdapter
		{
			get
			{
				if(mMainAdapter == null)
				{
					mMainAdapter = new System.Data.OleDb.OleDbDataAdapter();
					mMainAdapter.SelectCommand = new System.Data.OleDb.OleDbCommand("Select Diary.* from Diary Where ID = ?");
					mMainAdapter.SelectCommand.Connection = DebtManagerTest.cMyDB.NewConnection();
					mMainAdapter.SelectCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("id", System.Data.OleDb.OleDbType.Integer, 0));
					mMainAdapter.InsertCommand = new System.Data.OleDb.OleDbCommand ();
					// ID is not among the inserted columns; the twelve parameters below must keep
					// the same order as these placeholders because OLE DB binds them by position.
					mMainAdapter.InsertCommand.CommandText = "INSERT INTO Diary(ActionDate, ActionType, CaseID, Completed, Created, CreateUser, DateActioned, D" +
						"escription, LastUpdated, LastUser, Notes, UserID) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
					mMainAdapter.InsertCommand.Connection =mMainAdapter.SelectCommand.Connection;
					mMainAdapter.InsertCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("ActionDate", System.Data.OleDb.OleDbType.DBDate, 0, "ActionDate"));
					mMainAdapter.InsertCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("ActionType", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ActionType", System.Data.DataRowVersion.Current, null));
					mMainAdapter.InsertCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("CaseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "CaseID", System.Data.DataRowVersion.Current, null));
					mMainAdapter.InsertCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("Completed", System.Data.OleDb.OleDbType.Boolean, 2, "Completed"));
					mMainAdapter.InsertCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.DBDate, 0, "Created"));
					mMainAdapter.InsertCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
					mMainAdapter.InsertCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("DateActioned", System.Data.OleDb.OleDbType.DBDate, 0, "DateActioned"));
					mMainAdapter.InsertCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("Description", System.Data.OleDb.OleDbType.VarWChar, 255, "Description"));
					mMainAdapter.InsertCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
					mMainAdapter.InsertCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
					mMainAdapter.InsertCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("Notes", System.Data.OleDb.OleDbType.VarWChar, 0, "Notes"));
					mMainAdapter.InsertCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("UserID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "UserID", System.Data.DataRowVersion.Current, null));
					mMainAdapter.UpdateCommand = new System.Data.OleDb.OleDbCommand ();
					mMainAdapter.UpdateCommand.Connection =mMainAdapter.SelectCommand.Connection;
					// Optimistic concurrency: the row is changed only if LastUpdated still equals
					// the value first loaded, or both are null. For example, loaded at 10:00,
					// another user saves at 10:05, no row matches, RecordsAffected is 0 and
					// RowUpdated sees a DBConcurrencyException.
					mMainAdapter.UpdateCommand.CommandText = "UPDATE Diary SET ActionDate = ?, ActionType = ?, CaseID = ?, Completed = ?, Created = ?, " +
						"CreateUser = ?, DateActioned = ?, Description = ?, LastUpdated = ?, LastUser = ?" +
						", Notes = ?, UserID = ? WHERE (ID = ?) AND (LastUpdated = ? OR ? IS NULL AND Las" +
						"tUpdated IS NULL)";
					mMainAdapter.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("ActionDate", System.Data.OleDb.OleDbType.DBDate, 0, "ActionDate"));
					mMainAdapter.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("ActionType", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ActionType", System.Data.DataRowVersion.Current, null));
					mMainAdapter.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("CaseID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "CaseID", System.Data.DataRowVersion.Current, null));
					mMainAdapter.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("Completed", System.Data.OleDb.OleDbType.Boolean, 2, "Completed"));
					mMainAdapter.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("Created", System.Data.OleDb.OleDbType.DBDate, 0, "Created"));
					mMainAdapter.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("CreateUser", System.Data.OleDb.OleDbType.VarWChar, 12, "CreateUser"));
					mMainAdapter.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("DateActioned", System.Data.OleDb.OleDbType.DBDate, 0, "DateActioned"));
					mMainAdapter.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("Description", System.Data.OleDb.OleDbType.VarWChar, 255, "Description"));
					mMainAdapter.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUpdated", System.Data.OleDb.OleDbType.Date, 0, "LastUpdated"));
					mMainAdapter.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("LastUser", System.Data.OleDb.OleDbType.VarWChar, 12, "LastUser"));
					mMainAdapter.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("Notes", System.Data.OleDb.OleDbType.VarWChar, 0, "Notes"));
					mMainAdapter.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("UserID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, true, ((System.Byte)(10)), ((System.Byte)(0)), "UserID", System.Data.DataRowVersion.Current, null));
					// The last three parameters take the row's original values: ID for the key,
					// and LastUpdated twice, because the WHERE clause uses two placeholders for
					// the same value.
					mMainAdapter.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
					mMainAdapter.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
					mMainAdapter.UpdateCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_LastUpdated1", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
					mMainAdapter.DeleteCommand  =new System.Data.OleDb.OleDbCommand ();
					mMainAdapter.DeleteCommand.Connection = mMainAdapter.SelectCommand.Connection;
					// Same LastUpdated check as the update, so a row that another user changed
					// since loading is not deleted.
					mMainAdapter.DeleteCommand.CommandText = "DELETE FROM Diary WHERE (ID = ?) And (LastUpdated = ? OR ? IS NULL AND LastUpdated IS " +
						"NULL)";
					mMainAdapter.DeleteCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_ID", System.Data.OleDb.OleDbType.Integer, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(10)), ((System.Byte)(0)), "ID", System.Data.DataRowVersion.Original, null));
					mMainAdapter.DeleteCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_LastUpdated", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
					mMainAdapter.DeleteCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("Original_LastUpdated1", System.Data.OleDb.OleDbType.Date, 0, System.Data.ParameterDirection.Input, false, ((System.Byte)(0)), ((System.Byte)(0)), "LastUpdated", System.Data.DataRowVersion.Original, null));
					// The handler is attached only once, when the adapter is built, so it runs for
					// every Update through MainAdapter, including the nested one it issues itself.
					mMainAdapter.RowUpdated += new System.Data.OleDb.OleDbRowUpdatedEventHandler(Main_RowUpdated);				
				}
				return mMainAdapter;
			}
		}

		/// <summary>
		/// Acts only on concurrency failures and re-reads the database copy of the row into a fresh
		/// dataset; this reuses the shared select parameter, so it overwrites the ID a caller set
		/// earlier.
		/// </summary>
		public static void Main_RowUpdated(object sender, System.Data.OleDb.OleDbRowUpdatedEventArgs e)
		{
			if(e.RecordsAffected == 0 && e.Errors is System.Data.DBConcurrencyException)
			{
				DebtManagerTest.InterfaceComponents.dsDiary ds = new DebtManagerTest.InterfaceComponents.dsDiary();
				// The original version is read because a row marked deleted has no current version
				// to read.
				MainAdapter.SelectCommand.Parameters["id"].Value = e.Row["id", System.Data.DataRowVersion.Original];
				MainAdapter.Fill(ds,"Diary");
				// If the record no longer exists, nothing is done and the concurrency error is
				// left on the row. A delete goes to the shared handler, which reports and skips it.
				if(ds.Diary.Rows.Count > 0 && e.StatementType == System.Data.StatementType.Delete)
					CUtil.RowUpdatedHandler(e, ds, MainAdapter);
				else if(ds.Diary.Rows.Count > 0)
				{
					// Shows the database copy next to the local row; any result other than OK
					// skips the row and leaves the database as it stands.
					DebtManagerTest.RecordConflict c = new DebtManagerTest.RecordConflict();
					c.Compare(ds.Diary.Rows[0],e.Row);
					c.ShowDialog();
					if(c.DialogResult != System.Windows.Forms.DialogResult.OK) e.Status = System.Data.UpdateStatus.SkipCurrentRow;
					c.Dispose();
					if(e.Status != System.Data.UpdateStatus.SkipCurrentRow)
					{
						// Copies every local column onto the fresh row, whose original LastUpdated
						// is the database's present value, so the rewritten update passes the
						// WHERE check unless yet another change came in.
						ds.Diary.Rows[0].BeginEdit();
						System.Diagnostics.Debug.WriteLine(ds.Diary.Rows[0]["LastUpdated", System.Data.DataRowVersion.Original]);
						foreach(System.Data.DataColumn c1 in ds.Diary.Columns)
							ds.Diary.Rows[0][c1.ColumnName] = e.Row[c1.ColumnName];
						ds.Diary.Rows[0].EndEdit();
						System.Diagnostics.Debug.WriteLine(ds.Diary.Rows[0]["LastUpdated", System.Data.DataRowVersion.Original]);
						
						// This nested Update raises RowUpdated again, so a further conflict opens
						// another dialog; Continue then tells the outer Update to carry on with
						// its remaining rows.
						MainAdapter.Update(ds,"Diary");
						e.Status = System.Data.UpdateStatus.Continue;
					}
				}
				ds.Dispose();
			}
		}

			
		/// <summary>
		/// Selects entries of the session case that belong to the session user or to no user, plus
		/// completed ones for any user; CaseCaption is a constant empty string so the result has
		/// the same columns as the pending query.
		/// </summary>
		public static System.Data.OleDb.OleDbDataAdapter DiaryAdapter
		{
			get
			{
				if(mDiaryAdapter == null)
				{
					mDiaryAdapter = new System.Data.OleDb.OleDbDataAdapter();
					mDiaryAdapter.SelectCommand = new System.Data.OleDb.OleDbCommand();	
					mDiaryAdapter.SelectCommand.CommandText = "Select Diary.*, ActionTypeLookup.Description as ActionTypeCaption, '' as CaseCaption, ActionTypeLookup.PictureType as PicType from Diary Left Join ActionTypeLookup On Diary.ActionType = ActionTypeLookup.ID Where (CaseID = ? and (UserID = ? or UserID is null or Completed = true)) order by ActionDate desc";
					mDiaryAdapter.SelectCommand.Parameters.Add(DebtManagerTest.CUtil.NewParam("case",System.Data.OleDb.OleDbType.Integer,DebtManagerTest.CSession.CaseID));
					// Added after the case parameter to match the placeholder order: CaseID first,
					// then UserID.
					mDiaryAdapter.SelectCommand.Parameters.Add(DebtManagerTest.CUtil.NewParam("user",System.Data.OleDb.OleDbType.Integer,DebtManagerTest.CSession.User.UserID));
				}
				else
				{
					// Both values are refreshed on each access so the cached adapter follows the
					// session's current case and user.
					mDiaryAdapter.SelectCommand.Parameters["case"].Value = DebtManagerTest.CSession.CaseID;
					mDiaryAdapter.SelectCommand.Parameters["user"].Value = DebtManagerTest.CSession.User.UserID;
				}
				return mDiaryAdapter;
			}
		}
	}
}

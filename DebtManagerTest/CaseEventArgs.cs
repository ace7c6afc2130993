/*
 * Event data carrying a single case ID, fixed when the event is raised.
 */
using System;

namespace DebtManagerTest {

	public class CaseEventArgs : EventArgs {
		private int mCaseID = 0;
		public CaseEventArgs(int CaseID) {
			mCaseID = CaseID;
		}

		public int CaseID {
			get {
				return mCaseID;
			}
		}
	}
}

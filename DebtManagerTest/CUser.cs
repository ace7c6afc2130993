/*
 * An unchanging record of a user's ID, name and level: the constructor sets all three, and the
 * read-only properties return them unchanged.
 */
namespace DebtManagerTest
{
	public class CUser
	{
		private int mUserID;
		private string mUsername;
		private int mUserLevel;

		public CUser(int UserID,string Username,int UserLevel)
		{
			mUserID = UserID;
			mUsername= Username;
			mUserLevel= UserLevel;
		}

		public int UserID
		{
			get
			{
				return mUserID;
			}
		}

		public string Username
		{
			get
			{
				return mUsername;
			}
		}

		public int UserLevel
		{
			get
			{
				return mUserLevel;
			}
		}
	}
}

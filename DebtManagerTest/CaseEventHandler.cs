namespace DebtManagerTest
{
	/// <summary>
	/// Summary description for CaseEventHandler.
	/// </summary>
	public delegate void CaseEventHandler(object sender, CaseEventArgs e);
}

// Stand-in for CrystalDecisions.CrystalReports.Engine.ReportClass (the Crystal Reports engine): the
// base of the typed report classes.
namespace CrystalDecisions.CrystalReports.Engine
{
	public class ReportClass : ReportDocument
	{
	}
}

// Stand-in for CrystalDecisions.CrystalReports.Engine.Section (the Crystal Reports engine): a band of
// a report's layout.
namespace CrystalDecisions.CrystalReports.Engine
{
	public class Section
	{
		internal Section()
		{
		}
	}
}

// Stand-in for CrystalDecisions.CrystalReports.Engine.ReportDefinition (the Crystal Reports engine):
// the layout of a report.
namespace CrystalDecisions.CrystalReports.Engine
{
	public class ReportDefinition
	{
		readonly Sections sections = new Sections();

		internal ReportDefinition()
		{
		}

		public Sections Sections
		{
			get { return sections; }
		}
	}
}

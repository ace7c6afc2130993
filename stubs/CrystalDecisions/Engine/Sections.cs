// Stand-in for CrystalDecisions.CrystalReports.Engine.Sections (the Crystal Reports engine): a
// report's sections, the five of a report's standard layout (report header, page header, details,
// report footer, page footer).
namespace CrystalDecisions.CrystalReports.Engine
{
	public class Sections
	{
		readonly Section[] sections = { new Section(), new Section(), new Section(), new Section(), new Section() };

		internal Sections()
		{
		}

		/// <summary>Throws IndexOutOfRangeException for a section the report does not have.</summary>
		public Section this[int index]
		{
			get { return sections[index]; }
		}
	}
}

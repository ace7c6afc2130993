// Stand-in for CrystalDecisions.Shared.ExportOptions (Crystal Reports): the code names only the type.
namespace CrystalDecisions.Shared
{
	public class ExportOptions
	{
	}
}

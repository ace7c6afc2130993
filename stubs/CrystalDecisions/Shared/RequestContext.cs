// Stand-in for CrystalDecisions.Shared.RequestContext (Crystal Reports): a request to a report cache;
// the code names only the type.
namespace CrystalDecisions.Shared
{
	public class RequestContext
	{
	}
}

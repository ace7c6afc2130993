// Stand-in for Crownwood.Magic.Common.Direction (Magic control library): the way a menu bar runs.
namespace Crownwood.Magic.Common
{
	public enum Direction
	{
		Horizontal
	}
}

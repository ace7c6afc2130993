// Stand-in for Crownwood.Magic.Common.VisualStyle (Magic control library): the look asked of a control.
namespace Crownwood.Magic.Common
{
	public enum VisualStyle
	{
		IDE,
		Plain
	}
}

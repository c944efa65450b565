// Stand-in for the W3C SAC API: org.w3c.css.sac.SimpleSelector, written from the project's callers.
namespace org.w3c.css.sac
{
	public interface SimpleSelector : Selector
	{
	}
}

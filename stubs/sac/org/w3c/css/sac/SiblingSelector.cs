// Stand-in for the W3C SAC API: org.w3c.css.sac.SiblingSelector, written from the project's callers.
namespace org.w3c.css.sac
{
	/// <summary>A sibling selector (A + B): getSelector is A, getSiblingSelector is B.</summary>
	public interface SiblingSelector : Selector
	{
		Selector getSelector();
		SimpleSelector getSiblingSelector();
	}
}

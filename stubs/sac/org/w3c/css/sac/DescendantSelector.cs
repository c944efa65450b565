// Stand-in for the W3C SAC API: org.w3c.css.sac.DescendantSelector, written from the project's callers.
namespace org.w3c.css.sac
{
	/// <summary>A descendant (A B) or child (A > B) selector.</summary>
	public interface DescendantSelector : Selector
	{
		Selector getAncestorSelector();
		SimpleSelector getSimpleSelector();
	}
}

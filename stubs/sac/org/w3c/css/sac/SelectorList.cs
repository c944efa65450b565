// Stand-in for the W3C SAC API: org.w3c.css.sac.SelectorList, written from the project's callers.
namespace org.w3c.css.sac
{
	public interface SelectorList
	{
		int getLength();

		/// <summary>The selector at index, or null past the end.</summary>
		Selector item(int index);
	}
}

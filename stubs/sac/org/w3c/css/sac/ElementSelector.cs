// Stand-in for the W3C SAC API: org.w3c.css.sac.ElementSelector, written from the project's callers.
namespace org.w3c.css.sac
{
	public interface ElementSelector : SimpleSelector
	{
		/// <summary>The element name; null for any element.</summary>
		string getLocalName();
	}
}

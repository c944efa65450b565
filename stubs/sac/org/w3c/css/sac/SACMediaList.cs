// Stand-in for the W3C SAC API: org.w3c.css.sac.SACMediaList, written from the project's callers.
namespace org.w3c.css.sac
{
	public interface SACMediaList
	{
		int getLength();

		/// <summary>The medium at index, or null past the end.</summary>
		string item(int index);
	}
}

// Stand-in for the W3C SAC API: org.w3c.css.sac.ConditionalSelector, written from the project's callers.
namespace org.w3c.css.sac
{
	/// <summary>A simple selector with a condition on it, such as a.x or p#id.</summary>
	public interface ConditionalSelector : SimpleSelector
	{
		SimpleSelector getSimpleSelector();
		Condition getCondition();
	}
}

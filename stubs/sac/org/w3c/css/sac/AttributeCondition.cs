// Stand-in for the W3C SAC API: org.w3c.css.sac.AttributeCondition, written from the project's callers.
namespace org.w3c.css.sac
{
	public interface AttributeCondition : Condition
	{
		/// <summary>The attribute name; null where the kind names none (id, class, pseudo-class).</summary>
		string getLocalName();

		/// <summary>The value, or null when only the attribute's presence is asked.</summary>
		string getValue();
	}
}

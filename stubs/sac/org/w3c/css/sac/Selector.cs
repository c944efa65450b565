// Stand-in for the W3C SAC API: org.w3c.css.sac.Selector, written from the project's callers.
namespace org.w3c.css.sac
{
	/// <summary>A selector; getSelectorType tells which of the sub-interfaces it is.</summary>
	public interface Selector
	{
		/// <summary>A ConditionalSelector.</summary>
		public const short SAC_CONDITIONAL_SELECTOR = 0;
		/// <summary>Any node (*): an ElementSelector without a name.</summary>
		public const short SAC_ANY_NODE_SELECTOR = 1;
		public const short SAC_ROOT_NODE_SELECTOR = 2;
		public const short SAC_NEGATIVE_SELECTOR = 3;
		/// <summary>An ElementSelector.</summary>
		public const short SAC_ELEMENT_NODE_SELECTOR = 4;
		/// <summary>A DescendantSelector (A B).</summary>
		public const short SAC_DESCENDANT_SELECTOR = 5;
		/// <summary>A DescendantSelector whose ancestor is the parent (A > B).</summary>
		public const short SAC_CHILD_SELECTOR = 6;
		/// <summary>A SiblingSelector (A + B).</summary>
		public const short SAC_DIRECT_ADJACENT_SELECTOR = 7;

		short getSelectorType();
	}
}

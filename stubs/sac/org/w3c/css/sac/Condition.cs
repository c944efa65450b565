// Stand-in for the W3C SAC API: org.w3c.css.sac.Condition, written from the project's callers.
namespace org.w3c.css.sac
{
	/// <summary>A condition on a selector; getConditionType tells which kind.</summary>
	public interface Condition
	{
		/// <summary>[name="value"]: an AttributeCondition.</summary>
		public const short SAC_ATTRIBUTE_CONDITION = 0;
		/// <summary>#value: an AttributeCondition.</summary>
		public const short SAC_ID_CONDITION = 1;
		/// <summary>[name~="value"]: an AttributeCondition.</summary>
		public const short SAC_ONE_OF_ATTRIBUTE_CONDITION = 2;
		/// <summary>[name|="value"]: an AttributeCondition.</summary>
		public const short SAC_BEGIN_HYPHEN_ATTRIBUTE_CONDITION = 3;
		/// <summary>.value: an AttributeCondition.</summary>
		public const short SAC_CLASS_CONDITION = 4;
		/// <summary>:value: an AttributeCondition.</summary>
		public const short SAC_PSEUDO_CLASS_CONDITION = 5;
		public const short SAC_NEGATIVE_CONDITION = 6;

		short getConditionType();
	}
}

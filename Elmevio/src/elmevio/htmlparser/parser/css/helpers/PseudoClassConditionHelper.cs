/*
 * Matches a tag against a pseudo-class condition. Only the value "link", in any case, is
 * recognised; every other value fails.
 */
using System;

using elmevio.convertschema;
using elmevio.htmlparser.parser.css.intf.types;
using elmevio.htmlparser.parser.css.types;

namespace elmevio.htmlparser.parser.css.helpers
{
	public class PseudoClassConditionHelper
	{
		public static bool matchTag(PseudoClassCondition pseudoClassCond, Tag tag, NodeArray fullTree, NodeRoute nodeRoute)
		{
			string condValue = pseudoClassCond.getValue();

			if (string.Equals(condValue, "link", StringComparison.OrdinalIgnoreCase))
			{
				// For "link", the tag must be an A element, compared case-insensitively through
				// SelectorHelper. It must also pass an HREF attribute condition built with a null
				// value.
				string elementName = "A";
				Selector toMatchSelector = Selector.createElementSelector(elementName);
				if (!SelectorHelper.matchTag(toMatchSelector, tag, fullTree, nodeRoute))
				{
					return(false);
				}

				AttributeCondition linkCond = AttributeCondition.create("HREF", null);
				if (!AttributeConditionHelper.matchTag(linkCond, tag))
				{
					return(false);
				}
				
				return(true);
			}
			else
			{
				return(false);
			}
		}
		
		
	}
}

/*
 * Dispatches on selector kind for both matching and specificity. Universal and element selectors
 * are settled here. Conditional, descendant, child and sibling selectors go to their helpers,
 * which call back into this class for their parts. The recursion therefore follows the selector's
 * nesting, and fullTree and nodeRoute are passed along so combinator helpers can locate related
 * tags.
 */
using System;

using elmevio.convertschema;
using elmevio.htmlparser.parser.css.intf.types;
using elmevio.htmlparser.parser.css.types;
using ocean.common;

namespace elmevio.htmlparser.parser.css.helpers
{
	public class SelectorHelper
	{
		public const int styleAttrSelectorSpecificity = 100;

		public static bool matchTag(Selector selector, Tag tag, NodeArray fullTree, NodeRoute nodeRoute)
		{
			bool returnValue;
			
			if (selector.isAnyNodeSelector())
			{
				returnValue = true;
			}
			else if (selector.isElementSelector())
			{
				String elementName = selector.asElementSelector();
				// Tag names are compared ignoring case, so selector "a" matches tag "A".
				if (string.Equals(elementName, tag.getName(), StringComparison.OrdinalIgnoreCase))
				{
					returnValue = true;
				}
				else
				{
					returnValue = false;
				}
			}
			else if (selector.isConditionalSelector())
			{
				returnValue = ConditionalSelectorHelper.matchTag(selector.asConditionalSelector(), tag, fullTree, nodeRoute);
			}
			else if (selector.isDescendantSelector())
			{
				returnValue = DescendantSelectorHelper.matchTag(selector.asDescendantSelector(), tag, fullTree, nodeRoute);
			}
			else if (selector.isChildSelector())
			{	 
				returnValue = ChildSelectorHelper.matchTag(selector.asChildSelector(), tag, fullTree, nodeRoute);
			}
			else if (selector.isSiblingSelector())
			{
				returnValue = SiblingSelectorHelper.matchTag(selector.asSiblingSelector(), tag, fullTree, nodeRoute);
			}
			else
			{
				// A selector of any other kind raises an error through Err.errM rather than
				// returning false.
				throw Err.errM(selector);
			}

			return(returnValue);
		}

		public static int computeSpecificity(Selector selector)
		{
			int returnValue;
			
			if (selector.isAnyNodeSelector())
			{	
				// The universal selector adds nothing and an element name adds one. So "div p"
				// scores 1 + 1 = 2 through DescendantSelectorHelper.
				returnValue = 0;
			}
			else if (selector.isElementSelector())
			{
				returnValue = 1;
			}
			else if (selector.isConditionalSelector())
			{
				ConditionalSelector condSel = selector.asConditionalSelector();
				returnValue = ConditionalSelectorHelper.computeSpecificity(condSel);
			}
			else if (selector.isDescendantSelector())
			{
				DescendantSelector descSel = selector.asDescendantSelector();
				returnValue = DescendantSelectorHelper.computeSpecificity(descSel);
			}
			else if (selector.isChildSelector())
			{	 
				ChildSelector childSel = selector.asChildSelector();
				returnValue = ChildSelectorHelper.computeSpecificity(childSel);
			}
			else if (selector.isSiblingSelector())
			{
				SiblingSelector siblSel = selector.asSiblingSelector();
				returnValue = SiblingSelectorHelper.computeSpecificity(siblSel);
			}
			else
			{
				throw Err.errM(selector);
			}

			return(returnValue);
		}
		
	}
}

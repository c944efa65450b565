/*
 * Decides whether a tag matches a descendant selector. It first tests the tag against the actual
 * selector. It then walks down from the tree root along the tag's route and tests each enclosing
 * tag against the ancestor selector. Specificity is the sum of both parts.
 */
using elmevio.convertschema;
using elmevio.htmlparser.parser.css.intf.types;
using elmevio.htmlparser.parser.css.types;
using ocean.common;

namespace elmevio.htmlparser.parser.css.helpers
{
	public class DescendantSelectorHelper
	{
		public static bool matchTag(DescendantSelector descSel, Tag tag, NodeArray fullTree, NodeRoute nodeRoute)
		{
			Selector actualSelector = descSel.getActualSelector();
			bool returnValue;
			
			if (!SelectorHelper.matchTag(actualSelector, tag, fullTree, nodeRoute))
			{
				returnValue = false;
			}
			else
			{
				Selector ancestorSelector = descSel.getAncestorSelector();
				NodeArray curTree = fullTree;
				NodeRoute curNodeRoute = new NodeRoute();
				// Visits every route step but the last, so route [2,0,3] checks the tags at [2]
				// and [2,0]. A one-step route has no ancestors and yields false.
				for (int curRoutePos = 0; curRoutePos < nodeRoute.size() - 1; curRoutePos++)
				{
					int nodePos = nodeRoute.get(curRoutePos);
					curNodeRoute = curNodeRoute.add(nodePos);
					Node node = curTree.get(nodePos);
					// A route that passes through a remark or text node ends the search with no
					// match.
					if (node.isRemark())
					{
						return(false);
					}
					else if (node.isText())
					{
						return(false);
					}
					else if (node.isTag())
					{
						Tag curTag = node.asTag();
						curTree = curTag.getChildren();
						if (SelectorHelper.matchTag(ancestorSelector, curTag, fullTree, curNodeRoute))
						{
							return(true);
						}
					}
					else
					{
						throw Err.errM(node);
					}
				}
				
				returnValue = false;
			}
			return returnValue;
		}

		public static int computeSpecificity(DescendantSelector descSel)
		{
			Selector ancestorSelector = descSel.getAncestorSelector();
			Selector actualSelector = descSel.getActualSelector();
			int returnValue = SelectorHelper.computeSpecificity(ancestorSelector) + SelectorHelper.computeSpecificity(actualSelector);
			return returnValue;
		}
	}
}

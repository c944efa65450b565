/*
 * Matches a sibling selector. The tag must match the actual selector, and the nearest earlier tag
 * among its siblings, skipping text and remarks, must match the adjacent selector. Specificity
 * sums both parts.
 */
using elmevio.convertschema;
using elmevio.htmlparser.parser.css.intf.types;
using elmevio.htmlparser.parser.css.types;

namespace elmevio.htmlparser.parser.css.helpers
{
	public class SiblingSelectorHelper
	{
		public static bool matchTag(SiblingSelector siblSel, Tag tag, NodeArray fullTree, NodeRoute nodeRoute)
		{
			Selector actualSelector = siblSel.getActualSelector();

			if (!SelectorHelper.matchTag(actualSelector, tag, fullTree, nodeRoute))
			{
				return(false);
			}

			TagWithRoute adjTagWithRoute = NodeArrayHelper.tryFindingAdjacentTag(fullTree, nodeRoute);
			if (adjTagWithRoute == null)
			{
				return(false);
			}

			Tag adjTag = adjTagWithRoute.getTag();
			NodeRoute adjNodeRoute = adjTagWithRoute.getRoute();

			Selector adjacentSelector = siblSel.getAdjacentSelector();
			// The sibling is matched at its own route, so any combinator inside the adjacent
			// selector is judged from the sibling's position, not the original tag's.
			if (SelectorHelper.matchTag(adjacentSelector, adjTag, fullTree, adjNodeRoute))
			{
				return(true);
			}
			else
			{
				return(false);
			}
		}

		public static int computeSpecificity(SiblingSelector siblSel)
		{
			Selector adjColSel = siblSel.getAdjacentSelector();
			Selector actualSel = siblSel.getActualSelector();
			int returnValue = SelectorHelper.computeSpecificity(adjColSel) + SelectorHelper.computeSpecificity(actualSel);
			return(returnValue);
		}
	}
}

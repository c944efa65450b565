/*
 * Matches a CSS child selector, a parent part and a child part, against a tag, and gives it a
 * specificity equal to the sum of the two parts.
 */
using elmevio.convertschema;
using elmevio.htmlparser.parser.css.helpers;
using elmevio.htmlparser.parser.css.intf;
using elmevio.htmlparser.parser.css.intf.types;
using elmevio.htmlparser.parser.css.types;
using ocean.common;
namespace elmevio.htmlparser.parser.css.helpers
{
    public class ChildSelectorHelper
    {
        public static bool matchTag(ChildSelector childSel, Tag tag, NodeArray fullTree, NodeRoute nodeRoute)
        {
            Selector actualSelector = childSel.getActualSelector();
            // The tag itself is tested first, and the parent is looked up in fullTree only if that
            // test passes.
            if (!SelectorHelper.matchTag(actualSelector, tag, fullTree, nodeRoute))
            {
                return false;
            }
            // The parent is found through the route, so it is tested at its original place in the
            // tree with its own route, which further selectors can use to look higher up.
            TagWithRoute twr = NodeArrayHelper.tryFindingParentTag(fullTree, nodeRoute);
            if (twr == null)
            {
                // top-level
                return false;
            }
            Tag parentTag = twr.getTag();
            NodeRoute parentNodeRoute = twr.getRoute();
            Selector parentSelector = childSel.getParentSelector();
            if (SelectorHelper.matchTag(parentSelector, parentTag, fullTree, parentNodeRoute))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public static int computeSpecificity(ChildSelector childSel)
        {
            Selector parentSelector = childSel.getParentSelector();
            Selector actualSelector = childSel.getActualSelector();
            // Parts with specificities 1 and 10, for example, give 11.
            int ret = SelectorHelper.computeSpecificity(parentSelector) + SelectorHelper.computeSpecificity(actualSelector);
            return ret;
        }
    }
}

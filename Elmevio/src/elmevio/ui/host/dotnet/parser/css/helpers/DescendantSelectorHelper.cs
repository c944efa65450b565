/*
 * Converts a SAC DescendantSelector into the parser's DescendantSelector. It pairs the converted
 * ancestor selector (parent) with the converted simple selector (child), both through
 * SelectorHelper. For "div p", the parent is div and the child is p. A null or unconvertible
 * selector on either side makes the whole result null.
 */
using elmevio.ui.host.dotnet.parser.css.helpers;
using org.w3c.css.sac;

namespace elmevio.ui.host.dotnet.parser.css.helpers {
    public class DescendantSelectorHelper {

        public static elmevio.htmlparser.parser.css.intf.types.DescendantSelector
                tryCreatingFromW3C(DescendantSelector w3cDescSel) {
            Selector childSel = w3cDescSel.getSimpleSelector();
            if (childSel == null) {
                return null;
            }
            elmevio.htmlparser.parser.css.intf.types.Selector childSelRetr = 
                    SelectorHelper.tryCreatingFromW3C(childSel);
            if (childSelRetr == null) {
                return null;
            }
            
            Selector ancestorSel = w3cDescSel.getAncestorSelector();
            if (ancestorSel == null) {
                return null;
            }
            elmevio.htmlparser.parser.css.intf.types.Selector parentSelRetr =
                SelectorHelper.tryCreatingFromW3C(ancestorSel);
            if (parentSelRetr == null) {
                return null;
            }
            
            // Arguments go parent first and child second, the reverse of the order they were
            // converted in.
            elmevio.htmlparser.parser.css.intf.types.DescendantSelector retr =
                    elmevio.htmlparser.parser.css.intf.types.DescendantSelector.create(
                            parentSelRetr, childSelRetr);
            return retr;
        }
    }
}

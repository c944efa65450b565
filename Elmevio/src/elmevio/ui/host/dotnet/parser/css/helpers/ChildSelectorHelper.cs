/*
 * Converts a SAC DescendantSelector into the parser's ChildSelector. The simple selector becomes
 * the child and the ancestor selector the parent, each converted through SelectorHelper. For "ul >
 * li", the parent is ul and the child is li. Any missing or unconvertible side makes the result
 * null.
 */
using elmevio.ui.host.dotnet.parser.css.helpers;
using org.w3c.css.sac;

namespace elmevio.ui.host.dotnet.parser.css.helpers {
    public class ChildSelectorHelper {

        public static elmevio.htmlparser.parser.css.intf.types.ChildSelector
                tryCreatingFromW3C(DescendantSelector w3cChildSel) {
            Selector childSel = w3cChildSel.getSimpleSelector();
            if (childSel == null) {
                return null;
            }
            elmevio.htmlparser.parser.css.intf.types.Selector childSelRetr = 
                    SelectorHelper.tryCreatingFromW3C(childSel);
            if (childSelRetr == null) {
                return null;
            }
            
            // The child side is converted first, so a failure there returns null without touching
            // the ancestor.
            Selector ancestorSel = w3cChildSel.getAncestorSelector();
            if (ancestorSel == null) {
                return null;
            }
            elmevio.htmlparser.parser.css.intf.types.Selector parentSelRetr =
                SelectorHelper.tryCreatingFromW3C(ancestorSel);
            if (parentSelRetr == null) {
                return null;
            }
            
            elmevio.htmlparser.parser.css.intf.types.ChildSelector retr =
                    elmevio.htmlparser.parser.css.intf.types.ChildSelector.create(
                            parentSelRetr, childSelRetr);
            return retr;
        }
    }
}

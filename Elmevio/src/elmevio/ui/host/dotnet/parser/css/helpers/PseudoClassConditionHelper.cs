/*
 * Converts a SAC pseudo-class condition into the parser's PseudoClassCondition, built from the
 * condition's value alone. A null value yields null instead of a condition, and the local name is
 * not read.
 */
using org.w3c.css.sac;
using System;

namespace elmevio.ui.host.dotnet.parser.css.helpers {

    public class PseudoClassConditionHelper {

        public static elmevio.htmlparser.parser.css.intf.types.PseudoClassCondition
                tryCreatingFromW3C(AttributeCondition w3cAttrCond) {
            String value = w3cAttrCond.getValue();
            if (value == null) {
                return null;
            }
            
            elmevio.htmlparser.parser.css.intf.types.PseudoClassCondition retr = 
                    elmevio.htmlparser.parser.css.intf.types.PseudoClassCondition.create(value);
            return retr;
        }

    }
}

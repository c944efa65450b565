/*
 * Converts a SAC attribute condition into the parser's AttributeCondition of name and value. An ID
 * condition always gets the name "ID". Any other type uses the condition's local name and yields
 * null when there is none. The value is passed on unchecked, null included.
 */
using org.w3c.css.sac;
using System;

namespace elmevio.ui.host.dotnet.parser.css.helpers {

    public class AttributeConditionHelper {
        
        public static elmevio.htmlparser.parser.css.intf.types.AttributeCondition tryCreatingFromW3C(
                org.w3c.css.sac.AttributeCondition w3cAttrCond) {
            short conditionType = w3cAttrCond.getConditionType();
            String localName;
            switch (conditionType) {
                case Condition.SAC_ID_CONDITION:
                    localName = "ID";
                    break;
                default:
                    localName = w3cAttrCond.getLocalName();
                    if (localName == null) {
                        return null;
                    }
                    break;
            }
            String value = w3cAttrCond.getValue();
            return elmevio.htmlparser.parser.css.intf.types.AttributeCondition.create(localName, value);
        }
    }
}

/*
 * Converts a SAC "|=" attribute condition, such as "[lang|=en]", into the parser's
 * PipeAttrCondition of attribute name and value. Both the local name and the value are required;
 * if either is null, the result is null.
 */
using elmevio.ui.host.dotnet.parser.css.helpers;
using org.w3c.css.sac;
using System;

namespace elmevio.ui.host.dotnet.parser.css.helpers {

public class PipeAttrConditionHelper {

    public static elmevio.htmlparser.parser.css.intf.types.PipeAttrCondition
            tryCreatingFromW3C(AttributeCondition w3cPipeAttrCond) {
        String attr = w3cPipeAttrCond.getLocalName();
        if (attr == null) {
            return null;
        }
        
        String value = w3cPipeAttrCond.getValue();
        if (value == null) {
            return null;
        }
        
        elmevio.htmlparser.parser.css.intf.types.PipeAttrCondition retr =
                elmevio.htmlparser.parser.css.intf.types.PipeAttrCondition.create(attr, value);
        return retr;
    }
}
}

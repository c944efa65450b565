/*
 * Converts a SAC ConditionalSelector, which is a simple selector plus one condition, into the
 * parser's ConditionalSelector. The simple selector is converted through SelectorHelper. The
 * condition type then chooses which helper converts the condition and which Condition factory
 * wraps it. Null comes back whenever the condition or selector is missing, a helper fails, or the
 * condition type has no case below.
 */
using elmevio.ui.host.dotnet.parser.css.helpers;
using org.w3c.css.sac;

namespace elmevio.ui.host.dotnet.parser.css.helpers {

public class ConditionalSelectorHelper {

    public static elmevio.htmlparser.parser.css.intf.types.ConditionalSelector
            tryCreatingFromW3C(org.w3c.css.sac.ConditionalSelector w3cCondSel) {
        Condition cond = w3cCondSel.getCondition();
        SimpleSelector simpleSelector = w3cCondSel.getSimpleSelector();
        if (cond == null) {
            return null;
        }
        if (simpleSelector == null) {
            return null;
        }
        
        // The selector is converted before the condition is examined, so an unconvertible selector
        // returns null for every condition type.
        elmevio.htmlparser.parser.css.intf.types.Selector simpleSelRetr =
                SelectorHelper.tryCreatingFromW3C(simpleSelector);
        if (simpleSelRetr == null) {
            return null;
        }
            
        short conditionType = cond.getConditionType();
        switch (conditionType) {
            // ID and plain attribute conditions both go through AttributeConditionHelper, which
            // stores an ID condition under the name "ID".
            case Condition.SAC_ID_CONDITION:
            case Condition.SAC_ATTRIBUTE_CONDITION:
            { AttributeCondition attrCond = (AttributeCondition) cond;
                elmevio.htmlparser.parser.css.intf.types.AttributeCondition
                        attrCondRetr = AttributeConditionHelper.tryCreatingFromW3C(attrCond);
                if (attrCondRetr == null) {
                    return null;
                }
                elmevio.htmlparser.parser.css.intf.types.Condition condRetr =
                        elmevio.htmlparser.parser.css.intf.types.Condition
                        .createAttributeCondition(attrCondRetr);
                return elmevio.htmlparser.parser.css.intf.types.ConditionalSelector.create(condRetr,
                        simpleSelRetr); }
            // The "~=" one-of form and a ".name" class condition share the space-separated
            // handling; SAC reports both as AttributeCondition.
            case Condition.SAC_ONE_OF_ATTRIBUTE_CONDITION:
            case Condition.SAC_CLASS_CONDITION:
            { AttributeCondition attrCond = (AttributeCondition) cond;
                elmevio.htmlparser.parser.css.intf.types.SpaceAttrCondition
                        spaceAttrCondRetr =
                            SpaceAttrConditionHelper.tryCreatingFromW3C(attrCond);
                if (spaceAttrCondRetr == null) {
                    return null;
                }
                elmevio.htmlparser.parser.css.intf.types.Condition condRetr =
                        elmevio.htmlparser.parser.css.intf.types.Condition
                        .createSpaceAttrCondition(spaceAttrCondRetr);
                return elmevio.htmlparser.parser.css.intf.types.ConditionalSelector.create(condRetr,
                        simpleSelRetr); }
            // The "|=" form, as in "[lang|=en]", goes to PipeAttrConditionHelper.
            case Condition.SAC_BEGIN_HYPHEN_ATTRIBUTE_CONDITION:
            { AttributeCondition attrCond = (AttributeCondition) cond;
                elmevio.htmlparser.parser.css.intf.types.PipeAttrCondition pipeAttrCondRetr =
                        PipeAttrConditionHelper.tryCreatingFromW3C(attrCond);
                if (pipeAttrCondRetr == null) {
                    return null;
                }
            elmevio.htmlparser.parser.css.intf.types.Condition condRetr =
                        elmevio.htmlparser.parser.css.intf.types.Condition
                        .createPipeAttrCondition(pipeAttrCondRetr);
                return elmevio.htmlparser.parser.css.intf.types.ConditionalSelector.create(condRetr,
                        simpleSelRetr); }
            // Pseudo-classes such as ":hover" keep only the condition's value.
            case Condition.SAC_PSEUDO_CLASS_CONDITION:
            { AttributeCondition attrCond = (AttributeCondition) cond;
                elmevio.htmlparser.parser.css.intf.types.PseudoClassCondition pseudoClassCond =
                    PseudoClassConditionHelper.tryCreatingFromW3C(attrCond);
                if (pseudoClassCond == null) {
                    return null;
                }
                elmevio.htmlparser.parser.css.intf.types.Condition condRetr =
                        elmevio.htmlparser.parser.css.intf.types.Condition
                        .createPseudoClassCondition(pseudoClassCond);
                return elmevio.htmlparser.parser.css.intf.types.ConditionalSelector.create(condRetr,
                        simpleSelRetr); }
            // createNegativeCondition takes no argument, so only the fact of negation and the
            // simple selector are passed on.
            case Condition.SAC_NEGATIVE_CONDITION:
            { elmevio.htmlparser.parser.css.intf.types.Condition condRetr =
                    elmevio.htmlparser.parser.css.intf.types.Condition.createNegativeCondition();
                return elmevio.htmlparser.parser.css.intf.types.ConditionalSelector.create(condRetr,
                        simpleSelRetr); }
        }
        
        // Reached for any other condition type, for example AND, OR, lang or positional
        // conditions.
        return null;
    }
}

}

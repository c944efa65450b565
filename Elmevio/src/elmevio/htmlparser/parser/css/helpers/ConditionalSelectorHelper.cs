/*
 * Matches a selector that carries one condition, such as an attribute test or a pseudo-class, and
 * computes its specificity. Matching picks the helper for the condition's kind and requires both
 * that condition and the underlying selector to match, while the negative kind is handled on its
 * own. Specificity adds a fixed weight for the condition to the specificity of the underlying
 * selector. An unknown condition kind throws Err.errM in both methods.
 */
using System;
using elmevio.convertschema;
using elmevio.htmlparser.parser.css.helpers;
using elmevio.htmlparser.parser.css.intf;
using elmevio.htmlparser.parser.css.intf.types;
using elmevio.htmlparser.parser.css.types;
using ocean.common;
namespace elmevio.htmlparser.parser.css.helpers
{
    public class ConditionalSelectorHelper
    {
        public static bool matchTag(ConditionalSelector condSel, Tag tag, NodeArray fullTree, NodeRoute nodeRoute)
        {
            // flag is always true, so the comparisons below simply test that a value is true.
            bool flag = true;
            Condition condition = condSel.getCondition();
            Selector selector = condSel.getActualSelector();
            if (condition.isAttributeCondition())
            {
                bool matchAttrCond = AttributeConditionHelper.matchTag(condition.asAttributeCondition(), tag);
                bool matchSel = SelectorHelper.matchTag(selector, tag, fullTree, nodeRoute);
                // Both tests always run, since they are computed before the comparison, and both
                // must be true.
                if (matchAttrCond == flag && matchSel == flag)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (condition.isSpaceAttrCondition())
            {
                bool matchAttrCond = SpaceAttrConditionHelper.matchTag(condition.asSpaceAttrCondition(), tag);
                bool matchSel = SelectorHelper.matchTag(selector, tag, fullTree, nodeRoute);
                if (matchAttrCond == flag && matchSel == flag)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (condition.isPipeAttrCondition())
            {
                bool matchAttrCond = PipeAttrConditionHelper.matchTag(condition.asPipeAttrCondition(), tag);
                bool matchSel = SelectorHelper.matchTag(selector, tag, fullTree, nodeRoute);
                if (matchAttrCond == flag && matchSel == flag)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (condition.isPseudoClassCondition())
            {
                // Unlike the attribute kinds, the pseudo-class test is also given fullTree and the
                // route.
                bool matchAttrCond = PseudoClassConditionHelper.matchTag(condition.asPseudoClassCondition(), tag, fullTree, nodeRoute);
                bool matchSel = SelectorHelper.matchTag(selector, tag, fullTree, nodeRoute);
                if (matchAttrCond == flag && matchSel == flag)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else if (condition.isNegativeCondition())
            {
                // XOR with true inverts the match, so this returns true exactly when the
                // underlying selector does not match; the condition object itself is not read on
                // this path.
                bool matchSel = SelectorHelper.matchTag(selector, tag, fullTree, nodeRoute);
                return matchSel ^ flag;
            }
            else
            {
                throw Err.errM(condition);
            }
        }
        public static int computeSpecificity(ConditionalSelector condSel)
        {
            Selector selector = condSel.getActualSelector();
            int x = SelectorHelper.computeSpecificity(selector);
            Condition condition = condSel.getCondition();
            // Every condition kind weighs 10, except an attribute condition whose name is exactly
            // ID, which weighs 100.
            int y = 10;
            if (condition.isAttributeCondition())
            {
                AttributeCondition attrCond = condition.asAttributeCondition();
                // This comparison is case-sensitive, unlike the attribute matching above, so a
                // condition named id keeps the weight of 10.
                if (attrCond.getName().Equals("ID"))
                {
                    y = 100;
                }
            }
            else if (condition.isSpaceAttrCondition())
            {
            }
            else if (condition.isPipeAttrCondition())
            {
            }
            else if (condition.isPseudoClassCondition())
            {
            }
            else if (condition.isNegativeCondition())
            {
            }
            else
            {
                throw Err.errM(condition);
            }
            // On a selector with specificity 1, an ID condition gives 101 and any other condition
            // gives 11.
            int ret = (y + x);
            return ret;
        }
    }
}

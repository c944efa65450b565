/*
 * Tests whether a tag has the attribute named by an attribute selector condition, optionally with
 * a given value, ignoring case in both the name and the value.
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
    public class AttributeConditionHelper
    {
        public static bool matchTag(AttributeCondition attrCond, Tag tag)
        {
            string searchName = attrCond.getName();
            string searchValueOrNull = attrCond.tryGetValue();
            // When a value is given, the name and the value must match on the same attribute:
            // title=Main matches TITLE="main" but not title="Main page".
            if (searchValueOrNull != null)
            {
                for (int i = 0; i < tag.getAttrs().size(); i++)
                {
                    if (tag.getAttrs().get(i).getName().Equals(searchName, StringComparison.OrdinalIgnoreCase) && tag.getAttrs().get(i).getValue().Equals(searchValueOrNull, StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }
                return false;
            }
            else
            {
                // Without a value only the name has to be present, and a tag with no attributes
                // never matches.
                for (int i = 0; i < tag.getAttrs().size(); i++)
                {
                    if (tag.getAttrs().get(i).getName().Equals(searchName, StringComparison.OrdinalIgnoreCase))
                    {
                        return true;
                    }
                }
                return false;
            }
        }
    }
}

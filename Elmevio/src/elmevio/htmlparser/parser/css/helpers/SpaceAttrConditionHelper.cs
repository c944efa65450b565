/*
 * Matches a tag against a space attribute condition. An attribute with the condition's name,
 * ignoring case, must list the condition's value as one of its space-separated words.
 */
using StringArray = elmevio.odl.intf.types.datatypes.StringArray;
using System;

using elmevio.convertschema;
using elmevio.htmlparser.parser.css.intf.types;
using elmevio.htmlparser.parser.css.utils;
using elmevio.htmlparser.parser.css.types;

namespace elmevio.htmlparser.parser.css.helpers
{
	public class SpaceAttrConditionHelper
	{
		
		public static bool matchTag(SpaceAttrCondition spaceAttrCond, Tag tag)
		{
			string condName = spaceAttrCond.getName();
			string condValue = spaceAttrCond.getValue();

			for (int attrPos = 0; attrPos < tag.getAttrs().size(); attrPos++)
			{
				if (string.Equals(tag.getAttrs().get(attrPos).getName(), condName, StringComparison.OrdinalIgnoreCase))
				{
					String attrValue = tag.getAttrs().get(attrPos).getValue();
					// For class="btn primary" and value "Primary", the parts are "btn" and
					// "primary", and the second matches ignoring case.
					StringArray valueSplits = StringUtils.split(attrValue, ' ');
					for (int curValueSplitPos = 0; curValueSplitPos < valueSplits.size(); curValueSplitPos++)
					{
						if (string.Equals(valueSplits.get(curValueSplitPos), condValue, StringComparison.OrdinalIgnoreCase))
						{
							return(true);
						}
					}
				}
			}
			
			return(false);
		}
	}
}

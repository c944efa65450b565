/*
 * Matches a tag against a pipe attribute condition. Some attribute whose name equals the
 * condition's name, ignoring case, must contain the condition's value as one of its '|'-separated
 * parts.
 */
using StringArray = elmevio.odl.intf.types.datatypes.StringArray;
using System;

using elmevio.convertschema;
using elmevio.htmlparser.parser.css.intf.types;
using elmevio.htmlparser.parser.css.utils;
using elmevio.htmlparser.parser.css.types;

namespace elmevio.htmlparser.parser.css.helpers
{
	public class PipeAttrConditionHelper
	{
		public static bool matchTag(PipeAttrCondition pipeAttrCond, Tag tag)
		{
			string condName = pipeAttrCond.getName();
			string condValue = pipeAttrCond.getValue();

			// Every attribute sharing the name is tried. For lang="en|fr" and value "FR", the
			// second part matches ignoring case.
			for (int attrPos = 0; attrPos < tag.getAttrs().size(); attrPos++)
			{
				if (string.Equals(tag.getAttrs().get(attrPos).getName(), condName, StringComparison.OrdinalIgnoreCase))
				{
					String attrValue = tag.getAttrs().get(attrPos).getValue();
					StringArray valueSplits = StringUtils.split(attrValue, '|');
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

/*
 * Converts a SAC attribute condition into a name/value condition. Class conditions use the fixed
 * name "CLASS", and other conditions use their local name. A missing name or value gives null.
 */
using org.w3c.css.sac;
using elmevio.htmlparser.parser.css.intf.types;

namespace elmevio.ui.host.dotnet.parser.css.helpers
{
	public class SpaceAttrConditionHelper
	{

		public static SpaceAttrCondition tryCreatingFromW3C(org.w3c.css.sac.AttributeCondition w3cSpaceAttrCond)
		{
			short condType = ((org.w3c.css.sac.Condition) w3cSpaceAttrCond).getConditionType();
			string attrName;

			switch( condType )
			{
				case org.w3c.css.sac.Condition.SAC_CLASS_CONDITION:
					attrName = "CLASS";
					break;
				default:
					attrName = w3cSpaceAttrCond.getLocalName();
					if( attrName == null )
					{
						return null;
					}
					break;
			}

			string attrValue = w3cSpaceAttrCond.getValue();
			if( attrValue == null )
			{
				return null;
			}

			return SpaceAttrCondition.create( attrName, attrValue );
		}
	}
}

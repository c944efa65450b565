/*
 * Renders the current value of one entity parameter in a document as text, in the comma-separated,
 * backslash-escaped form that ODDLParamHelper parses back. getArgValue finds the parameter's arg
 * in the document's query args and decodes it using the entity's arg types. toCommaSeparatedString
 * escapes each value and joins them.
 */
namespace elmevio.ui.appLogic.helpers
{
	using System;
	
	
	using System.Text;
	
	
	using System.Xml.Schema;
	
	using System.Xml.Serialization;
	
	public  class ODDLToolbarHelper
	{
		
		/// <summary>
		/// No document, no matching arg or no value gives an empty string. For example, values
		/// "x,y" and "z" give "x\,y, z"; the parser's trim removes the space after the comma again.
		/// </summary>
		public static System.String toCommaSeparatedString(elmevio.logic.intf.appliers.DocumentOption docOpt, System.String paramName, System.String entityName)
		{
			elmevio.odl.intf.types.query.RSQueryArgValue arg = getArgValue(docOpt, paramName, entityName);
			StringBuilder csv = new StringBuilder("");
			if (arg.isNone())
			{
			}
			else
			{
				if (arg.isValue())
				{
					elmevio.odl.intf.types.datatypes.DataValueArray value = arg.asValue();
					{
						int i = 0;
						int size = value.size();
						for (; i < size; i++)
						{
							System.String str = value.get(i);
							csv.Append(elmevio.ui.appLogic.helpers.ODDLParamHelper.escape(str));
							if (i + 1 < size)
							{
								csv.Append(", ");
							}
						}
					}
				}
				else
				{
					throw ocean.common.Err.errM(arg);
				}
			}
			
			System.String result = csv.ToString();
			return result;
		}
		
		/// <summary>
		/// Only the first arg named paramName counts. If the entity has no arg types, the result is
		/// none instead of a decoded value.
		/// </summary>
		private static elmevio.odl.intf.types.query.RSQueryArgValue getArgValue(elmevio.logic.intf.appliers.DocumentOption docOpt, System.String paramName, System.String entityName)
		{
			elmevio.logic.intf.appliers.Document doc = docOpt.tryGetDocument();
			elmevio.odl.intf.types.query.RSQueryArgValue result;
			if (doc != null)
			{
				elmevio.odl.intf.types.query.RSQueryArgs args = doc.getQueryArgs();
				result = elmevio.odl.intf.types.query.RSQueryArgValue.createNone();
				{
					int i = 0;
					for (; i < args.size(); i++)
					{
						System.String argName = elmevio.odl.intf.types.query.RSQueryArgHelper.getArgName(args.get(i));
						if (argName.Equals(paramName))
						{
							elmevio.odl.intf.types.datatypes.DataTypeArray argTypes = elmevio.odl.intf.types.query.RSQueryArgHelper.extractEntityArgType(docOpt.getStore().getOddlValue().getSchema().getSchema(), entityName);
							if (argTypes.size() == 0)
							{
								result = elmevio.odl.intf.types.query.RSQueryArgValue.createNone();
							}
							else
							{
								result = elmevio.odl.intf.types.query.RSQueryArgHelper.getEntityArgValue(args.get(i), argTypes);
							}
							
							break;
						}
					}
				}
			}
			else
			{
				result = elmevio.odl.intf.types.query.RSQueryArgValue.createNone();
			}
			
			return result;
		}
	}
}

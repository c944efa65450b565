/*
 * Turns a SetServerError into a text Model for display. Fixed messages come from the Dictionary,
 * free-text errors are wrapped in a ConstModel, and connection errors are resolved by the private
 * overload.
 */
using elmevio.ui.lang;
using elmevio.odl.intf.types.server;
using ocean.models;
using ocean.common;
namespace elmevio.ui.appLogic.helpers
{
	
	public class ErrorMsgHelper
	{
		
		public static Model getMsg(Dictionary dictionary, SetServerError error)
		{
			Model result;
			// InvalidServer and InvalidResultSet both yield an empty message.
			if (error.isInvalidServer())
			{
				result = new ConstModel("");
			}
			else if (error.isConnErr())
			{
				result = getMsg(dictionary, error.asConnErr());
			}
			else if (error.isOther())
			{
				result = new ConstModel(error.asOther());
			}
			else if (error.isInvalidResultSet())
			{
				result = new ConstModel("");
			}
			else if (error.isInvalidXml())
			{
				result = dictionary.getInvalidXmlOrXsd();
			}
			else
			{
				throw Err.errM(error);
			}
			return result;
		}
		
		private static Model getMsg(Dictionary dictionary, ConnectionError error)
		{
			Model result;
			if (error.isError())
			{
				result = new ConstModel(error.asError());
			}
			else if (error.isRetrieveDriverErr())
			{
				// The driver error text is wrapped in a ConstModel and passed as the argument of
				// the Dictionary's message.
				result = dictionary.getRetrieveDriverError(new ConstModel(error.asRetrieveDriverErr()));
			}
			else
			{
				throw Err.errM(error);
			}
			return result;
		}
	}
}

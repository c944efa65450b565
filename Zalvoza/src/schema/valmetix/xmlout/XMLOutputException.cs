/*
 * Runtime exception raised by XMLOutput when a call would produce malformed XML, such as a late
 * attribute, a mismatched end tag or unclosed tags.
 */
using ocean.common;

namespace schema.valmetix.xmlout
{
	public class XMLOutputException:BaseRuntimeException
	{
		public XMLOutputException()
		{
		}
		
		public XMLOutputException(System.String message):base(message)
		{
		}
		
		public XMLOutputException(java.lang.Throwable cause):base(cause)
		{
		}
		
		public XMLOutputException(System.String message, java.lang.Throwable cause):base(message, cause)
		{
		}
	}
}

/*
 * Exception type built on BaseRuntimeException; PrimitiveReader.readBinary wraps an IOException
 * from base64 decoding in it.
 */
namespace schema.valmetix.common
{
	public class XmlIOException : ocean.common.BaseRuntimeException
	{
		public  XmlIOException()
		{
		}
		public  XmlIOException(string message) : 
				base(message)
		{
		}
		public  XmlIOException(java.lang.Throwable cause) : 
				base(cause)
		{
		}
		public  XmlIOException(string message, java.lang.Throwable cause) : 
				base(message, cause)
		{
		}
	}
}

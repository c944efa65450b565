/*
 * Exception type built on BaseRuntimeException; its four constructors pass the message and cause
 * straight to the base.
 */
namespace schema.valmetix.common
{
	public class ValmeTixException : ocean.common.BaseRuntimeException
	{
		public  ValmeTixException()
		{
		}
		public  ValmeTixException(string message) : 
				base(message)
		{
		}
		public  ValmeTixException(java.lang.Throwable cause) : 
				base(cause)
		{
		}
		public  ValmeTixException(string message, java.lang.Throwable cause) : 
				base(message, cause)
		{
		}
	}
}

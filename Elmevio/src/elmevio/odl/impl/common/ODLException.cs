/*
 * Unchecked exception that ODLErr raises for ODL errors, with or without a message.
 */
using java.lang;

namespace elmevio.odl.impl.common
{
	public class ODLException : RuntimeException
	{
		public ODLException(string msg) : base(msg)
		{
		}
		
		public ODLException() : base()
		{
		}
	}
}

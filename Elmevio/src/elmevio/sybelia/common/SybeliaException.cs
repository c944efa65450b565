/*
 * Runtime exception thrown by SybeliaErr's helpers, with or without a message.
 */
namespace elmevio.sybelia.common
{
	public class SybeliaException : java.lang.RuntimeException
	{
		public SybeliaException(string msg):base(msg)
		{
		}
		public SybeliaException() : base()
		{
		}
	}
}

/*
 * Exception whose message constructor also stores the message in the public error field.
 */
#pragma warning disable 626
#pragma warning restore 109
namespace oracle.net.TNSAddress
{
	public class SOException : java.lang.Throwable
	{
		public string error;

		public SOException()
		{
		}
		
		public SOException(string message):base(message)
		{
			error = message;
		}
	}
}

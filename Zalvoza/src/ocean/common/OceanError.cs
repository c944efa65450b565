using System;
namespace ocean.common
{
	/// <summary>
	/// Standard run-time Ocean errors that are not to be caught, should signal internal errors.
	/// </summary>
	public class OceanError : java.lang.RuntimeException
	{
		private string stackTrace;
		
		/// <summary>
		/// Constructs an Ocean error with no message or cause
		/// </summary>

		public OceanError() : base()
		{
		}
		
		/// <summary>
		/// Constructs an Ocean error with a message and no cause
		/// </summary>

		public OceanError(System.String message):base(message)
		{
		}
		
		
		/// <summary>
		/// Creates an Ocean error with an empty message,
		/// whose message is derived from an inner exception.
		/// </summary>

		public OceanError(java.lang.Throwable cause) : base(
			"Inner exception: " + cause.getMessage() + "\n" +
			Err.getTrace(0, cause))
		{
		}
		
		
		/// <summary>
		/// Creates an Ocean error with the message of an inner exception.
		/// </summary>

		public OceanError(System.String message, java.lang.Throwable cause) : base(
			message + "\n" +
			"Inner exception: " + cause.getMessage() + "\n" +
			Err.getTrace(0, cause))
		{
		}
	}
}

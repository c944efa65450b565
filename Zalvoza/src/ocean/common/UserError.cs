using System;
namespace ocean.common
{
	/// <summary>
	/// Standard run-time Ocean errors to be caught in error handlers.
	/// </summary>

	public class UserError : java.lang.RuntimeException
	{
		private string stackTrace;
		/// <summary>
		/// Constructor for unknown user errors.
		/// </summary>
		public UserError() : base()
		{
		}

		/// <summary>
		/// Constructs an Ocean error with a message and no cause.
		/// </summary>

		public UserError(System.String message):base(message)
		{
		}


		
		/// <summary>
		/// Constructs an Ocean error with message derived
		/// from an inner exception, and an empty message.
		/// </summary>

		public UserError(java.lang.Exception cause) : base(cause.ToString())
		{
		}
		
		
		/// <summary>
		/// Constructs an Ocean error with a message and traced cause.
		/// </summary>

		public UserError(System.String message, java.lang.Exception cause) : base(message)
		{
			stackTrace = Err.getTrace(0, cause);
		}


		/// <summary>
		/// Stack trace printing excluding internals of Java.
		/// </summary>
		public override void printStackTrace()
		{
			java.lang.System.err.print(getMessage() + "\n");
			java.lang.System.err.print("trace: " + stackTrace + "\n");
		}
	}
}

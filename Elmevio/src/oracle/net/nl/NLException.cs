using System;

namespace oracle.net.nl
{
	/// <summary>
	/// Raised when a name-value string cannot be parsed or lacks a pair it needs. The number says
	/// which fault (100: a required pair is missing or malformed).
	/// </summary>
	public class NLException : java.lang.Exception
	{
		private int errorNumber;

		public NLException(short errorNumber) : base("NL error " + errorNumber)
		{
			this.errorNumber = errorNumber;
		}

		public NLException(String message) : base(message)
		{
		}

		public virtual int getErrorNumber()
		{
			return errorNumber;
		}
	}
}

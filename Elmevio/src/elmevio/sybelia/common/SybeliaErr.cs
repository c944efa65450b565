using System;
using elmevio.log.fact;
using elmevio.log.types;

namespace elmevio.sybelia.common
{
	/// <summary>
	/// Helpers for reporting layout errors. Everything except inconsistentData throws a
	/// SybeliaException.
	/// </summary>
	public class SybeliaErr : System.Object
	{
		/// <summary>
		/// Only logs a warning and does not throw, so the caller carries on with the inconsistent
		/// data.
		/// </summary>
		public static void  inconsistentData(System.String msg)
		{
			ElmevioLogFact.getInstance().log(elmevio.log.types.WarningMsgType.createInconsistentData(), msg);
		}
		
		/// <summary>
		/// Declared as returning an exception so callers can write "throw SybeliaErr.err()" and the
		/// compiler sees the path end. It always throws before returning.
		/// </summary>
		public static java.lang.RuntimeException err()
		{
			throw new elmevio.sybelia.common.SybeliaException();
		}
		
		public static java.lang.RuntimeException err(System.String msg)
		{
			throw new elmevio.sybelia.common.SybeliaException(msg);
		}
		
		/// <summary>
		/// Throws SybeliaException when the condition is false.
		/// </summary>
		public static void  ensure(bool b)
		{
			if (!b)
			{
				err();
			}
		}
		
		/// <summary>
		/// Used when a kind check matches no case. A null object is shown as "null" in the message.
		/// </summary>
		public static java.lang.RuntimeException errM(System.Object obj)
		{
			throw new elmevio.sybelia.common.SybeliaException("Match not exhaustive for: " + (obj == null ? "null" : obj.ToString()));
		}
		
		public static void  errN(System.Object oOrNull)
		{
			if (oOrNull == null)
			{
				throw new elmevio.sybelia.common.SybeliaException("unexpected null");
			}
		}
	}
}

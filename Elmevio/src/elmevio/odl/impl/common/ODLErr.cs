/*
 * ODL error helpers: warnings go to the shared log as ODL warnings, and every other method throws
 * ODLException, optionally with a message.
 */
using elmevio.log.fact;
using elmevio.log.types;
using java.lang;
using ocean.common;

namespace elmevio.odl.impl.common
{
	public class ODLErr
	{
		public static void warn(string msg) {
			ElmevioLogFact.getInstance().log(WarningMsgType.createOdl(), msg);
		}

		/// <summary>
		/// Callers write throw ODLErr.err() where a branch needs a value, but the throw inside runs
		/// first.
		/// </summary>
		public static RuntimeException err() {
			throw new ODLException();
		}

		public static RuntimeException err(string msg) {
			throw new ODLException(msg);
		}

		public static void ensure(bool b) {
			if (!b) err();
		}

		public static void validationErr(string @string) {
			throw new ODLException("validation error: " + @string);
		}
	}
}

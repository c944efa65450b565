namespace elmevio.log.intf
{
	/// <summary>
	/// Logging interface for messages and exceptions.
	/// </summary>
	public interface ElmevioLog
	{
		/// <summary>
		/// One overload for each message category; exceptions go through logException, with or
		/// without text.
		/// </summary>
		void log(elmevio.log.types.MsgType type, string msg);
		void log(elmevio.log.types.InfoMsgType type, string msg);
		void log(elmevio.log.types.WarningMsgType type, string msg);
		void logException(java.lang.Throwable t, string msg);
		void logException(java.lang.Throwable t);
	}
}

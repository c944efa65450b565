/*
 * Builds an IOException that carries a numeric network error code and an optional user message,
 * and turns that code into text only when asked. The constructor picks a message formatter class
 * by the running Java version and loads it by reflection. getMessage hands the stored code and
 * user message to that formatter, or falls back to the bare code when no formatter could be
 * loaded. ConnOption and ConnStrategy throw it with the code constants declared below.
 */
namespace oracle.net.ns
{
	public class NetException : java.io.IOException
	{
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const bool DEBUG = false;
		
		private int errorNumber;
		private string msg;
		private string userMsg;
		/// <summary>
		/// Formatter loaded in the constructor; it stays null when the class lookup or
		/// instantiation fails, and getMessage checks for that.
		/// </summary>
		private Message message;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int FIRST_ERROR = 0;
		
		[com.ms.vjsharp.cor.JavaFlags(24)]
		public const int LAST_ERROR = 299;
		
		/// <summary>
		/// Codes sit in separate numbered blocks (0s, 20s, 100s, 200s, 300s, 500s), and getMessage
		/// passes the raw number to the formatter, so an existing code must keep its value.
		/// </summary>
		public const int GOT_MINUS_ONE = 0;
		
		public const int ASSERTION_FAILED = 1;
		
		/// <summary>
		/// ConnStrategy.execute throws this code once it has run out of connect options.
		/// </summary>
		public const int NT_CONNECTION_FAILED = 20;
		
		public const int INVALID_NT_ADAPTER = 21;
		
		public const int PROTOCOL_NOT_SPECIFIED = 100;
		
		public const int CSTRING_PARSING = 101;
		
		public const int INVALID_CONNECT_DATA = 102;
		
		public const int HOSTNAME_NOT_SPECIFIED = 103;
		
		public const int PORT_NOT_SPECIFIED = 104;
		
		public const int CONNECT_DATA_MISSING = 105;
		
		public const int SID_INFORMATION_MISSING = 106;
		
		public const int ADDRESS_NOT_DEFINED = 107;
		
		public const int JNDI_THREW_EXCEPTION = 108;
		
		public const int JNDI_NOT_INITIALIZED = 109;
		
		public const int JNDI_CLASSES_NOT_FOUND = 110;
		
		public const int USER_PROPERTIES_NOT_DEFINED = 111;
		
		public const int NAMING_FACTORY_NOT_DEFINED = 112;
		
		public const int NAMING_PROVIDER_NOT_DEFINED = 113;
		
		public const int PROFILE_NAME_NOT_DEFINED = 114;
		
		public const int HOST_PORT_SID_EXPECTED = 115;
		
		public const int PORT_NUMBER_ERROR = 116;
		
		public const int HOST_PORT_SN_EXPECTED = 117;
		
		public const int NOT_CONNECTED = 200;
		
		public const int CONNECTED_ALREADY = 201;
		
		public const int DATA_EOF = 202;
		
		public const int SDU_MISMATCH = 203;
		
		public const int BAD_PKT_TYPE = 204;
		
		public const int UNEXPECTED_PKT = 205;
		
		public const int REFUSED_CONNECT = 206;
		
		public const int INVALID_PKT_LENGTH = 207;
		
		public const int CONNECTION_STRING_NULL = 208;
		
		public const int FAILED_TO_TURN_ENCRYPTION_ON = 300;
		
		public const int WRONG_BYTES_IN_NAPACKET = 301;
		
		public const int WRONG_MAGIC_NUMBER = 302;
		
		public const int UNKNOWN_ALGORITHM_12649 = 303;
		
		public const int INVALID_ENCRYPTION_PARAMETER = 304;
		
		public const int WRONG_SERVICE_SUBPACKETS = 305;
		
		public const int SUPERVISOR_STATUS_FAILURE = 306;
		
		public const int AUTHENTICATION_STATUS_FAILURE = 307;
		
		public const int SERVICE_CLASSES_NOT_INSTALLED = 308;
		
		public const int INVALID_DRIVER = 309;
		
		public const int ARRAY_HEADER_ERROR = 310;
		
		public const int RECEIVED_UNEXPECTED_LENGTH_FOR_TYPE = 311;
		
		public const int INVALID_NA_PACKET_TYPE_LENGTH = 312;
		
		public const int INVALID_NA_PACKET_TYPE = 313;
		
		public const int UNEXPECTED_NA_PACKET_TYPE_RECEIVED = 314;
		
		public const int UNKNOWN_ENC_OR_DATAINT_ALGORITHM = 315;
		
		public const int INVALID_ENCRYPTION_ALGORITHM_FROM_SERVER = 316;
		
		public const int ENCRYPTION_CLASS_NOT_INSTALLED = 317;
		
		public const int DATAINTEGRITY_CLASS_NOT_INSTALLED = 318;
		
		public const int INVALID_DATAINTEGRITY_ALGORITHM_FROM_SERVER = 319;
		
		public const int INVALID_SERVICES_FROM_SERVER = 320;
		
		public const int INCOMPLETE_SERVICES_FROM_SERVER = 321;
		
		public const int INVALID_LEVEL = 322;
		
		public const int INVALID_SERVICE = 323;
		
		public const int NS_BREAK = 500;
		
		/// <summary>
		/// ConnOption uses this code to wrap an NLException raised while building its adapter.
		/// </summary>
		public const int NL_EXCEPTION = 501;
		
		public const int SO_EXCEPTION = 502;
		
		public NetException(int err_num) : base()
		{
			// The code is stored before the formatter lookup, so it survives a failed load.
			errorNumber = err_num;
			string vm_version = java.lang.System.getProperty("java.version");
			try
			{
				// A version string starting with "1.0" selects Message10; otherwise Message11 is
				// loaded.
				if (com.ms.vjsharp.lang.StringImpl.startsWith(vm_version, "1.0"))
				{
					message = (Message)java.lang.Class.forName("oracle.net.ns.Message10").newInstance();
				}
				else
				{
					message = (Message)java.lang.Class.forName("oracle.net.ns.Message11").newInstance();
				}
			}
			catch (java.lang.ClassNotFoundException)
			{
			}
			catch (java.lang.IllegalAccessException)
			{
			}
			catch (java.lang.InstantiationException)
			{
			}
		}
		
		/// <summary>
		/// Chains to the code-only constructor, so the formatter is chosen the same way; the extra
		/// text reaches the formatter through userMsg in getMessage.
		/// </summary>
		public NetException(int err_num, string usr_msg) : this(err_num)
		{
			userMsg = usr_msg;
		}
		
		public virtual int getErrorNumber()
		{
			return errorNumber;
		}
		
		public override string getMessage()
		{
			if (message == null)
			{
				// With no formatter the text is just the decimal code; for example,
				// REFUSED_CONNECT yields "206".
				return java.lang.Integer.toString(errorNumber);
			}
			return message.getMessage(errorNumber, userMsg);
		}
	}
}

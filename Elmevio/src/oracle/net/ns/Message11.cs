/*
 * Builds the text for a network error code, preferring a resource bundle and falling back to the
 * Message10 formatter. getMessage loads the bundle once into rBundle and passes the code to
 * number2string, which picks the bundle key from the NetException constant and appends the
 * caller's text. A MissingResourceException from either step is caught in getMessage and replaced
 * by Message10 text, whether the whole bundle or just one key is absent. The last result is kept
 * in msg, which every call overwrites.
 */
namespace oracle.net.ns
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;oracle/net/ns/Message;")]
	public class Message11 : Message
	{
		private const bool DEBUG = false;
		/// <summary>
		/// Holds the latest getMessage result; both the bundle path and the fallback path assign it
		/// before it is returned.
		/// </summary>
		private string msg;
		/// <summary>
		/// Loaded on first use and then reused by later calls on the same instance; it stays null
		/// for as long as loading fails.
		/// </summary>
		private java.util.ResourceBundle rBundle;
		/// <summary>
		/// Base name passed to ResourceBundle.getBundle, which resolves it for the default locale.
		/// </summary>
		private static readonly string messageFile = "oracle.net.mesg.Message";
		
		/// <summary>
		/// Nothing is set up here: the bundle is loaded lazily on the first getMessage call, so
		/// construction does not depend on it being present.
		/// </summary>
		public Message11() : base()
		{
		}

		/// <summary>
		/// The bundle text for num followed by usr_msg. Without the bundle, or without the entry
		/// in it, the symbolic text of Message10 stands for it.
		/// </summary>
		public virtual string getMessage(int num, string usr_msg)
		{
			// The bundle is loaded before the code is checked, so while it is missing even codes
			// above 12000 get Message10 text instead of the ORA- form.
			try
			{
				// Loading only while the field is null means a failed load is retried on the next
				// call, while a successful one is kept.
				if (rBundle == null)
					rBundle = java.util.ResourceBundle.getBundle(messageFile);
				// A key missing from a loaded bundle throws out of number2string and is handled by
				// the same catch as a missing bundle.
				msg = number2string(num, usr_msg);
			}
			catch (java.util.MissingResourceException)
			{
				// A new Message10 is created for each fallback, and it receives the same num and
				// usr_msg unchanged.
				msg = new Message10().getMessage(num, usr_msg);
			}
			// The field is returned rather than a local, so the value is whatever this call has
			// just assigned.
			return msg;
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/util/MissingResourceException;")]
		private string number2string(int Num, string usr_msg)
		{
			// Both branches below reassign this, so the user text, or nothing, is all that follows
			// the bundle entry.
			string temp = "";
			
			// Codes above 12000 are shown as server errors ("ORA-12170" for 12170). They bypass
			// the bundle and drop usr_msg.
			if (Num > 12000)
				return new System.Text.StringBuilder().Append("Oracle Error: ORA-").Append(Num).ToString();
			// The user text is appended directly, with no separator added.
			if (usr_msg != null)
			{
				temp = usr_msg;
			}
			else
			{
				temp = "";
			}
			
			// Bundle keys match the constant names exactly. A missing key throws
			// MissingResourceException.
			switch (Num)
			{
				case NetException.GOT_MINUS_ONE:
					// For example, if the bundle maps GOT_MINUS_ONE to "X" and usr_msg is "abc",
					// the result is "Xabc".
					return rBundle.getString("GOT_MINUS_ONE") + temp;
				case NetException.ASSERTION_FAILED:
					return rBundle.getString("ASSERTION_FAILED") + temp;
				case NetException.NT_CONNECTION_FAILED:
					return rBundle.getString("NT_CONNECTION_FAILED") + temp;
				case NetException.INVALID_NT_ADAPTER:
					return rBundle.getString("INVALID_NT_ADAPTER") + temp;
				case NetException.PROTOCOL_NOT_SPECIFIED:
					return rBundle.getString("PROTOCOL_NOT_SPECIFIED") + temp;
				case NetException.CSTRING_PARSING:
					return rBundle.getString("CSTRING_PARSING") + temp;
				case NetException.INVALID_CONNECT_DATA:
					return rBundle.getString("INVALID_CONNECT_DATA") + temp;
				case NetException.HOSTNAME_NOT_SPECIFIED:
					return rBundle.getString("HOSTNAME_NOT_SPECIFIED") + temp;
				case NetException.PORT_NOT_SPECIFIED:
					return rBundle.getString("PORT_NOT_SPECIFIED") + temp;
				case NetException.CONNECT_DATA_MISSING:
					return rBundle.getString("CONNECT_DATA_MISSING") + temp;
				case NetException.SID_INFORMATION_MISSING:
					return rBundle.getString("SID_INFORMATION_MISSING") + temp;
				case NetException.ADDRESS_NOT_DEFINED:
					return rBundle.getString("ADDRESS_NOT_DEFINED") + temp;
				case NetException.JNDI_THREW_EXCEPTION:
					return rBundle.getString("JNDI_THREW_EXCEPTION") + temp;
				case NetException.JNDI_NOT_INITIALIZED:
					return rBundle.getString("JNDI_NOT_INITIALIZED") + temp;
				case NetException.JNDI_CLASSES_NOT_FOUND:
					return rBundle.getString("JNDI_CLASSES_NOT_FOUND") + temp;
				case NetException.USER_PROPERTIES_NOT_DEFINED:
					return rBundle.getString("USER_PROPERTIES_NOT_DEFINED") + temp;
				case NetException.NAMING_FACTORY_NOT_DEFINED:
					return rBundle.getString("NAMING_FACTORY_NOT_DEFINED") + temp;
				case NetException.NAMING_PROVIDER_NOT_DEFINED:
					return rBundle.getString("NAMING_PROVIDER_NOT_DEFINED") + temp;
				case NetException.PROFILE_NAME_NOT_DEFINED:
					return rBundle.getString("PROFILE_NAME_NOT_DEFINED") + temp;
				case NetException.HOST_PORT_SID_EXPECTED:
					return rBundle.getString("HOST_PORT_SID_EXPECTED") + temp;
				case NetException.PORT_NUMBER_ERROR:
					return rBundle.getString("PORT_NUMBER_ERROR") + temp;
				case NetException.HOST_PORT_SN_EXPECTED:
					return rBundle.getString("HOST_PORT_SN_EXPECTED") + temp;
				case NetException.NOT_CONNECTED:
					return rBundle.getString("NOT_CONNECTED") + temp;
				case NetException.CONNECTED_ALREADY:
					return rBundle.getString("CONNECTED_ALREADY") + temp;
				case NetException.DATA_EOF:
					return rBundle.getString("DATA_EOF") + temp;
				case NetException.SDU_MISMATCH:
					return rBundle.getString("SDU_MISMATCH") + temp;
				case NetException.BAD_PKT_TYPE:
					return rBundle.getString("BAD_PKT_TYPE") + temp;
				case NetException.UNEXPECTED_PKT:
					return rBundle.getString("UNEXPECTED_PKT") + temp;
				case NetException.REFUSED_CONNECT:
					return rBundle.getString("REFUSED_CONNECT") + temp;
				case NetException.INVALID_PKT_LENGTH:
					return rBundle.getString("INVALID_PKT_LENGTH") + temp;
				case NetException.CONNECTION_STRING_NULL:
					return rBundle.getString("CONNECTION_STRING_NULL") + temp;
				case NetException.FAILED_TO_TURN_ENCRYPTION_ON:
					return rBundle.getString("FAILED_TO_TURN_ENCRYPTION_ON") + temp;
				case NetException.WRONG_BYTES_IN_NAPACKET:
					return rBundle.getString("WRONG_BYTES_IN_NAPACKET") + temp;
				case NetException.WRONG_MAGIC_NUMBER:
					return rBundle.getString("WRONG_MAGIC_NUMBER") + temp;
				case NetException.UNKNOWN_ALGORITHM_12649:
					return rBundle.getString("UNKNOWN_ALGORITHM_12649") + temp;
				case NetException.INVALID_ENCRYPTION_PARAMETER:
					return rBundle.getString("INVALID_ENCRYPTION_PARAMETER") + temp;
				case NetException.WRONG_SERVICE_SUBPACKETS:
					return rBundle.getString("WRONG_SERVICE_SUBPACKETS") + temp;
				case NetException.SUPERVISOR_STATUS_FAILURE:
					return rBundle.getString("SUPERVISOR_STATUS_FAILURE") + temp;
				case NetException.AUTHENTICATION_STATUS_FAILURE:
					return rBundle.getString("AUTHENTICATION_STATUS_FAILURE") + temp;
				case NetException.SERVICE_CLASSES_NOT_INSTALLED:
					return rBundle.getString("SERVICE_CLASSES_NOT_INSTALLED") + temp;
				case NetException.INVALID_DRIVER:
					return rBundle.getString("INVALID_DRIVER") + temp;
				case NetException.ARRAY_HEADER_ERROR:
					return rBundle.getString("ARRAY_HEADER_ERROR") + temp;
				case NetException.RECEIVED_UNEXPECTED_LENGTH_FOR_TYPE:
					return rBundle.getString("RECEIVED_UNEXPECTED_LENGTH_FOR_TYPE") + temp;
				case NetException.INVALID_NA_PACKET_TYPE_LENGTH:
					return rBundle.getString("INVALID_NA_PACKET_TYPE_LENGTH") + temp;
				case NetException.INVALID_NA_PACKET_TYPE:
					return rBundle.getString("INVALID_NA_PACKET_TYPE") + temp;
				case NetException.UNEXPECTED_NA_PACKET_TYPE_RECEIVED:
					return rBundle.getString("UNEXPECTED_NA_PACKET_TYPE_RECEIVED") + temp;
				case NetException.UNKNOWN_ENC_OR_DATAINT_ALGORITHM:
					return rBundle.getString("UNKNOWN_ENC_OR_DATAINT_ALGORITHM") + temp;
				case NetException.INVALID_ENCRYPTION_ALGORITHM_FROM_SERVER:
					return rBundle.getString("INVALID_ENCRYPTION_ALGORITHM_FROM_SERVER") + temp;
				case NetException.ENCRYPTION_CLASS_NOT_INSTALLED:
					return rBundle.getString("ENCRYPTION_CLASS_NOT_INSTALLED") + temp;
				case NetException.DATAINTEGRITY_CLASS_NOT_INSTALLED:
					return rBundle.getString("DATAINTEGRITY_CLASS_NOT_INSTALLED") + temp;
				case NetException.INVALID_DATAINTEGRITY_ALGORITHM_FROM_SERVER:
					return rBundle.getString("INVALID_DATAINTEGRITY_ALGORITHM_FROM_SERVER") + temp;
				case NetException.INVALID_SERVICES_FROM_SERVER:
					return rBundle.getString("INVALID_SERVICES_FROM_SERVER") + temp;
				case NetException.INCOMPLETE_SERVICES_FROM_SERVER:
					return rBundle.getString("INCOMPLETE_SERVICES_FROM_SERVER") + temp;
				case NetException.INVALID_LEVEL:
					return rBundle.getString("INVALID_LEVEL") + temp;
				case NetException.INVALID_SERVICE:
					return rBundle.getString("INVALID_SERVICE") + temp;
				case NetException.NS_BREAK:
					return rBundle.getString("NS_BREAK") + temp;
				case NetException.NL_EXCEPTION:
					return rBundle.getString("NL_EXCEPTION") + temp;
				case NetException.SO_EXCEPTION:
					return rBundle.getString("SO_EXCEPTION") + temp;
				// Codes without a case, for example 150, use UNDEFINED_ERROR.
				default:
					// This key must exist as well; if UNDEFINED_ERROR is absent, the exception
					// reaches getMessage and Message10 supplies the text.
					return rBundle.getString("UNDEFINED_ERROR") + temp;
			}
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227072)]
		public override string ToString()
		{
			// Takes its string form from the J# runtime helper for Java objects, not from the .NET
			// default.
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), com.ms.vjsharp.cor.JavaFlags(4227076)]
		public virtual object MemberwiseClone()
		{
			// The runtime clone check runs first and may throw CloneNotSupportedException, as
			// declared above; its return value is discarded, and the shallow copy is made only if
			// it returns normally.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}

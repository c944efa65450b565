/*
 * Turns a numeric error code and optional extra text into a message string. getMessage hands both
 * values straight to number2string. Codes above 12000 get a fixed "ORA-" style text that carries
 * only the number. Other codes are looked up in a switch of fixed names, and the extra text is
 * appended directly after the name. No fields are kept, so each call builds a fresh string and
 * calls can run in any order. Any code the switch does not list gets the UNDEFINED_ERROR name
 * instead of throwing.
 */
using System;
namespace oracle.net.ns
{
	
	/// <summary>
	/// Message10 derives from Message and adds no fields of its own; all of its behavior is the
	/// code-to-text lookup below.
	/// </summary>
	public class Message10: Message
	{
		
		/// <summary>
		/// Returns exactly what number2string builds, with no further formatting; for example
		/// getMessage(206, ": host") yields "REFUSED_CONNECT: host" and getMessage(12500, "x")
		/// yields "Oracle Error: ORA-12500".
		/// </summary>
		public virtual System.String getMessage(int num, System.String extraText)
		{
			return number2string(num, extraText);
		}
		
		private System.String number2string(int num, System.String extraText)
		{
			System.String retString;
			
			// The test is strict, so 12000 itself goes to the switch and, being unlisted, becomes
			// UNDEFINED_ERROR plus the extra text, while 12001 becomes "Oracle Error: ORA-12001";
			// on this branch extraText is never read, so any detail passed with a large code is
			// dropped.
			if (num > 12000)
			{
				retString = new System.Text.StringBuilder("Oracle Error: ORA-").Append(num).ToString();
			}
			else
			{
				// A null extra text becomes empty so Append adds nothing, e.g. getMessage(0, null)
				// gives "GOT_MINUS_ONE". No space or separator is inserted before e, so callers
				// that want one must put it at the start of extraText.
				System.String e = ((extraText == null)?"":extraText);
				// Listed codes sit in runs: 0 to 1, 20 to 21, 100 to 117, 200 to 208, 300 to 323
				// and 500 to 502; every number between the runs, and every negative, lands in
				// default.
				switch (num)
				{
					
					case 0:  retString = new System.Text.StringBuilder("GOT_MINUS_ONE").Append(e).ToString(); break;
					
					case 1:  retString = new System.Text.StringBuilder("ASSERTION_FAILED").Append(e).ToString(); break;
					
					case 20:  retString = new System.Text.StringBuilder("NT_CONNECTION_FAILED").Append(e).ToString(); break;
					
					case 21:  retString = new System.Text.StringBuilder("INVALID_NT_ADAPTER").Append(e).ToString(); break;
					
					case 100:  retString = new System.Text.StringBuilder("PROTOCOL_NOT_SPECIFIED").Append(e).ToString(); break;
					
					case 101:  retString = new System.Text.StringBuilder("CSTRING_PARSING").Append(e).ToString(); break;
					
					case 102:  retString = new System.Text.StringBuilder("INVALID_CONNECT_DATA").Append(e).ToString(); break;
					
					case 103:  retString = new System.Text.StringBuilder("HOSTNAME_NOT_SPECIFIED").Append(e).ToString(); break;
					
					case 104:  retString = new System.Text.StringBuilder("PORT_NOT_SPECIFIED").Append(e).ToString(); break;
					
					case 105:  retString = new System.Text.StringBuilder("CONNECT_DATA_MISSING").Append(e).ToString(); break;
					
					case 106:  retString = new System.Text.StringBuilder("SID_INFORMATION_MISSING").Append(e).ToString(); break;
					
					case 107:  retString = new System.Text.StringBuilder("ADDRESS_NOT_DEFINED").Append(e).ToString(); break;
					
					case 108:  retString = new System.Text.StringBuilder("JNDI_THREW_EXCEPTION").Append(e).ToString(); break;
					
					case 109:  retString = new System.Text.StringBuilder("JNDI_NOT_INITIALIZED").Append(e).ToString(); break;
					
					case 110:  retString = new System.Text.StringBuilder("JNDI_CLASSES_NOT_FOUND").Append(e).ToString(); break;
					
					case 111:  retString = new System.Text.StringBuilder("USER_PROPERTIES_NOT_DEFINED").Append(e).ToString(); break;
					
					case 112:  retString = new System.Text.StringBuilder("NAMING_FACTORY_NOT_DEFINED").Append(e).ToString(); break;
					
					case 113:  retString = new System.Text.StringBuilder("NAMING_PROVIDER_NOT_DEFINED").Append(e).ToString(); break;
					
					case 114:  retString = new System.Text.StringBuilder("PROFILE_NAME_NOT_DEFINED").Append(e).ToString(); break;
					
					case 115:  retString = new System.Text.StringBuilder("HOST_PORT_SID_EXPECTED").Append(e).ToString(); break;
					
					case 116:  retString = new System.Text.StringBuilder("PORT_NUMBER_ERROR").Append(e).ToString(); break;
					
					case 117:  retString = new System.Text.StringBuilder("HOST_PORT_SN_EXPECTED").Append(e).ToString(); break;
					
					// This run stops at 208, so for instance 209 or 250 is not matched here and
					// reports UNDEFINED_ERROR.
					case 200:  retString = new System.Text.StringBuilder("NOT_CONNECTED").Append(e).ToString(); break;
					
					case 201:  retString = new System.Text.StringBuilder("CONNECTED_ALREADY").Append(e).ToString(); break;
					
					case 202:  retString = new System.Text.StringBuilder("DATA_EOF").Append(e).ToString(); break;
					
					case 203:  retString = new System.Text.StringBuilder("SDU_MISMATCH").Append(e).ToString(); break;
					
					case 204:  retString = new System.Text.StringBuilder("BAD_PKT_TYPE").Append(e).ToString(); break;
					
					case 205:  retString = new System.Text.StringBuilder("UNEXPECTED_PKT").Append(e).ToString(); break;
					
					case 206:  retString = new System.Text.StringBuilder("REFUSED_CONNECT").Append(e).ToString(); break;
					
					case 207:  retString = new System.Text.StringBuilder("INVALID_PKT_LENGTH").Append(e).ToString(); break;
					
					case 208:  retString = new System.Text.StringBuilder("CONNECTION_STRING_NULL").Append(e).ToString(); break;
					
					// The 300 run is contiguous through 323; adding a code means adding a case
					// with its own break, since C# does not let a non-empty case fall into the
					// next one.
					case 300:  retString = new System.Text.StringBuilder("FAILED_TO_TURN_ENCRYPTION_ON").Append(e).ToString(); break;
					
					case 301:  retString = new System.Text.StringBuilder("WRONG_BYTES_IN_NAPACKET").Append(e).ToString(); break;
					
					case 302:  retString = new System.Text.StringBuilder("WRONG_MAGIC_NUMBER").Append(e).ToString(); break;
					
					case 303:  retString = new System.Text.StringBuilder("UNKNOWN_ALGORITHM_12649").Append(e).ToString(); break;
					
					case 304:  retString = new System.Text.StringBuilder("INVALID_ENCRYPTION_PARAMETER").Append(e).ToString(); break;
					
					case 305:  retString = new System.Text.StringBuilder("WRONG_SERVICE_SUBPACKETS").Append(e).ToString(); break;
					
					case 306:  retString = new System.Text.StringBuilder("SUPERVISOR_STATUS_FAILURE").Append(e).ToString(); break;
					
					case 307:  retString = new System.Text.StringBuilder("AUTHENTICATION_STATUS_FAILURE").Append(e).ToString(); break;
					
					case 308:  retString = new System.Text.StringBuilder("SERVICE_CLASSES_NOT_INSTALLED").Append(e).ToString(); break;
					
					case 309:  retString = new System.Text.StringBuilder("INVALID_DRIVER").Append(e).ToString(); break;
					
					case 310:  retString = new System.Text.StringBuilder("ARRAY_HEADER_ERROR").Append(e).ToString(); break;
					
					case 311:  retString = new System.Text.StringBuilder("RECEIVED_UNEXPECTED_LENGTH_FOR_TYPE").Append(e).ToString(); break;
					
					case 312:  retString = new System.Text.StringBuilder("INVALID_NA_PACKET_TYPE_LENGTH").Append(e).ToString(); break;
					
					case 313:  retString = new System.Text.StringBuilder("INVALID_NA_PACKET_TYPE").Append(e).ToString(); break;
					
					case 314:  retString = new System.Text.StringBuilder("UNEXPECTED_NA_PACKET_TYPE_RECEIVED").Append(e).ToString(); break;
					
					case 315:  retString = new System.Text.StringBuilder("UNKNOWN_ENC_OR_DATAINT_ALGORITHM").Append(e).ToString(); break;
					
					case 316:  retString = new System.Text.StringBuilder("INVALID_ENCRYPTION_ALGORITHM_FROM_SERVER").Append(e).ToString(); break;
					
					case 317:  retString = new System.Text.StringBuilder("ENCRYPTION_CLASS_NOT_INSTALLED").Append(e).ToString(); break;
					
					case 318:  retString = new System.Text.StringBuilder("DATAINTEGRITY_CLASS_NOT_INSTALLED").Append(e).ToString(); break;
					
					case 319:  retString = new System.Text.StringBuilder("INVALID_DATAINTEGRITY_ALGORITHM_FROM_SERVER").Append(e).ToString(); break;
					
					case 320:  retString = new System.Text.StringBuilder("INVALID_SERVICES_FROM_SERVER").Append(e).ToString(); break;
					
					case 321:  retString = new System.Text.StringBuilder("INCOMPLETE_SERVICES_FROM_SERVER").Append(e).ToString(); break;
					
					case 322:  retString = new System.Text.StringBuilder("INVALID_LEVEL").Append(e).ToString(); break;
					
					case 323:  retString = new System.Text.StringBuilder("INVALID_SERVICE").Append(e).ToString(); break;
					
					// The 500 run has only three codes, 500 to 502; 503 and above, up to 12000,
					// reach default.
					case 500:  retString = new System.Text.StringBuilder("NS_BREAK").Append(e).ToString(); break;
					
					case 501:  retString = new System.Text.StringBuilder("NL_EXCEPTION").Append(e).ToString(); break;
					
					case 502:  retString = new System.Text.StringBuilder("SO_EXCEPTION").Append(e).ToString(); break;
					
					// Catches negatives and every unlisted code up to 12000, and still appends the
					// extra text, so getMessage(-1, " x") gives "UNDEFINED_ERROR x".
					default:  retString = new System.Text.StringBuilder("UNDEFINED_ERROR").Append(e).ToString(); break;
					
				}
			}
			// Each branch assigns retString once, so the method never returns null, whether
			// extraText was null or not.
			return retString;
		}
	}
}

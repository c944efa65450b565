using System;
using java.awt;
using java.io;
using java.lang;
using java.lang.reflect;
using java.math;
using java.net;
using java.security;
using java.sql;
using java.util;
using java.util.zip;
namespace oracle.net.ano
{
	
	/// <summary>
	/// Constants shared by authentication, encryption and data-integrity negotiation.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterface]
	public interface AnoServices
	{
		
		/// <summary>
		/// Service numbers are NULLSERVICE 0, AUTHENTICATION 1, ENCRYPTION 2, DATAINTEGRITY 3 and
		/// SUPERVISOR 4. MINSERVICE and MAXSERVICE bound the real services at 1 and 4, which leaves
		/// 0 out.
		/// </summary>
		public const int AUTHENTICATION = 1;
		public const int MAXSERVICE = 4;
		/// <summary>
		/// static readonly fixes only the array reference. Elements can still be overwritten, and
		/// every user shares the same array.
		/// </summary>
		public static readonly System.String[] ENC_CLASSNAME_EX; // Value lost; no caller determines it.
		public const int UB2_TYPE = 3;
		public const int ARRAY_PACKET_HEADER_LENGTH = 10;
		public const int STATUS_LENGTH = 2;
		public const int SERVICE_HEADER_LENGTH = 8;
		public const int MINSERVICE = 1;
		public const int REJECTED = 1;
		/// <summary>
		/// Type codes run from STRING_TYPE 0 to ARRAY_TYPE 7. MIN_TYPE and MAX_TYPE equal the first
		/// and last, so a new type needs MAX_TYPE raised.
		/// </summary>
		public const int MIN_TYPE = 0;
		public const int REQUESTED = 2;
		public const int UB1_LENGTH = 1;
		public const int SUPERVISOR = 4;
		public const int RELEASE = 1;
		public const int NA_HEADER_SIZE = 13;
		public const short NO_ERROR = 0;
		/// <summary>
		/// NA_MAGIC and DEADBEEF hold the same value; change them together.
		/// </summary>
		public const long NA_MAGIC = -559038737L;
		public const int RAW_TYPE = 1;
		public const int ENCRYPTION = 2;
		public static readonly System.String[] AUTH_CLASSNAME;
		public const int VERSION_LENGTH = 4;
		public static readonly System.String[] DATAINTEGRITY_CLASSNAME;
		public static readonly System.String[] ENC_CLASSNAME;
		public static readonly System.String[] SERV_CLASSNAME;
		/// <summary>
		/// ACCEPTED 0, REJECTED 1, REQUESTED 2 and REQUIRED 3 are distinct codes.
		/// </summary>
		public const int ACCEPTED = 0;
		public const int UB4_LENGTH = 4;
		public const int STRING_TYPE = 0;
		public static readonly int[] CRYPTO_LEN; // Value lost; no caller determines it.
		public static readonly sbyte[] ENC_ID; // Value lost; no caller determines it.
		public const int DATAINTEGRITY = 3;
		public const int STATUS_TYPE = 6;
		public const bool VERIFYING = false;
		public const int NULLSERVICE = 0;
		public const int NA_MAGIC_SIZE = 4;
		public static readonly System.String[] AUTH_NAME; // Value lost; no caller determines it.
		public static readonly sbyte[] DATAINTEGRITY_ID; // Value lost; no caller determines it.
		public const int VERSION_TYPE = 5;
		public const int REQUIRED = 3;
		public const int MAX_TYPE = 7;
		public const long DEADBEEF = -559038737L;
		public static readonly System.String[] SERVICES_INORDER;
		public const int VERSION = 8;
		public const int UB4_TYPE = 4;
		/// <summary>
		/// PORT and PORTUPDATE share the value 0.
		/// </summary>
		public const int PORT = 0;
		public const int PORTUPDATE = 0;
		public const int SUBPACKET_LENGTH = 4;
		public const int UPDATE = 5;
		public const int UB2_LENGTH = 2;
		public static readonly System.String[] SERVICES; // Value lost; no caller determines it.
		public static readonly sbyte[] AUTH_ID; // Value lost; no caller determines it.
		public const int UB1_TYPE = 2;
		public const int ARRAY_TYPE = 7;
		public static readonly System.String[] SERV_INORDER_CLASSNAME;

		/// <summary>
		/// The class initializer was lost; the tables below are what their callers determine.
		/// Every driver list is indexed by the number sent for its entry, and 0 is "none": k puts
		/// 0 first (ACCEPTED) or last (REQUESTED), so entry 0 is no driver and holds "". The
		/// supervisor offers SERV_CLASSNAME, classes of oracle.net.ano, by index, and looks the ""
		/// that Service.j gives for an absent class up in it again, so entry 0 must be "" and each
		/// service stands at its own number (NULLSERVICE 0 to SUPERVISOR 4, as servicesById is
		/// sized). Its k sends the last entry first, which is the order Ano sends the services in:
		/// the supervisor, then the others by number; Ano takes slots 2 and 3 as the two that
		/// encrypt (encryption and data integrity), and names them as Service.getServiceName does.
		/// No authentication, encryption or data-integrity driver class is in the tree under a name
		/// a profile could give (no C07 implementation exists, and no code turns a negotiated C10
		/// on), so those lists hold only the "none" entry and are offered as none. ENC_CLASSNAME_EX
		/// (read only when 168-bit DES is allowed, which nothing allows), AUTH_NAME (read only for
		/// a selected authentication driver), SERVICES and the id tables have no reader on the
		/// connection path and keep no value.
		/// </summary>
		static AnoServices()
		{
			SERV_CLASSNAME = new System.String[] { "", "AuthenticationService", "EncryptionService", "DataIntegrityService", "SupervisorService" };
			SERV_INORDER_CLASSNAME = new System.String[] { "SupervisorService", "AuthenticationService", "EncryptionService", "DataIntegrityService" };
			SERVICES_INORDER = new System.String[] { "SUPERVISOR", "AUTHENTICATION", "ENCRYPTION", "DATAINTEGRITY" };
			AUTH_CLASSNAME = new System.String[] { "" };
			ENC_CLASSNAME = new System.String[] { "" };
			DATAINTEGRITY_CLASSNAME = new System.String[] { "" };
		}
	}
}

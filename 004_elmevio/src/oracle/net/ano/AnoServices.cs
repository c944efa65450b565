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
		public static readonly System.String[] AUTH_CLASSNAME; // Value lost; no caller determines it.
		public const int VERSION_LENGTH = 4;
		public static readonly System.String[] DATAINTEGRITY_CLASSNAME; // Value lost; no caller determines it.
		public static readonly System.String[] ENC_CLASSNAME; // Value lost; no caller determines it.
		public static readonly System.String[] SERV_CLASSNAME; // Value lost; no caller determines it.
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
		public static readonly System.String[] SERVICES_INORDER; // Value lost; no caller determines it.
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
		public static readonly System.String[] SERV_INORDER_CLASSNAME; // Value lost; no caller determines it.
	}
}

/*
 * DBError turns numeric driver error codes into SQLException, BatchUpdateException and SQLWarning
 * objects. Each code is an offset that is added to JDBC_ERROR_BASE to form the vendor code, and
 * findMessage turns the same offset into message text. On first use, findMessage loads a message
 * class by name and falls back to fixed text if that fails. Most throw helpers and the code-based
 * addSqlWarning skip codes 0 and EOJ_WAS_NULL, so callers can pass any status through them;
 * warnings are chained with setNextWarning. ErrorToSQLState maps an error number to a
 * five-character SQLState, first from an exact table and then from a range table; test and
 * printSqlException print sample exceptions through OracleLog.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

using oracle.jdbc;
using oracle.jdbc.driver;
using oracle.net.nl;

using oracle.jdbc2;

namespace oracle.jdbc.dbaccess
{
public partial class DBError
{
	/// <summary>
	/// Driver error codes are offsets from this base; the vendor code and message key both use base
	/// plus code, so code 23 becomes 17023 and the key "ORA-17023".
	/// </summary>
	public const int JDBC_ERROR_BASE = 17000;
	public const int JDBC_MAX_ERRORS = 500;
	/// <summary>
	/// Code 0 is the status that throwSqlException, check_error and the code-based addSqlWarning
	/// treat as no error, so they return without building anything.
	/// </summary>
	public const int EOJ_SUCCESS = 0;
	public const int EOJ_ERROR = 1;
	/// <summary>
	/// throwSqlException(IOException) reports every I/O failure under this code, which gives vendor
	/// code 17002.
	/// </summary>
	public const int EOJ_IOEXCEPTION = 2;
	public const int EOJ_INVALID_COLUMN_INDEX = 3;
	public const int EOJ_INVALID_COLUMN_TYPE = 4;
	public const int EOJ_UNSUPPORTED_COLUMN_TYPE = 5;
	public const int EOJ_INVALID_COLUMN_NAME = 6;
	public const int EOJ_INVALID_DYNAMIC_COLUMN = 7;
	public const int EOJ_CLOSED_CONNECTION = 8;
	public const int EOJ_CLOSED_STATEMENT = 9;
	public const int EOJ_CLOSED_RESULTSET = 10;
	public const int EOJ_EXHAUSTED_RESULTSET = 11;
	public const int EOJ_TYPE_CONFLICT = 12;
	/// <summary>
	/// This is the second status that throwSqlException and addSqlWarning pass over without acting;
	/// throwBatchUpdateException does not skip it and throws for it.
	/// </summary>
	public const int EOJ_WAS_NULL = 13;
	public const int EOJ_RESULTSET_BEFORE_FIRST_ROW = 14;
	public const int EOJ_STATEMENT_WAS_CANCELLED = 15;
	public const int EOJ_STATEMENT_TIMED_OUT = 16;
	public const int EOJ_CURSOR_ALREADY_INITIALIZED = 17;
	public const int EOJ_INVALID_CURSOR = 18;
	public const int EOJ_CAN_ONLY_DESCRIBE_A_QUERY = 19;
	public const int EOJ_INVALID_ROW_PREFETCH = 20;
	public const int EOJ_MISSING_DEFINES = 21;
	public const int EOJ_MISSING_DEFINES_AT_INDEX = 22;
	/// <summary>
	/// throwUnsupportedFeatureSqlException reports this code.
	/// </summary>
	public const int EOJ_UNSUPPORTED_FEATURE = 23;
	public const int EOJ_NO_DATA_READ = 24;
	public const int EOJ_IS_DEFINES_NULL_ERROR = 25;
	public const int EOJ_NUMERIC_OVERFLOW = 26;
	public const int EOJ_STREAM_CLOSED = 27;
	public const int EOJ_NO_NEW_DEFINE_IF_RESULT_SET_NOT_CLOSED = 28;
	public const int EOJ_READ_ONLY = 29;
	public const int EOJ_INVALID_TRANSLEVEL = 30;
	public const int EOJ_AUTO_CLOSE_ONLY = 31;
	/// <summary>
	/// Besides being an error code, the value 32 is passed as the third argument to
	/// OracleLog.config in test and to every OracleLog.print call in printSqlException.
	/// </summary>
	public const int EOJ_ROW_PREFETCH_NOT_ZERO = 32;
	public const int EOJ_MALFORMED_SQL92 = 33;
	public const int EOJ_NON_SUPPORTED_SQL92_TOKEN = 34;
	public const int EOJ_NON_SUPPORTED_CHAR_SET = 35;
	public const int EOJ_ORACLE_NUMBER_EXCEPTION = 36;
	public const int EOJ_FAIL_CONVERSION_UTF8_TO_UCS2 = 37;
	public const int EOJ_CONVERSION_BYTE_ARRAY_ERROR = 38;
	public const int EOJ_CONVERSION_CHAR_ARRAY_ERROR = 39;
	public const int EOJ_SUB_SUB_PROTOCOL_ERROR = 40;
	public const int EOJ_INVALID_IN_OUT_BINDS = 41;
	public const int EOJ_INVALID_BATCH_VALUE = 42;
	public const int EOJ_INVALID_STREAM_SIZE = 43;
	public const int EOJ_DATASET_ITEMS_NOT_ALLOCATED = 44;
	public const int EOJ_BEYOND_BINDS_BATCH = 45;
	public const int EOJ_INVALID_RANK = 46;
	public const int EOJ_TDS_FORMAT_ERROR = 47;
	public const int EOJ_UNDEFINED_TYPE = 48;
	public const int EOJ_INCONSISTENT_ADT = 49;
	public const int EOJ_NOSUCHELEMENT = 50;
	public const int EOJ_NOT_AN_OBJECT_TYPE = 51;
	public const int EOJ_INVALID_REF = 52;
	public const int EOJ_INVALID_SIZE = 53;
	public const int EOJ_INVALID_LOB_LOCATOR = 54;
	public const int EOJ_FAIL_CONVERSION_CHARACTER = 55;
	public const int EOJ_UNSUPPORTED_CHARSET = 56;
	public const int EOJ_CLOSED_LOB = 57;
	public const int EOJ_INVALID_NLS_RATIO = 58;
	public const int EOJ_CONVERSION_JAVA_ERROR = 59;
	public const int EOJ_FAIL_CREATE_DESC = 60;
	public const int EOJ_NO_DESCRIPTOR = 61;
	public const int EOJ_INVALID_REF_CURSOR = 62;
	public const int EOJ_NOT_IN_A_TRANSACTION = 63;
	public const int EOJ_DATABASE_IS_NULL = 64;
	public const int EOJ_CONV_WAS_NULL = 65;
	public const int EOJ_ACCESS_SPECIFIC_IMPL = 66;
	public const int EOJ_INVALID_URL = 67;
	public const int EOJ_INVALID_ARGUMENTS = 68;
	public const int EOJ_USE_XA_EXPLICIT = 69;
	public const int EOJ_INVALID_DATASIZE_LENGTH = 70;
	public const int EOJ_EXCEEDED_VARRAY_LENGTH = 71;
	public const int EOJ_VALUE_TOO_BIG = 72;
	public const int EOJ_LOGICAL_CONN_CLOSED = 73;
	public const int EOJ_INVALID_NAME_PATTERN = 74;
	public const int EOJ_INVALID_FORWARD_RSET_OP = 75;
	public const int EOJ_INVALID_READONLY_RSET_OP = 76;
	public const int EOJ_FAIL_REF_SETVALUE = 77;
	public const int EOJ_CONNECTIONS_ALREADY_EXIST = 78;
	public const int EOJ_USER_CREDENTIALS_FAIL = 79;
	public const int EOJ_INVALID_BATCH_COMMAND = 80;
	public const int EOJ_BATCH_ERROR = 81;
	public const int EOJ_NO_CURRENT_ROW = 82;
	public const int EOJ_NOT_ON_INSERT_ROW = 83;
	public const int EOJ_ON_INSERT_ROW = 84;
	public const int EOJ_UPDATE_CONFLICTS = 85;
	public const int EOJ_NULL_INSERET_ROW_VALUE = 86;
	public const int WARN_IGNORE_FETCH_DIRECTION = 87;
	public const int EOJ_UNSUPPORTED_SYNTAX = 88;
	public const int EOJ_INTERNAL_ERROR = 89;
	public const int EOJ_OPER_NOT_ALLOWED = 90;
	public const int WARN_ALTERNATE_RSET_TYPE = 91;
	public const int EOJ_NO_JDBC_AT_END_OF_CALL = 92;
	public const int EOJ_WARN_SUCCESS_WITH_INFO = 93;
	public const int EOJ_VERSION_MISMATCH = 94;
	public const int EOJ_NO_STMT_CACHE_SIZE = 95;
	public const int EOJ_STMT_CACHE_POOLC = 96;
	public const int EOJ_INVALID_ELEMENT_TYPE = 97;
	public const int EOJ_INVALID_EMPTYLOB_OP = 98;
	public const int EOJ_INVALID_INDEXTABLE_ARRAY_LENGTH = 99;
	public const int EOJ_INVALID_JAVA_OBJECT = 100;
	public const int EOJ_CONNECTIONPOOL_INVALID_PROPERTIES = 101;
	public const int EOJ_BFILE_IS_READONLY = 102;
	public const int EOJ_WRONG_CONNECTION_TYPE_FOR_METHOD = 103;
	public const int EOJ_NULL_SQL_STRING = 104;
	public const int EOJ_SESSION_TZ_NOT_SET = 105;
	public const int EOJ_CONNECTIONPOOL_INVALID_CONFIG = 106;
	public const int EOJ_CONNECTIONPOOL_INVALID_PROXY_TYPE = 107;
	public const int WARN_DEFINE_COLUMN_TYPE = 108;
	public const int EOJ_STANDARD_ENCODING_NOT_FOUND = 109;
	public const int EOJ_THIN_WARNING = 110;
	public const int EOJ_WARN_CONN_CACHE_TIMEOUT = 111;
	public const int EOJ_WARN_THREAD_TIMEOUT_INTERVAL = 112;
	public const int EOJ_WARN_THREAD_INTERVAL_TOO_BIG = 113;
	public const int EOJ_LOCAL_COMMIT_IN_GLOBAL_TXN = 114;
	public const int EOJ_LOCAL_ROLLBACK_IN_GLOBAL_TXN = 115;
	public const int EOJ_AUTOCOMMIT_IN_GLOBAL_TXN = 116;
	public const int EOJ_SETSVPT_IN_GLOBAL_TXN = 117;
	public const int EOJ_GETID_FOR_NAMED_SVPT = 118;
	public const int EOJ_GETNAME_FOR_UNNAMED_SVPT = 119;
	public const int EOJ_SETSVPT_WITH_AUTOCOMMIT = 120;
	public const int EOJ_ROLLBACK_WITH_AUTOCOMMIT = 121;
	public const int EOJ_ROLLBACK_TO_SVPT_IN_GLOBAL_TXN = 122;
	public const int EOJ_INVALID_STMT_CACHE_SIZE = 123;
	public const int EOJ_WARN_CACHE_INACTIVITY_TIMEOUT = 124;
	public const int EOJ_IMPROPER_STATEMENT_TYPE = 125;
	public const int EOJ_FIXED_WAIT_TIMEOUT = 126;
	public const int EOJ_WARN_CACHE_FIXEDWAIT_TIMEOUT = 127;
	public const int EOJ_INVALID_QUERY_STRING = 128;
	public const int EOJ_INVALID_DML_STRING = 129;
	public const int EOJ_INVALID_OBJECT_TO_CONVERT = 132;
	public const int EOJ_STMT_NOT_EXECUTED = 137;
	/// <summary>
	/// Codes from 200 upward give vendor codes from 17200; ErrorToSQLState maps these into the
	/// 17008 to 17404 range, so 203 (vendor 17203) gives "07501".
	/// </summary>
	public const int EOJ_HETEROXA_GET_UTF_OPENSTR = 200;
	public const int EOJ_HETEROXA_GET_UTF_CLOSESTR = 201;
	public const int EOJ_HETEROXA_GET_UTF_RMNAME = 202;
	public const int EOJ_HETEROXA_JHANDLE_SIZE = 203;
	public const int EOJ_HETEROXA_ARRAY_TOO_SHORT = 204;
	public const int EOJ_HETEROXA_SVCCTX_HANDLE = 205;
	public const int EOJ_HETEROXA_ENV_HANDLE = 206;
	public const int EOJ_HETEROXA_NULL_TNSENTRY = 207;
	public const int EOJ_HETEROXA_OPEN_RMERR = 213;
	public const int EOJ_HETEROXA_OPEN_INVAL = 215;
	public const int EOJ_HETEROXA_OPEN_PROTO = 216;
	public const int EOJ_HETEROXA_CLOSE_RMERR = 233;
	public const int EOJ_HETEROXA_CLOSE_INVAL = 235;
	public const int EOJ_HETEROXA_CLOSE_PROTO = 236;
	/// <summary>
	/// Codes from 401 to 444 are offsets above this value, so TTC0105 (412) reports vendor code
	/// 17412.
	/// </summary>
	public const int TTC_ERR_BASE = 400;
	/// <summary>
	/// ErrorToSQLState maps these vendor codes only through the range table. TTC0000 (401, vendor
	/// 17401) falls in 17008 to 17404 and gives "07501", TTC0110 (417) and TTC0209 (436) give
	/// "22000", and TTC0105 (412, vendor 17412) matches nothing and gives "99999".
	/// </summary>
	public const int TTC0000 = 401;
	public const int TTC0001 = 402;
	public const int TTC0002 = 403;
	public const int TTC0003 = 404;
	public const int TTC0004 = 405;
	public const int TTC0005 = 406;
	public const int TTC0100 = 407;
	public const int TTC0101 = 408;
	public const int TTC0102 = 409;
	public const int TTC0103 = 410;
	public const int TTC0104 = 411;
	public const int TTC0105 = 412;
	public const int TTC0106 = 413;
	public const int TTC0107 = 414;
	public const int TTC0108 = 415;
	public const int TTC0109 = 416;
	public const int TTC0110 = 417;
	public const int TTC0111 = 418;
	public const int TTC0112 = 419;
	public const int TTC0113 = 420;
	public const int TTC0114 = 421;
	public const int TTC0115 = 422;
	public const int TTC0116 = 423;
	public const int TTC0117 = 424;
	public const int TTC0118 = 425;
	public const int TTC0119 = 426;
	public const int TTC0120 = 427;
	public const int TTC0200 = 428;
	public const int TTC0201 = 429;
	public const int TTC0202 = 430;
	public const int TTC0203 = 431;
	public const int TTC0204 = 432;
	public const int TTC0205 = 433;
	public const int TTC0206 = 434;
	public const int TTC0207 = 435;
	public const int TTC0208 = 436;
	public const int TTC0209 = 437;
	public const int TTC0210 = 438;
	public const int TTC0211 = 439;
	public const int TTC0212 = 440;
	public const int TTC0213 = 441;
	public const int TTC0214 = 442;
	public const int TTC0216 = 443;
	public const int TTC0217 = 444;
	/// <summary>
	/// Set only after the message class loads; if loading fails it stays false and every later
	/// findMessage call tries again.
	/// </summary>
	private static bool m_loadedMessages = false;
	/// <summary>
	/// Stays null until the reflective load in findMessage succeeds, and findMessage builds
	/// fallback text for as long as it is null.
	/// </summary>
	private static Message m_message;
	/// <summary>
	/// This must name a class that Class.forName can find, that can be created without arguments
	/// and that can be cast to Message. If the class is missing or cannot be created, the messages
	/// fall back to the fixed text.
	/// </summary>
	private static string m_msgClassName = "oracle.jdbc.dbaccess.Message11";
	
	/// <summary>
	/// This is the exact-match table, and ErrorToSQLState searches it before the ranges, so an
	/// entry here overrides any range that also covers the number. In C# a leading zero does not
	/// make a literal octal, so 00600 is 600 and 01401 is 1401.
	/// </summary>
	[JavaFlags(24)]
	public static readonly SQLStateMapping[] mappings = new SQLStateMapping[]{new SQLStateMapping(0, "00000"), new SQLStateMapping(32, "08000"), new SQLStateMapping(902, "22018"), new SQLStateMapping(909, "21000"), new SQLStateMapping(911, "42000"), new SQLStateMapping(917, "42000"), new SQLStateMapping(923, "42000"), new SQLStateMapping(942, "42000"), new SQLStateMapping(955, "42000"), new SQLStateMapping(00600, "XX000"), new SQLStateMapping(01401, "22001"), new SQLStateMapping(01407, "23000"), new SQLStateMapping(01408, "23000"), new SQLStateMapping(01722, "22018"), new SQLStateMapping(01843, "22008"), new SQLStateMapping(01847, "22008")};
	/// <summary>
	/// Both bounds are inclusive and the entries are searched in order, with the first match
	/// winning. For example, 12155 gives "08003", 17417 gives "22000", and 17002 matches no entry
	/// and gives "99999".
	/// </summary>
	[JavaFlags(24)]
	public static readonly SQLStateRange[] ranges = new SQLStateRange[]{new SQLStateRange(1, 99, "42000"), new SQLStateRange(12150, 12159, "08003"), new SQLStateRange(17008, 17404, "07501"), new SQLStateRange(17417, 17417, "22000"), new SQLStateRange(17436, 17436, "22000")};
	
	/// <summary>
	/// Builds the exception without throwing it; unlike throwSqlException, codes 0 and EOJ_WAS_NULL
	/// still produce an exception here. The SQLState is always null.
	/// </summary>
	public static java.sql.SQLException newSqlException(int param0, object param1)
	{
		string message = DBError.findMessage(param0, param1);
		// For example, EOJ_INVALID_COLUMN_INDEX (3) gives vendor code 17003, the same value
		// getVendorCode returns.
		int vendorCode = DBError.JDBC_ERROR_BASE + param0;
		return new java.sql.SQLException(message, null, vendorCode);
	}

	/// <summary>
	/// Builds the exception with no message argument, so under the fallback text nothing follows
	/// the notice.
	/// </summary>
	public static java.sql.SQLException newSqlException(int param0)
	{
		return DBError.newSqlException(param0, null);
	}

	/// <summary>
	/// Throws every time with exactly the text, SQLState and vendor code given; no base is added
	/// and no code is skipped, so the caller must pass a full vendor code.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public static void throwSqlException(string param0, string param1, int param2)
	{
		throw new java.sql.SQLException(param0, param1, param2);
	}

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public static void throwSqlException(int param0, object param1)
	{
		string message;
		int vendorCode;
		java.sql.SQLException exception;
		
		// Code 0 and EOJ_WAS_NULL are not failures, so this returns without throwing for them.
		// Callers can pass any status through it.
		if ((param0 != 0) && (param0 != DBError.EOJ_WAS_NULL))
		{
			message = DBError.findMessage(param0, param1);
			// For example, EOJ_CLOSED_CONNECTION (8) gives vendor code 17008 and message key
			// "ORA-17008".
			vendorCode = DBError.JDBC_ERROR_BASE + param0;
			exception = new java.sql.SQLException(message, null, vendorCode);
			throw exception;
		}
	}

	/// <summary>
	/// For codes 0 and EOJ_WAS_NULL, the caller's exception param0 is neither thrown nor linked,
	/// and the call simply returns.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public static void throwSqlException(java.sql.SQLException param0, int param1, object param2)
	{
		string message;
		int vendorCode;
		java.sql.SQLException exception;
		
		if ((param1 != 0) && (param1 != DBError.EOJ_WAS_NULL))
		{
			message = DBError.findMessage(param1, param2);
			vendorCode = DBError.JDBC_ERROR_BASE + param1;
			exception = new java.sql.SQLException(message, null, vendorCode);
			// The caller's exception goes after the new one in the chain, so the driver message is
			// seen first.
			exception.setNextException(param0);
			throw exception;
		}
	}

	/// <summary>
	/// An I/O failure becomes the driver's EOJ_IOEXCEPTION error with the I/O message as its
	/// argument.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public static void throwSqlException(java.io.IOException param0)
	{
		// param0 must be non-null. If its message is null, findMessage gets a null argument and
		// the fallback text ends at the notice with no suffix.
		DBError.throwSqlException(DBError.EOJ_IOEXCEPTION, param0.getMessage());
	}

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public static void throwSqlException(int param0)
	{
		// Passes a null argument, so the same skip rule for 0 and EOJ_WAS_NULL applies.
		DBError.throwSqlException(param0, null);
	}

	/// <summary>
	/// Sets param0's next exception to a new one built from the given parts; param0 must be
	/// non-null.
	/// </summary>
	public static void addSqlException(java.sql.SQLException param0, string param1, string param2, int param3)
	{
		param0.setNextException(new java.sql.SQLException(param1, param2, param3));
	}

	/// <summary>
	/// param0 must be non-null, because its message, SQLState and error code are read to build the
	/// batch exception.
	/// </summary>
	[JavaThrownExceptions("1;oracle/jdbc2/BatchUpdateException;")]
	public static void throwBatchUpdateException(java.sql.SQLException param0, int param1, int[] param2)
	{
		int index;
		int[] updateCounts;

		// A negative count is treated as zero. With no counts array the exception gets an empty
		// one; if the count covers the whole array, that array is passed on as is and not copied.
		index = 0;
		if (param1 < 0)
			param1 = 0;
		if (param2 == null)
		{
			updateCounts = new int[0];
		}
		else if (param1 >= param2.Length)
		{
			updateCounts = param2;
		}
		else
		{
			// Keeps only the first param1 counts, for example param1 2 with {1,1,1,1} gives {1,1}.
			updateCounts = new int[param1];
			index = 0;
			while (index < param1)
			{
				updateCounts[index] = param2[index];
				index++;
			}
		}
		// Copies the message, SQLState and error code from the cause and links it as the next
		// exception, so both stay in the chain.
		oracle.jdbc2.BatchUpdateException exception = new oracle.jdbc2.BatchUpdateException(param0.getMessage(), param0.getSQLState(), param0.getErrorCode(), updateCounts);
		exception.setNextException(param0);
		throw exception;
	}

	/// <summary>
	/// Unlike the code-based overloads, this one never skips a code and always throws. param2 is
	/// used as the vendor code exactly as given.
	/// </summary>
	[JavaThrownExceptions("1;oracle/jdbc2/BatchUpdateException;")]
	public static void throwBatchUpdateException(string param0, string param1, int param2, int param3, int[] param4)
	{
		int index;
		int[] updateCounts;

		// Same trimming as the overload above: a negative count becomes zero, a null array becomes
		// empty, and only the leading counts are kept.
		index = 0;
		if (param3 < 0)
			param3 = 0;
		if (param4 == null)
		{
			updateCounts = new int[0];
		}
		else if (param3 >= param4.Length)
		{
			updateCounts = param4;
		}
		else
		{
			updateCounts = new int[param3];
			index = 0;
			while (index < param3)
			{
				updateCounts[index] = param4[index];
				index++;
			}
		}
		throw new oracle.jdbc2.BatchUpdateException(param0, param1, param2, updateCounts);
	}

	[JavaThrownExceptions("1;oracle/jdbc2/BatchUpdateException;")]
	public static void throwBatchUpdateException(int param0, object param1, int param2, int[] param3)
	{
		string message;
		int vendorCode;

		// Only code 0 returns without throwing here; EOJ_WAS_NULL still throws, unlike
		// throwSqlException.
		if (param0 != 0)
		{
			message = DBError.findMessage(param0, param1);
			vendorCode = DBError.JDBC_ERROR_BASE + param0;
			// The SQLState is null, and the counts go through the trimming in the overload above.
			// For example, EOJ_BATCH_ERROR (81) with count 1 and {1,1} throws vendor code 17081
			// with counts {1}.
			DBError.throwBatchUpdateException(message, null, vendorCode, param2, param3);
		}
	}

	[JavaThrownExceptions("1;oracle/jdbc2/BatchUpdateException;")]
	public static void throwBatchUpdateException(int param0, int param1, int[] param2)
	{
		// Passes a null message argument; code 0 still returns without throwing.
		DBError.throwBatchUpdateException(param0, null, param1, param2);
	}

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public static void throwUnsupportedFeatureSqlException()
	{
		// This never returns normally, because 23 is neither 0 nor EOJ_WAS_NULL.
		DBError.throwSqlException(DBError.EOJ_UNSUPPORTED_FEATURE, null);
	}

	[JavaThrownExceptions("1;java/io/IOException;")]
	public static void SQLToIOException(java.sql.SQLException param0)
	{
		// Only the message is carried over; the SQLState, error code and any chained exceptions of
		// param0 are not part of the new IOException.
		java.io.IOException ioException1 = new java.io.IOException(param0.getMessage());
		throw ioException1;
	}

	/// <summary>
	/// The message object is loaded by class name through reflection. A missing class or failed
	/// construction is swallowed, and the fallback text is used instead.
	/// </summary>
	[JavaFlags(8)]
	public static string findMessage(int param0, object param1)
	{
		if (!DBError.m_loadedMessages)
		{
			try
			{
				// Class.forName finds the class and newInstance runs its no-argument constructor.
				// A checked failure from either leaves m_message null, so the fallback text below
				// is used.
				DBError.m_message = (Message)java.lang.Class.forName(DBError.m_msgClassName).newInstance();
				DBError.m_loadedMessages = true;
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
		// The key is built the same way on both paths, so the loaded messages and the fallback
		// text both start from "ORA-" plus the vendor code.
		string key = DBError.getMsgKey(param0);
		// Fallback text is the key plus a fixed notice, for example "ORA-17023: (no message for
		// error)", followed by the argument when there is one.
		if (DBError.m_message == null)
		{
			if (param1 == null)
			{
				java.lang.StringBuffer stringBuffer1 = new java.lang.StringBuffer(StringImpl.valueOf((object)key));
				return stringBuffer1.append(": (no message for error)").ToString();
			}
		
			java.lang.StringBuffer stringBuffer2 = new java.lang.StringBuffer(StringImpl.valueOf((object)key));
			return stringBuffer2.append(": (no message for error) ").append(param1).ToString();
		}
		
		// How the key and argument become text is left to the loaded Message object's msg method.
		return DBError.m_message.msg(key, param1);
	}

	/// <summary>
	/// Passing a null head makes addSqlWarning return the new warning itself, so this returns a
	/// standalone warning.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public static java.sql.SQLWarning newSqlWarning(string param0, string param1, int param2)
	{
		return DBError.addSqlWarning(null, param0, param1, param2);
	}

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public static java.sql.SQLWarning newSqlWarning(int param0, object param1)
	{
		return DBError.addSqlWarning(null, param0, param1);
	}

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public static java.sql.SQLWarning newSqlWarning(int param0)
	{
		return DBError.addSqlWarning(null, param0, null);
	}

	/// <summary>
	/// With no chain, the new warning is returned as the head. Otherwise it is attached with
	/// setNextWarning and the existing head is returned.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public static java.sql.SQLWarning addSqlWarning(java.sql.SQLWarning param0, string param1, string param2, int param3)
	{
		java.sql.SQLWarning sqlWarning1 = new java.sql.SQLWarning(param1, param2, param3);
		java.sql.SQLWarning sqlWarning2 = sqlWarning1;
		if (param0 == null)
			return sqlWarning2;
		// java.sql.SQLWarning.setNextWarning adds the new warning at the end of the chain, so
		// warnings stay in the order they were added.
		param0.setNextWarning(sqlWarning2);
		return param0;
	}

	/// <summary>
	/// Merges two chains. If param0 is null, param1 is returned unchanged, and if both are null the
	/// result is null.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public static java.sql.SQLWarning addSqlWarning(java.sql.SQLWarning param0, java.sql.SQLWarning param1)
	{
		if (param0 == null)
			return param1;
		param0.setNextWarning(param1);
		return param0;
	}

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public static java.sql.SQLWarning addSqlWarning(java.sql.SQLWarning param0, int param1, object param2)
	{
		string message;
		int vendorCode;

		// Codes 0 and EOJ_WAS_NULL add nothing and return the chain unchanged, which may be null.
		if ((param1 != 0) && (param1 != DBError.EOJ_WAS_NULL))
		{
			message = DBError.findMessage(param1, param2);
			vendorCode = DBError.JDBC_ERROR_BASE + param1;
			// The text gets a "Warning: " prefix and the SQLState is null. Under the fallback
			// text, WARN_IGNORE_FETCH_DIRECTION (87) gives "Warning: ORA-17087: (no message for
			// error)" with vendor code 17087.
			return DBError.addSqlWarning(param0, "Warning: " + message, null, vendorCode);
		}
		return param0;
	}

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public static java.sql.SQLWarning addSqlWarning(java.sql.SQLWarning param0, int param1)
	{
		// Passes a null argument; for 0 or EOJ_WAS_NULL the chain comes back unchanged.
		return DBError.addSqlWarning(param0, param1, null);
	}

	/// <summary>
	/// The check_error overloads only forward to throwSqlException, so they follow the same rules,
	/// including returning quietly for 0 and EOJ_WAS_NULL.
	/// </summary>
	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public static void check_error(java.io.IOException param0)
	{
		DBError.throwSqlException(param0);
	}

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public static void check_error(int param0, object param1)
	{
		DBError.throwSqlException(param0, param1);
	}

	[JavaThrownExceptions("1;java/sql/SQLException;")]
	public static void check_error(int param0)
	{
		DBError.throwSqlException(param0, null);
	}

	/// <summary>
	/// Codes found in neither table map to "99999".
	/// </summary>
	public static string ErrorToSQLState(int param0)
	{
		int j;
		// The exact table is searched first. For example, 32 is listed there as "08000" and also
		// lies in the 1 to 99 range for "42000", and the result is "08000".
		for (int i = 0; i < DBError.mappings.Length; i++)
		{
			if (param0 == DBError.mappings[i].err)
				return DBError.mappings[i].SQLState;
		}
		j = 0;
		// This search is reached only when no exact entry matched. For example, 17008 falls in
		// 17008 to 17404 and gives "07501".
		while (j < DBError.ranges.Length)
		{
			if ((param0 >= DBError.ranges[j].low) && (param0 <= DBError.ranges[j].high))
				return DBError.ranges[j].SQLState;
			j++;
		}
		return "99999";
	}
	
	/// <summary>
	/// There is no range check, so any int is accepted; a value near int.MaxValue would overflow
	/// the sum.
	/// </summary>
	public static int getVendorCode(int param0)
	{
		return DBError.JDBC_ERROR_BASE + param0;
	}

	/// <summary>
	/// Always formats base plus offset, so an offset of 999 gives "ORA-17999" whether or not a
	/// message exists for it.
	/// </summary>
	[JavaFlags(8)]
	public static string getMsgKey(int param0)
	{
		return "ORA-" + java.lang.Integer.toString(DBError.JDBC_ERROR_BASE + param0);
	}

	/// <summary>
	/// Sets up logging to standard output and prints sample exceptions; the handler of the
	/// EOJ_WAS_NULL call never runs, because EOJ_WAS_NULL does not throw.
	/// </summary>
	public static void test()
	{
		oracle.jdbc.driver.OracleLog.config(0, 1, DBError.EOJ_ROW_PREFETCH_NOT_ZERO);
		oracle.jdbc.driver.OracleLog.setSubmodMask(1, 4);
		oracle.jdbc.driver.OracleLog.setLogStream(java.lang.System.@out);
		try
		{
			// This exception is built directly, so its SQLState "sql_state_1" and its raw error
			// code 25 are printed as given, with no base added.
			java.sql.SQLException sqlException3 = new java.sql.SQLException("exception_message_1", "sql_state_1", DBError.EOJ_IS_DEFINES_NULL_ERROR);
			throw sqlException3;
		}
		catch (java.sql.SQLException sqlException1)
		{
			java.sql.SQLException sqlException2 = sqlException1;
			DBError.printSqlException(sqlException2);
			try
			{
				// TTC0105 (412) throws vendor code 17412, with message key "ORA-17412" and
				// "object_string" as the message argument.
				int num11 = DBError.TTC0105;
				string string4 = "object_string";
				DBError.throwSqlException(num11, string4);
			}
			catch (java.sql.SQLException sqlException13)
			{
				sqlException2 = sqlException13;
				DBError.printSqlException(sqlException2);
			}
			try
			{
				// Code 6 throws vendor code 17006 with no message argument.
				DBError.throwSqlException(6, null);
			}
			catch (java.sql.SQLException sqlException14)
			{
				sqlException2 = sqlException14;
				DBError.printSqlException(sqlException2);
			}
			try
			{
				// Code 999 throws vendor code 17999, and its key is formatted even though no
				// constant in this class uses that offset.
				DBError.throwSqlException(999, null);
			}
			catch (java.sql.SQLException sqlException15)
			{
				sqlException2 = sqlException15;
				DBError.printSqlException(sqlException2);
			}
			try
			{
				DBError.throwSqlException(DBError.EOJ_WAS_NULL, null);
			}
			catch (java.sql.SQLException sqlException16)
			{
				sqlException2 = sqlException16;
				DBError.printSqlException(sqlException2);
			}
			java.io.IOException ioException1;
			try
			{
				// The I/O message becomes the argument of EOJ_IOEXCEPTION, so the printed vendor
				// code is 17002 whatever the text says.
				ioException1 = new java.io.IOException("ORA-00601: cleanup lock conflict");
				DBError.throwSqlException(ioException1);
			}
			catch (java.sql.SQLException sqlException17)
			{
				sqlException2 = sqlException17;
				DBError.printSqlException(sqlException2);
			}
			try
			{
				ioException1 = new java.io.IOException("some unknown io exception");
				DBError.throwSqlException(ioException1);
			}
			catch (java.sql.SQLException sqlException18)
			{
				sqlException2 = sqlException18;
				DBError.printSqlException(sqlException2);
				return;
			}
		}
	}

	/// <summary>
	/// Writes the message, SQLState and error code through OracleLog, on the same log settings that
	/// test configures.
	/// </summary>
	public static void printSqlException(java.sql.SQLException param0)
	{
		oracle.jdbc.driver.OracleLog.print(null, 1, 4, DBError.EOJ_ROW_PREFETCH_NOT_ZERO, "SQLException:");
		java.lang.StringBuffer stringBuffer1 = new java.lang.StringBuffer("  message  = \"");
		oracle.jdbc.driver.OracleLog.print(null, 1, 4, DBError.EOJ_ROW_PREFETCH_NOT_ZERO, stringBuffer1.append(param0.getMessage()).append("\"").ToString());
		java.lang.StringBuffer stringBuffer2 = new java.lang.StringBuffer("  SQLState = \"");
		// For exceptions built by this class the SQLState is null, and StringBuffer.append writes
		// it as the text null inside the quotes.
		oracle.jdbc.driver.OracleLog.print(null, 1, 4, DBError.EOJ_ROW_PREFETCH_NOT_ZERO, stringBuffer2.append(param0.getSQLState()).append("\"").ToString());
		java.lang.StringBuffer stringBuffer3 = new java.lang.StringBuffer("  errCode  = ");
		oracle.jdbc.driver.OracleLog.print(null, 1, 4, DBError.EOJ_ROW_PREFETCH_NOT_ZERO, stringBuffer3.append(param0.getErrorCode()).ToString());
	}

	/// <summary>
	/// Every other member shown is static, so an instance has no state of its own.
	/// </summary>
	public DBError()
	{
	}

	[JavaFlags(4227072)]
	public override string ToString()
	{
		// ObjectImpl.jloToString produces the text for ToString.
		return ObjectImpl.jloToString(this);
	}

	/// <summary>
	/// The ObjectImpl.clone call comes before the memberwise copy, so any exception it throws
	/// happens before a copy is made.
	/// </summary>
	[JavaFlags(4227076)]
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		return base.MemberwiseClone();
	}
}
}

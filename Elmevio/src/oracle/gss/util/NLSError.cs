/*
 * Turns a numeric error code into a thrown java.sql.SQLException whose text comes from NLSMessage,
 * keyed by the code with an "ORA-" prefix.
 */
namespace oracle.gss.util
{
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	
	public class NLSError
	{
		public const int EOJ_FAIL_CONVERSION_UTF8_TO_UCS2 = 17037;

		public const int EOJ_CONVERSION_BYTE_ARRAY_ERROR = 17038;

		public const int EOJ_FAIL_CONVERSION_CHARACTER = 17055;

		public const int EOJ_UNSUPPORTED_CHARSET = 17056;

		public NLSError() : base()
		{
		}

		[JavaThrownExceptions("1;java/sql/SQLException;")]
		public static void throwSQLException(int param0, object param1)
		{
			string str = NLSMessage.msg(new java.lang.StringBuffer("ORA-").append(param0).ToString(), param1);
			throw new java.sql.SQLException(str, null, param0);
		}

		[JavaFlags(4227072)]
		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
    }
}

/*
 * Static error helpers for the SQL layer. warn logs a message under the OdlSQL warning type, both
 * err overloads throw ODLSqlException, and ensure throws when its condition is false.
 */
namespace elmevio.odl_sql.common;

using System;

using JavaFlags = com.ms.vjsharp.cor.JavaFlags;

using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;

using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;

using RuntimeException = java.lang.RuntimeException;

using ElmevioLogFact = elmevio.log.fact.ElmevioLogFact;

using WarningMsgType = elmevio.log.types.WarningMsgType;

public class ODLSqlErr
{
	public static void warn(String msg)
	{
		ElmevioLogFact.getInstance().log(WarningMsgType.createOdlSQL(), msg);
	}

	/// <summary>
	/// Declared to return RuntimeException but never returns normally, so callers can write it
	/// after throw.
	/// </summary>
	public static RuntimeException err()
	{
		throw new ODLSqlException();
	}

	public static RuntimeException err(String msg)
	{
		throw new ODLSqlException(msg);
	}

	/// <summary>
	/// A false condition throws an ODLSqlException with no message.
	/// </summary>
	public static void ensure(bool b)
	{
		if (!b)
		{
			err();
		}
	}

	public ODLSqlErr() : base()
	{
	}

	[JavaFlags(4227076)]
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public virtual object MemberwiseClone()
	{
		ObjectImpl.clone(this);
		var clone = (ODLSqlErr)base.MemberwiseClone();
		return clone;
	}

	[JavaFlags(4227073)]
	public override String ToString()
	{
		return ObjectImpl.jloToString(this);
	}
};

/*
 * Unchecked exception derived from RuntimeException, raised by ODLSqlErr with or without a
 * message.
 */
namespace elmevio.odl_sql.common;

using System;

using JavaFlags = com.ms.vjsharp.cor.JavaFlags;

using JavaThrownExceptions = com.ms.vjsharp.cor.JavaThrownExceptions;

using ObjectImpl = com.ms.vjsharp.lang.ObjectImpl;

using RuntimeException = java.lang.RuntimeException;

public class ODLSqlException : RuntimeException
{
	public ODLSqlException(String msg) : base(msg)
	{
	}

	public ODLSqlException() : base()
	{
	}

	[JavaFlags(4227076)]
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public new virtual object MemberwiseClone()
	{
		// ObjectImpl.clone runs before the base copy is cast to ODLSqlException.
		ObjectImpl.clone(this);
		var clone = (ODLSqlException)base.MemberwiseClone();
		return clone;
	}
};

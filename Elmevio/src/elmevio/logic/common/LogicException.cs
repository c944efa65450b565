/*
 * Unchecked exception raised by LogicErr for failed logic checks and unhandled grid kinds; it
 * carries an optional message and nothing else.
 */
namespace elmevio.logic.common;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

public class LogicException : java.lang.RuntimeException
{
	public LogicException(System.String msg) : base(msg)
	{
	}

	public LogicException()
	{
	}

	[JavaFlags(4227076)]
	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	public new virtual System.Object MemberwiseClone()
	{
		ObjectImpl.
		clone(this);
		System.Object result =base.
		MemberwiseClone();
		return result;
	}
}

/*
 * Holds the helpers for logic-layer problems. Two of them log a message of a fixed type through
 * the shared log singleton, and the others end execution by throwing LogicException.
 */
namespace elmevio.logic.common;

using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using elmevio.log.fact;
using elmevio.log.types;

public class LogicErr
{
	/// <summary>
	/// This logs only a warning, so processing carries on after the call.
	/// </summary>
	public static void inconsitentData(System.String msg)
	{
		ElmevioLogFact.getInstance().log(WarningMsgType.createInconsistentData(),msg);
	}

	public static void incorrectExpr(System.String msg)
	{
		ElmevioLogFact.getInstance().log(InfoMsgType.createExprError(),msg);
	}

	/// <summary>
	/// Never returns normally; the RuntimeException return type lets callers write throw
	/// LogicErr.err().
	/// </summary>
	public static java.lang.RuntimeException err()
	{
		throw new LogicException();
	}

	public static java.lang.RuntimeException err(System.String msg)
	{
		throw new LogicException(msg);
	}

	/// <summary>
	/// A false condition throws a LogicException with no message.
	/// </summary>
	public static void ensure(bool b)
	{
		if (b == false) {
		    err();
		}
	}

	[JavaFlags(4227073)]
	public override System.String ToString()
	{
		System.String result =ObjectImpl.
		jloToString(this);
		return result;
	}

	[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
	[JavaFlags(4227076)]
	public virtual System.Object MemberwiseClone()
	{
		ObjectImpl.
		clone(this);
		System.Object result =base.
		MemberwiseClone();
		return result;
	}
}

/*
 * Serves as a lock and wait object for the other classes, and turns the checked
 * InterruptedException from ObjectImpl.wait into the unchecked InterruptedError so callers need
 * not declare it.
 */
using com.ms.vjsharp.cor;
namespace ocean.common
{
	public class Monitor
	{
		public virtual void waitFully()
		{
			try
			{
				com.ms.vjsharp.lang.ObjectImpl.wait(this);
			}
			catch (java.lang.InterruptedException e)
			{
				throw new Monitor.InterruptedError(e);
			}
		}
		public virtual void waitFully(long t)
		{
			try
			{
				// t is the timeout passed on to ObjectImpl.wait, as in Java's wait(long), counted
				// in milliseconds.
				com.ms.vjsharp.lang.ObjectImpl.wait(this, t);
			}
			catch (java.lang.InterruptedException e)
			{
				throw new Monitor.InterruptedError(e);
			}
		}
		public Monitor()
			: base()
		{
		}
		[JavaFlags(4227076), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}
		[JavaFlags(4227073)]
		public override string ToString()
		{
			string result = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return result;
		}
		[JavaFlags(41)]
		public class InterruptedError : java.lang.Error
		{
			/// <summary>
			/// Only the message of e is kept; e itself is not set as the cause.
			/// </summary>
			public InterruptedError(java.lang.InterruptedException e)
				: base(((java.lang.Throwable)e).getMessage())
			{
			}
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227076)]
			public override object MemberwiseClone()
			{
				com.ms.vjsharp.lang.ObjectImpl.clone(this);
				object result = base.MemberwiseClone();
				return result;
			}
		}
	}
}

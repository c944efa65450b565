/*
 * Lock object whose waits turn Java's checked InterruptedException into the unchecked
 * InterruptedError.
 */
using java.lang;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace zalvoza.ocean.common
{
	public class Monitor
	{
		public class InterruptedError : global::ocean.common.BaseRuntimeException
		{
			public InterruptedError(InterruptedException e)
				: base((System.Exception)e)
			{
			}
		}

		public Monitor()
		{
		}
		
		public virtual void waitFully()
		{
			try {
				// As with Java wait, the caller must hold this object's lock and should re-check
				// its condition in a loop after waking.
				ObjectImpl.wait(this);
			} catch (InterruptedException theE) {
				throw new InterruptedError(theE);
			}
		}
		
		public virtual void waitFully(long t)
		{
			try {
				ObjectImpl.wait(this, t);
			} catch (InterruptedException theE) {
				throw new InterruptedError(theE);
			}
		}
	}
}

/*
 * Adapts an ArgProcHandler delegate to the ArgProc interface; run passes its argument straight to
 * the delegate.
 */
using ocean.common;

namespace ocean.delegates
{
	public class ArgProcDelegate : ArgProc
	{
		private readonly ArgProcHandler handler;
		
		public ArgProcDelegate(ArgProcHandler handler)
		{
			this.handler = handler;
		}
		public virtual void run(object o)
		{
			handler.Invoke(o);
		}
	}
}

/*
 * Adapts a parameterless ProcHandler delegate to the Proc interface; run simply invokes the
 * delegate.
 */
using ocean.common;

namespace ocean.delegates
{
	public class ProcDelegate : Proc
	{
		private readonly ProcHandler handler;
		
		public ProcDelegate(ProcHandler handler)
		{
			this.handler = handler;
		}
		public virtual void run()
		{
			handler.Invoke();
		}
	}
}

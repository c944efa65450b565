/*
 * Abstract sink for Runnables. The two shared instances hand each proc straight to the thread
 * pool, FT at normal priority and FT_LOW at low priority, without queueing of their own.
 */
using java.lang;
using com.ms.vjsharp.cor;

namespace zalvoza.ocean.common
{
	public abstract class ProcDispatcher
	{
		public static ProcDispatcher FT = new PoolDispatcher();
		public static ProcDispatcher FT_LOW = new LowPriorityPoolDispatcher();

		public abstract void postProc(Runnable proc);

		public ProcDispatcher()
		{
		}
		
		public class PoolDispatcher : ProcDispatcher
		{
			public override void postProc(Runnable proc)
			{
				ThreadPool.start(proc);
			}
			
			public PoolDispatcher()
			{
			}
		}
		
		public class LowPriorityPoolDispatcher : ProcDispatcher
		{
			public override void postProc(Runnable proc)
			{
				ThreadPool.startLowPriority(proc);
			}
			
			public LowPriorityPoolDispatcher()
			{
			}
		}
	}
}

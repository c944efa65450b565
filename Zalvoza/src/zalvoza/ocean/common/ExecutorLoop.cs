/*
 * Schedules a proc with SyncInvoker and runs it on a pool thread. While that proc runs, set only
 * records the latest request, and doInvoke posts it afterwards. Example: A fires and is running,
 * then set(B) and set(C) arrive. B is overwritten, and C is scheduled with its own time once A
 * returns.
 */
using java.lang;
using com.ms.vjsharp.lang;

namespace zalvoza.ocean.common
{
	public class ExecutorLoop
	{
		private readonly Monitor @lock;
		private SyncInvoker item;

		private bool busy;

		private Runnable waitingProc;
		private long waitingTime;

		public virtual void set(long time, Runnable proc)
		{
			Monitor sync = this.@lock;
			System.Threading.Monitor.Enter(sync);
			try {
				if (busy) {
					waitingProc = proc;
					waitingTime = time;
				}else {
					// Cancelling the pending item first means only the newest set call stays
					// scheduled.
					cancelItem();
					setItem(time, proc);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(sync);
			}
		}
		
		private void cancelItem()
		{
			if (item != null) {
				item.remove();
				item = null;
			}
		}
		
		public virtual void remove()
		{
			Monitor sync = this.@lock;
			System.Threading.Monitor.Enter(sync);
			try {
				if (busy)
					waitingProc = null;
				else
					cancelItem();
			}
			finally
			{
				System.Threading.Monitor.Exit(sync);
			}
		}
		
		private void setItem(long time, Runnable proc)
		{
			item = SyncInvoker.post(@lock, time, new ScheduledProc(this, proc));
		}
		
		private void doInvoke(Runnable proc)
		{
			try {
				proc.run();
			} finally {
				Monitor sync = this.@lock;
				System.Threading.Monitor.Enter(sync);
				try {
					busy = false;
					if (waitingProc != null) {
						setItem(waitingTime, waitingProc);
						waitingProc = null;
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(sync);
				}
			}
		}
		
		public ExecutorLoop()
		{
			@lock = new Monitor();
		}

		public class ScheduledProc : Runnable
		{
			private ExecutorLoop outer;
			
			public readonly Runnable proc;
			
			public virtual void run()
			{
				this.outer.busy = true;
				this.outer.item = null;
				ThreadPool.start(new InvokeProc(this));
			}
			
			public ScheduledProc(ExecutorLoop outer, Runnable proc)
			{
				this.outer = outer;
				this.proc = proc;
			}

			public class InvokeProc : Runnable
			{
				private ScheduledProc outer;
				
				public virtual void run()
				{
					this.outer.outer.doInvoke(this.outer.proc);
				}
				
				public InvokeProc(ScheduledProc outer)
				{
					this.outer = outer;
				}
			}
		}
	}
}

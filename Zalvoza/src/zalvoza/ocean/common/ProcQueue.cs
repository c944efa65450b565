/*
 * Runs posted procs one at a time on the thread pool. The first post to an idle queue starts a
 * Worker, which keeps taking procs until the list is empty.
 */
using java.lang;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace zalvoza.ocean.common
{
	public partial class ProcQueue : zalvoza.ocean.common.ProcDispatcher
	{
		private Monitor @lock = new Monitor();

		private RunnableList rl = new RunnableList();
		private bool active;

		public override void postProc(Runnable r)
		{
			bool dispatch = false;

			Monitor sync = this.@lock;
			System.Threading.Monitor.Enter(sync);
			try {
				rl.put(r);

				if (!active) {
					active = true;
					dispatch = true;
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(sync);
			}

			if (dispatch)
				ThreadPool.start(new Worker(this));
		}

		private partial class Worker : Runnable
		{
			private ProcQueue outer;
			
			public Worker(ProcQueue outer)
			{
				this.outer = outer;
			}

			public virtual void run()
			{
				while (true) {
					Runnable r;
					lock (outer.@lock) {
						if (outer.rl.empty()) {
							// Clearing active under the same lock as the empty check means a
							// concurrent post is either run by this Worker or sees active false
							// and starts a new one.
							outer.active = false;
							return;
						}
						r = outer.rl.get();
					}
					r.run();
				}
			}
		}
	}
}

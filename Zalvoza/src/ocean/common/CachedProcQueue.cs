/*
 * Collapses repeated posts of a proc into one pending run and forwards the work to another
 * dispatcher through at most one Worker at a time. postProc queues the proc under the lock and
 * posts a Worker only when none is active. The Worker runs procs outside the lock and clears the
 * working flag only after finding the list empty under that lock. A post that races with the
 * Worker's exit is therefore either drained by it or starts a new Worker.
 */
namespace ocean.common {

public partial class CachedProcQueue : ProcDispatcher {
	public CachedProcQueue(ProcDispatcher queue) {
		@lock = new Monitor();

		Err.errN(queue);
		this.queue = queue;

		list = new ProcList();
	}

	public virtual void postProc(Proc proc) {
		lock(@lock) {
			list.insertWithCache(proc);

			if(!working) {
				working = true;

				queue.postProc(new Worker(this));
			}
		}
	}

	private readonly Monitor @lock;

	private readonly ProcDispatcher queue;
	private readonly ProcList list;

	private bool working;

	private partial class Worker : Proc {
		public Worker(CachedProcQueue parent) {
			this.parent = parent;
		}

		private readonly CachedProcQueue parent;

		/// <summary>
		/// Runs the listed procs outside the lock until the list is empty, then lets the next
		/// post start a new worker.
		/// </summary>
		public virtual void run() {
			while(true) {
				Proc proc;
				lock(parent.@lock) {
					if(parent.list.empty()) {
						parent.working = false;
						return;
					}
					proc = parent.list.next();
				}
				proc.run();
			}
		}
	}

	private class ProcList	{
		public ProcList() {
			curProc = null;
			firstCached = null;
		}

		public virtual bool empty() {
			return curProc==null;
		}

		public virtual Proc next() {
			Proc res = curProc;

			if(firstCached==null) {
				curProc = null;
			} else {
				curProc = firstCached.proc;
				firstCached = firstCached.next;
			}

			return res;
		}

		public virtual void insertWithCache(Proc proc) {
			if(curProc == null) {
				curProc = proc;
			} else {
				// A proc that is already pending, compared with ==, is dropped, so posting A, B, A
				// leaves A then B. A proc already taken by next is no longer listed, so posting it
				// while it runs queues it again.
				if(curProc!=proc) {
					ProcItem lastItem=null;
					for(ProcItem item=firstCached; item!=null; item=item.next) {
						if(item.proc==proc) return;
						lastItem=item;
					}

					if(lastItem==null) {
						firstCached = new ProcItem(proc);
					} else {
						lastItem.next = new ProcItem(proc);
					}
				}
			}
		}

		private Proc curProc;
		private ProcItem firstCached;
	}

	private class ProcItem	{
		public ProcItem(Proc proc) {
			this.proc = proc;
		}

		public ProcItem next;
		public readonly Proc proc;
	}
}

}

/*
 * Keeps a list of dispatcher and proc pairs. runLater hands every registered proc to the
 * dispatcher it was registered with, so each listener runs on the queue it chose.
 */
using java.lang;
using java.util;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace zalvoza.ocean.common
{
	public class ListenerProcList
	{
		private class Elem
		{
			public readonly ProcDispatcher queue;
			public readonly Runnable proc;
			
			public Elem(ProcDispatcher queue, Runnable proc)
			{
				this.queue = queue;
				this.proc = proc;
			}
		}
		
		private global::ocean.common.LinkedList list = new global::ocean.common.LinkedList();
		private object @lock = new object();
		
		public virtual void runLater()
		{
			object sync = this.@lock;
			System.Threading.Monitor.Enter(sync);
			try {
				Iterator it = this.list.iterator();
				while (it.hasNext())
				{
					Elem elem = (Elem)it.next();
					// Posting happens while the lock is held, so add and remove calls from other
					// threads wait until every proc has been handed off.
					elem.queue.postProc(elem.proc);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(sync);
			}
		}
		
		public virtual void add(ProcDispatcher queue, Runnable proc)
		{
			object sync = this.@lock;
			System.Threading.Monitor.Enter(sync);
			try {
				// Duplicates are kept, so a pair added twice is posted twice on each runLater.
				this.list.add(new Elem(queue, proc));
			}
			finally
			{
				System.Threading.Monitor.Exit(sync);
			}
		}
		
		public virtual void remove(ProcDispatcher queue, Runnable proc)
		{
			object sync = this.@lock;
			System.Threading.Monitor.Enter(sync);
			try {
				Iterator it = this.list.iterator();
				while (it.hasNext())
				{
					Elem elem = (Elem)it.next();
					// Both fields are matched by reference, and every matching entry is removed,
					// not only the first.
					if (elem.queue == queue && elem.proc == proc)
						it.remove();
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(sync);
			}
		}
		
		public virtual void addAndInvoke(ProcDispatcher dispatcher, Runnable proc)
		{
			this.add(dispatcher, proc);
			dispatcher.postProc(proc);
		}
	}
}

/*
 * Registers listener procs, each paired with a dispatcher, and on run posts every registered proc
 * to its dispatcher in registration order. add wraps the given dispatcher in a new CachedProcQueue
 * and hands back a DisposableImpl; disposing that handle removes the matching entry. The
 * per-instance lock guards the list, while a static lock guards a count of listeners across all
 * instances; add and dispose both take the instance lock before the static one.
 */
using com.ms.vjsharp.cor;
namespace ocean.common
{
	public class ListenerList
	{
		private static readonly Monitor listnersLock = new Monitor();
		/// <summary>
		/// Shared by every ListenerList: each add raises it and each dispose lowers it.
		/// </summary>
		private static int listnersCount;
		private readonly LinkedList list;
		private readonly Monitor @lock;
		public static int getListenerCount()
		{
			object obj;
			System.Threading.Monitor.Enter(obj = ocean.common.ListenerList.listnersLock);
			int result;
			try
			{
				result = ocean.common.ListenerList.listnersCount;
			}
			finally
			{
				System.Threading.Monitor.Exit(obj);
			}
			return result;
		}
		public virtual Disposable add(ProcDispatcher queue, Proc proc)
		{
			object obj;
			System.Threading.Monitor.Enter(obj = (this.@lock));
			Disposable result;
			try
			{
				// A fresh wrapper is made on each add and removal matches by reference, so
				// disposing one handle removes only its own entry even when the same queue and
				// proc were added more than once.
				ProcDispatcher cachedProcQueue = new CachedProcQueue(queue);
				this.list.add(new ListenerList.Elem(cachedProcQueue, proc));
				object countSync;
				System.Threading.Monitor.Enter(countSync = ocean.common.ListenerList.listnersLock);
				try
				{
					ocean.common.ListenerList.listnersCount++;
				}
				finally
				{
					System.Threading.Monitor.Exit(countSync);
				}
				result = new ListenerList.DisposableImpl(this, cachedProcQueue, proc);
			}
			finally
			{
				System.Threading.Monitor.Exit(obj);
			}
			return result;
		}
		/// <summary>
		/// Called only from DisposableImpl.dispose, which already holds this instance's lock.
		/// </summary>
		private void remove(ProcDispatcher queue, Proc proc)
		{
			bool found = false;
			java.util.Iterator iterator = this.list.iterator();
			// The scan goes on after a match, so every entry with this exact wrapper and proc is
			// removed.
			while (iterator.hasNext())
			{
				ListenerList.Elem elem = (ListenerList.Elem)iterator.next();
				if (elem.queue == queue && elem.proc == proc)
				{
					iterator.remove();
					found = true;
				}
			}
			if (!found)
			{
				Err.err("Trying to dispose Proc that doesn't exist in the queue!!");
			}
		}
		public virtual void run()
		{
			object obj;
			System.Threading.Monitor.Enter(obj = (this.@lock));
			try
			{
				java.util.Iterator iterator = this.list.iterator();
				while (iterator.hasNext())
				{
					ListenerList.Elem elem = (ListenerList.Elem)iterator.next();
					// postProc is called while the lock is held, so adds and disposes wait until
					// every proc has been posted.
					elem.queue.postProc(elem.proc);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(obj);
			}
		}
		public ListenerList()
		{
			this.list = new LinkedList();
			this.@lock = new Monitor();
		}
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227076)]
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
		[JavaFlags(42)]
		private class Elem
		{
			public readonly ProcDispatcher queue;
			public readonly Proc proc;
			public Elem(ProcDispatcher queue, Proc proc)
			{
				Err.errN(queue);
				Err.errN(proc);
				this.queue = queue;
				this.proc = proc;
			}
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227076)]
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
		}
		/// <summary>
		/// Handle given out by add; it keeps the wrapped dispatcher, not the one passed in, because
		/// that wrapper is the reference stored in the list.
		/// </summary>
		[JavaFlags(32), Inner, JavaInterfaces("1;ocean/common/Disposable;")]
		public class DisposableImpl : Disposable
		{
			private ListenerList this__outer;
			[JavaFlags(16)]
			public readonly ProcDispatcher queue;
			[JavaFlags(16)]
			public readonly Proc proc;
			public virtual void dispose()
			{
				object obj;
				// Takes the instance lock first and the static lock second, the same order as add.
				System.Threading.Monitor.Enter(obj = this__outer.@lock);
				try
				{
					this__outer.remove(this.queue, this.proc);
					object countSync;
					System.Threading.Monitor.Enter(countSync = ocean.common.ListenerList.listnersLock);
					try
					{
						ocean.common.ListenerList.listnersCount--;
					}
					finally
					{
						System.Threading.Monitor.Exit(countSync);
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(obj);
				}
			}
			public DisposableImpl(ListenerList n, ProcDispatcher queue, Proc proc)
				: base()
			{
				this.this__outer = n;
				this.queue = queue;
				this.proc = proc;
			}
			[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(4227076)]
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
		}
	}
}

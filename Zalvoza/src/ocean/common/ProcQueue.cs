/*
 * Runs posted procs one at a time on a pooled thread, in the order they were posted. postProc
 * queues the proc and starts a worker if none is running; the worker drains the RunnableList and
 * marks the queue inactive when it finds it empty. Each proc runs while holding queueLock, which
 * several queues may share so that their procs never run at the same time.
 */
using com.ms.vjsharp.cor;
namespace ocean.common
{
	[JavaInterfaces("1;ocean/common/ProcDispatcher;")]
	public partial class ProcQueue : ProcDispatcher
	{
		private readonly Monitor @lock;
		private readonly RunnableList rl;
		private readonly Monitor queueLock;
		private bool active;
		private readonly bool lowPriority;
		public ProcQueue(Monitor queueLock)
			: this(queueLock, false)
		{
		}
		public ProcQueue(Monitor queueLock, bool lowPriority)
			: base()
		{
			this.@lock = new Monitor();
			this.rl = new RunnableList();
			Err.errN(queueLock);
			this.queueLock = queueLock;
			this.lowPriority = lowPriority;
		}
		public virtual void postProc(Proc proc)
		{
			bool flag = false;
			object obj;
			System.Threading.Monitor.Enter(obj = (this.@lock));
			try
			{
				this.rl.put(proc);
				if (!this.active)
				{
					this.active = true;
					flag = true;
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(obj);
			}
			// The worker is started after @lock is released.
			if (flag)
			{
				if (this.lowPriority)
				{
					ThreadPool.startLowPriority(new ProcQueue.Worker(this));
				}
				else
				{
					ThreadPool.start(new ProcQueue.Worker(this));
				}
			}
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
		[JavaInterfaces("1;java/lang/Runnable;"), Inner, JavaFlags(34)]
		private partial class Worker : java.lang.Runnable
		{
			private ProcQueue this__outer;
			[JavaFlags(2)]
			public Worker(ProcQueue n)
				: base()
			{
				this.this__outer = n;
			}
			/// <summary>
			/// Takes the jobs one at a time and runs each holding the queue lock; the queue goes
			/// idle when the list is empty.
			/// </summary>
			public virtual void run()
			{
				while (true)
				{
					Proc job;
					lock (this.this__outer.@lock)
					{
						// Checking empty and clearing active under the same lock as postProc means
						// a proc posted at this moment is either taken by this loop or starts a
						// new worker.
						if (this.this__outer.rl.empty())
						{
							this.this__outer.active = false;
							return;
						}
						// The job is taken out under @lock but run outside it, so postProc is not
						// blocked while a job runs.
						job = this.this__outer.rl.get();
					}
					lock (this.this__outer.queueLock)
					{
						job.run();
					}
				}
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
		}
	}
}

/*
 * Runs Runnable jobs on reusable worker threads, keeping one pool at normal and one at minimum
 * priority. A caller's job goes to an idle worker popped from the pool's ThreadList, or to a newly
 * created worker if none accepts it. Each worker loops in myThreadProc, asking goIlde for its next
 * job. An idle worker pushes itself onto the list and waits, and it closes itself if no job
 * arrives in time.
 */
using System;

namespace ocean.common
{

	using java.lang;
	
	public partial class ThreadPool
	{
		private const bool DEBUG_ON = false;
		/// <summary>
		/// Milliseconds an idle worker waits for a new job before closing itself and letting its
		/// thread end.
		/// </summary>
		private const long RECLAIM_DELAY = 3000;

        private static readonly ThreadPool INSTANCE = new ThreadPool("INSTANCE", Thread.NORM_PRIORITY);
		private  Monitor lastIdLock;
		private long lastId;
        private static readonly ThreadPool LOW_PRIORITY = new ThreadPool("LOW_PRIORITY", Thread.MIN_PRIORITY);

        private readonly String poolName;

        private readonly ThreadList threadList;
        private readonly int priority;

		/// <summary>
		/// Ids are counted per pool and start at 1, so worker names look like "INSTANCE.Worker(1)".
		/// </summary>
		private long genId()
		{
			lock(lastIdLock)
			{
				lastId++;
				return lastId;
			}
		}

		private ThreadPool(String name, int priority)
		{
			this.lastIdLock = new Monitor();
			this.threadList = new ThreadList(this);

			this.poolName = name;
			this.priority = priority;
		}

		/// <summary>
		/// Tries idle workers first, yields once so a worker about to go idle can register, then
		/// tries again; only after that is a new worker created.
		/// </summary>
		/// <summary>
		/// The worker's body: runs its first job, then each job handed to it while idle, and ends
		/// when goIlde gives none.
		/// </summary>
		private void myThreadProc(MyThread thread)
		{
			while (true)
			{
				// The constructor already stored the first job in nextJob, so the first goIlde
				// call returns it at once without going idle.
				Runnable job = thread.goIlde();
				if (job == null)
					return;
				job.run();
			}
		}

		private void startThread(Runnable r)
		{
			// Dead entries that pop skipped, or workers that died before start took the lock, are
			// dropped here, and the next idle worker is tried.
			while(true)
			{
				MyThread thread = threadList.pop();
				if(thread == null) break;
				if(thread.start(r))	return;
			}

			Thread.yield();

			MyThread thread2 = threadList.pop();
			if(thread2 != null && thread2.start(r))	return;

			// The constructor starts the thread itself, and the new worker takes r as its first
			// job.
			new MyThread(this, r);
		}

		private class ThreadList
		{
			private Monitor @lock;
			private LinkedList list;
		    private readonly ThreadPool parent;

		    public ThreadList(ThreadPool parent)
			{
                this.parent = parent;
				@lock = new Monitor();
				list = new LinkedList();
			}

			public virtual void push(MyThread thread)
			{
				lock(@lock)
				{
					list.addFirst(thread);
				}
			}

			/// <summary>
			/// push adds at the front and pop takes from the back, so the worker that has been idle
			/// longest is reused first. Entries whose thread has ended or was closed are discarded
			/// along the way.
			/// </summary>
			public virtual MyThread pop()
			{
				lock(@lock)
				{
					while(!list.isEmpty())
					{
						MyThread thread = (MyThread) list.removeLast();
						if(thread.isAlive())
						{
							thread.debugInfo("found alive");
							return thread;
						}
						else
						{
							thread.debugInfo("reclaimed");
						}
					}
					return null;
				}
			}
		}
		
		private class MyThread
		{
			private Monitor @lock;
			private Thread thread;
			private Runnable nextJob;
			private readonly long id;
            private readonly ThreadPool parent;


			public MyThread(ThreadPool parent, Runnable r)
			{
                this.parent = parent;
				this.@lock = new Monitor();
				this.nextJob = r;
				this.id = parent.genId();
				this.thread = new Thread(new MyThreadType(this));
				this.thread.setPriority(parent.priority);
				this.thread.setName(ToString());
				this.thread.start();
				debugInfo("created");
			}

			public class MyThreadType : Runnable	
			{
				private MyThread parent;

				public MyThreadType(MyThread parent)
				{
					this.parent = parent;
				}
				public virtual void run()
				{
					parent.parent.myThreadProc(parent);
				}

			}

			/// <summary>
			/// A worker that is closed, or whose Thread has ended, is reported dead. An ended
			/// thread is closed here so later checks fail fast.
			/// </summary>
			public virtual bool isAlive()
			{
				lock(@lock)
				{
					if(thread == null)
						return false;

					if(!thread.isAlive())
					{
						close();
						return false;
					}
					return true;
				}
			}

			public virtual bool start(Runnable r)
			{
				lock(@lock)
				{
					// A worker may hold only one pending job, so it must be handed a job only when
					// it is idle or has just been created.
					Err.ensure(nextJob == null);
					if(!isAlive())
					{
						info("found dead - reclaimed");
						return false;
					}
					nextJob = r;
					com.ms.vjsharp.lang.ObjectImpl.notify(@lock);
					return true;
				}
			}

			public virtual Runnable goIlde()
			{
				lock(@lock)
				{
					if(nextJob == null)
					{
						try
						{
							debugInfo("went idle");
							parent.threadList.push(this);
							// wait releases @lock while waiting, which lets start take it, set
							// nextJob and notify. If the wait times out with no job, close marks
							// the worker dead, result is null, and the thread ends.
							com.ms.vjsharp.lang.ObjectImpl.wait(@lock, RECLAIM_DELAY);
							if(nextJob == null)	close();
							debugInfo("woke up");
						}
						catch(InterruptedException e)
						{
							return null;
						}
					}

					Runnable result = nextJob;
					nextJob = null;
					debugInfo("received job " + result);
					return result;
				}
			}

			public virtual void close()
			{
				lock(@lock)
				{
					if(thread == null)
						return;
					thread = null;
					nextJob = null;
					debugInfo("close");
				}
			}

			public override String ToString()
			{
				return "" + parent.poolName + ".Worker(" + id + ")";
			}

			public virtual void info(String @string)
			{
				java.lang.System.err.println("" + ToString() + " " + @string);
			}

			public virtual void debugInfo(String @string)
			{
			}

		}
	

		public static void  start(Runnable r)
		{
			ThreadPool.INSTANCE.startThread(r);
		}

		public static void  startLowPriority(Runnable r)
		{
			ThreadPool.LOW_PRIORITY.startThread(r);
		}

		public static void  sleep(long t)
		{
			try
			{
				Thread.sleep(t);
			}
			catch (InterruptedException e)
			{
				// Rethrows an interruption as Monitor.InterruptedError, so callers need no
				// InterruptedException handler.
				throw new Monitor.InterruptedError(e);
			}
		}

		/// <summary>
		/// The job runs on the normal-priority pool, and the returned handle lets the caller block
		/// in waitFor until it finishes.
		/// </summary>
		public static WaitableProc startWaitable(Runnable runnable)
		{
			WaitableProc proc = new WaitableProc(runnable);
			start(proc);
			return proc;
		}
	}
}

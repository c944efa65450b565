/*
 * Runs Runnable jobs on reusable worker threads. There is one shared pool at normal priority and
 * one at minimum priority, both reached through the static start methods. startThread first offers
 * the job to an idle worker popped from the ThreadList, and only when none accepts it is a new
 * MyThread created, whose thread runs that job and then loops in myThreadProc. Between jobs a
 * worker pushes itself onto the idle list and waits on its own lock for up to RECLAIM_DELAY; if no
 * job arrives it closes itself and its thread ends. A worker's nextJob and thread fields are read
 * and written only under that worker's lock.
 */
using java.lang;

namespace zalvoza.ocean.common
{
    public partial class ThreadPool
    {
        private const bool DEBUG_ON = false;

        /// <summary> milliseconds</summary>
        private const long RECLAIM_DELAY = 3000;

        /// <summary>
        /// Backs start and startWaitable; its workers run at Thread.NORM_PRIORITY.
        /// </summary>
        private static readonly ThreadPool INSTANCE = new ThreadPool("INSTANCE", Thread.NORM_PRIORITY);

        /// <summary>
        /// Backs startLowPriority; its workers run at Thread.MIN_PRIORITY, and it keeps its own
        /// idle list and id counter.
        /// </summary>
        private static readonly ThreadPool LOW_PRIORITY = new ThreadPool("LOW_PRIORITY", Thread.MIN_PRIORITY);

        /// <summary> semaphor for lastId</summary>
        private Monitor lastIdLock = new Monitor();

        private long lastId;

        private readonly string poolName;

        private readonly ThreadList threadList;
        private readonly int priority;

        /// <summary>
        /// Each pool has its own counter, so each pool numbers its workers 1, 2, 3, and both pools
        /// can have a Worker(1).
        /// </summary>
        private long genId()
        {
            lock (lastIdLock)
            {
                lastId += 1;
                return lastId;
            }
        }

        private ThreadPool(string name, int priority)
        {
            this.threadList = new ThreadList(this);
            this.poolName = name;
            this.priority = priority;
        }

        /// <summary>
        /// Reuses an idle worker if one exists. A worker that refuses the job is dead, so the loop
        /// just tries the next one.
        /// </summary>
        /// <summary>
        /// The worker's body: runs its first job, then each job handed to it while idle, and ends
        /// when goIlde gives none.
        /// </summary>
        private void myThreadProc(MyThread thread)
        {
            while (true)
            {
                Runnable job = thread.goIlde();
                if (job == null)
                    return;
                // A job that throws ends this loop and the thread; the worker was never pushed
                // back onto the idle list, so it is not reused.
                job.run();
            }
        }

        private void startThread(Runnable r)
        {
            MyThread t;
            for (; ; )
            {
                // pop returns only workers that were alive when popped, but one can still close
                // before start takes its lock; start then returns false and the loop tries the
                // next.
                t = threadList.pop();
                if (t == null) break;
                if (t.start(r)) return;
            }

            // all these servers are busy => manually create a new thread
            // but give another thread a bit time to finish up
            Thread.yield();
            t = threadList.pop();
            // One more try after yielding, so a worker that was just going idle can take the job;
            // otherwise a new worker is built, and its constructor starts the thread with r as the
            // first job.
            if (!(t != null && t.start(r)))
            {
                new MyThread(this, r);
            }
        }

        public static void start(Runnable r)
        {
            INSTANCE.startThread(r);
        }

        public static void startLowPriority(Runnable r)
        {
            LOW_PRIORITY.startThread(r);
        }

        public static void sleep(long t)
        {
            try
            {
                Thread.sleep(t);
            }
            catch (InterruptedException ex)
            {
                // Interruption is rethrown as Monitor.InterruptedError wrapping the original
                // exception.
                throw new Monitor.InterruptedError(ex);
            }
        }

        public static WaitableProc startWaitable(Runnable runnable)
        {
            // The job is wrapped so the caller can block on the returned proc's waitFor until it
            // has run; it goes to the normal-priority pool.
            var proc = new WaitableProc((runnable));
            ThreadPool.start((proc));
            return proc;
        }

        //=============================================================
        private class MyThread
        {
            private readonly ThreadPool pool;

            /// <summary>
            /// The first job is stored before the thread starts, so goIlde returns it at once
            /// without idling; name and priority are set before start.
            /// </summary>
            public MyThread(ThreadPool pool, Runnable paramRunnable)
            {
                this.pool = pool;
                this.@lock = new Monitor();
                this.nextJob = paramRunnable;
                this.id = pool.genId();
                this.thread = new Thread(new MyThreadRunnable(this));
                this.thread.setPriority(pool.priority);
                this.thread.setName(ToString());
                this.thread.start();
                debugInfo("created");
            }

            /// <summary>
            /// Also closes a worker whose underlying thread has ended, so later calls return false
            /// from the null check alone.
            /// </summary>
            public virtual bool isAlive()
            {
                lock (@lock)
                {
                    if (thread == null) return false;
                    if (!thread.isAlive())
                    {
                        close();
                        return false;
                    }
                    return true;
                }
            }

            public virtual bool start(Runnable r)
            {
                lock (@lock)
                {

                    // goIlde clears nextJob before returning it, and a worker is pushed idle only
                    // with no job pending, so a second pending job is not expected; Err.ensure
                    // checks this.
                    Err.ensure(nextJob == null);
                    if (!isAlive())
                    {
                        info("found dead - reclaimed");
                        return false;
                    }
                    nextJob = r;
                    // Wakes the worker blocked in goIlde's wait on the same lock.
                    com.ms.vjsharp.lang.ObjectImpl.notify(@lock);
                    return true;
                }
            }

            public virtual Runnable goIlde()
            {
                lock (@lock)
                {
                    // A job already set, such as the constructor's first job, is returned without
                    // idling.
                    if (nextJob == null)
                    {
                        try
                        {
                            debugInfo("went idle");
                            // The worker must be on the idle list before waiting, since only start
                            // sets nextJob and wakes it. The push happens while this worker's lock
                            // is held, so a start from another thread blocks until wait releases
                            // the lock and cannot notify too early.
                            pool.threadList.push(this);
                            com.ms.vjsharp.lang.ObjectImpl.wait(@lock, RECLAIM_DELAY);
                            // Still no job after RECLAIM_DELAY (3000 ms): close, so the stale list
                            // entry reads as dead, and return null below to end the thread.
                            if (nextJob == null) close();
                            debugInfo("woke up");
                        }
                        catch (InterruptedException)
                        {
                            // Interruption also ends the worker's thread without closing it;
                            // isAlive closes it once the thread has exited.
                            return null;
                        }
                    }
                    Runnable job = nextJob;
                    nextJob = null;
                    debugInfo("received job " + job);
                    return job;
                }
            }

            /// <summary>
            /// Repeated calls do nothing. Dropping thread makes isAlive false, so start refuses
            /// further jobs.
            /// </summary>
            public virtual void close()
            {
                lock (@lock)
                {
                    if (thread == null) return;
                    thread = null;
                    nextJob = null;
                    debugInfo("close");
                }
            }

            public override string ToString()
            {
                // Also used as the thread name, e.g. "LOW_PRIORITY.Worker(4)".
                return pool.poolName + ".Worker(" + id + ")";
            }

            public virtual void info(string @string)
            {
                // Writes to standard error; debugInfo below ignores its message.
                java.lang.System.err.println(this + " " + @string);
            }

            public virtual void debugInfo(string @string)
            {
            }

            // Field variables
            readonly long id;
            Thread thread;
            Runnable nextJob;
            Monitor @lock;

            //=============================================================
            public class MyThreadRunnable : Runnable
            {
                private readonly MyThread owner;

                /// <summary>
                /// Adapter whose run executes the owner's pool loop on the worker's own thread.
                /// </summary>
                public MyThreadRunnable(MyThread owner)
                {
                    this.owner = owner;
                }
                public  virtual void run()
                {
                    owner.pool.myThreadProc(owner);
                }
            }
        }

        //=============================================================
        private class ThreadList
        {
            private readonly ThreadPool pool;

            public ThreadList(ThreadPool pool)
            {
                this.pool = pool;
                this.@lock = new Monitor();
                this.list = new global::ocean.common.LinkedList();
            }

            /// <summary>
            /// Idle workers are added at the front and pop takes from the back, so the worker idle
            /// longest is reused first.
            /// </summary>
            public virtual void push(MyThread thread)
            {
                lock (@lock)
                {
                    list.addFirst(thread);
                }
            }

            public virtual MyThread pop()
            {
                lock (@lock)
                {
                    // Dead or closed entries are dropped here as they are reached, so timed-out
                    // workers leave the list lazily.
                    while (!list.isEmpty())
                    {
                        MyThread thread = (MyThread)list.removeLast();
                        if (thread.isAlive())
                        {
                            thread.debugInfo("found alive");
                            return thread;
                        }
                        thread.debugInfo("reclaimed");
                    }
                    return null;
                }
            }

            //=============================================================
            // Field variables
            private Monitor @lock;
            private global::ocean.common.LinkedList list;
        }

    }
}

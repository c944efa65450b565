/*
 * Runs Runnable jobs on reusable worker threads, split into a normal-priority pool and a
 * minimum-priority pool, both built in the static constructor. startThread takes idle workers from
 * the pool's ThreadList and hands one the job through MyThread.start, which fills nextJob and
 * notifies that worker. If no worker accepts, a new MyThread is built, and its thread runs
 * myThreadProc with the job already in nextJob. Each worker loops in goIlde: it pushes itself onto
 * the idle list and waits up to RECLAIM_DELAY for a job, and it closes itself and ends its thread
 * if none arrives. Each MyThread's own lock guards its job slot and thread, the ThreadList lock
 * guards the idle list, and lastIdLock guards the id counter.
 */
using java.lang;
using schema.valmetix.xmlscan.util;

namespace schema.valmetix.xmlscan.util {
        public partial class ThreadPool {
                [com.ms.vjsharp.cor.InnerAttribute]
                [com.ms.vjsharp.cor.JavaFlags(34)]
                class ThreadList {
                        /// <summary>
                        /// Guards list; push and pop hold it for their whole body, so concurrent
                        /// callers never see the list half-changed.
                        /// </summary>
                        private Monitor @lock;
                        private java.util.LinkedList list;
                        private ThreadPool pool;
                        public virtual void push(MyThread thread) {
                                object sync = @lock;
                                System.Threading.Monitor.Enter(sync);
                                try {
                                        // New entries go at the front while pop takes from the
                                        // back, so the worker that has been idle longest is reused
                                        // first.
                                        list.addFirst(thread);
                                } finally {
                                        System.Threading.Monitor.Exit(sync);
                                }
                        }
                        public virtual MyThread pop() {
                                object sync = @lock;
                                System.Threading.Monitor.Enter(sync);
                                try {
                                        // Dead or closed workers are dropped while searching, so
                                        // the list does not keep retired threads.
                                        while(!list.isEmpty()) {
                                                // Each worker taken off here is removed for good; a
                                                // live one is handed to the caller, and a dead one
                                                // is simply not put back.
                                                MyThread thread = (MyThread)list.removeLast();
                                                if(thread.isAlive()) {
                                                        thread.debugInfo("found alive");
                                                        return thread;
                                                }
                                                // By now isAlive has already closed this worker,
                                                // whether close ran earlier after a timeout or
                                                // isAlive ran it just now for an ended thread.
                                                thread.debugInfo("reclaimed");
                                        }
                                        // An empty result tells startThread that it must try again
                                        // or create a new worker.
                                        return null;
                                } finally {
                                        System.Threading.Monitor.Exit(sync);
                                }
                        }
                        [com.ms.vjsharp.cor.JavaFlags(2)]
                        public ThreadList(ThreadPool owner) {
                                // The owner is stored here for the list to keep; push and pop do
                                // not read it.
                                pool = owner;
                                @lock = new Monitor();
                                list = new java.util.LinkedList();
                        }
                        [com.ms.vjsharp.cor.JavaFlags(4227076)]
                        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                        public virtual object MemberwiseClone() {
                                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                                // Memberwise copy, so the clone shares the same lock, list and
                                // pool references as the original.
                                object clone = base.MemberwiseClone();
                                return clone;
                        }
                        [com.ms.vjsharp.cor.JavaFlags(4227073)]
                        public override string ToString() {
                                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                        }
                }
                [com.ms.vjsharp.cor.InnerAttribute]
                [com.ms.vjsharp.cor.JavaFlags(34)]
                class MyThread {
                        /// <summary>
                        /// Guards nextJob and thread, and is also the monitor that goIlde waits on
                        /// and start notifies.
                        /// </summary>
                        private Monitor @lock;
                        /// <summary>
                        /// Set to null by close, which is how isAlive tells a retired worker from a
                        /// live one.
                        /// </summary>
                        private Thread thread;
                        /// <summary>
                        /// Null means no pending job; start refuses to overwrite a job that is
                        /// already here.
                        /// </summary>
                        private Runnable nextJob;
                        private readonly long id;
                        private ThreadPool pool;
                        public MyThread(ThreadPool owner, Runnable r) {
                                pool = owner;
                                this.@lock = new Monitor();
                                // The first job is handed over at construction, so the new thread
                                // runs it without going through the idle list.
                                this.nextJob = r;
                                // Ids come from the owning pool, so two pools can each have a
                                // worker numbered 1.
                                this.id = owner.genId();
                                this.thread = new Thread(new ThreadPool.MyThread.RunProc(this));
                                // Every worker in a pool gets that pool's priority, for example
                                // MIN_PRIORITY for the low-priority pool.
                                this.thread.setPriority(owner.priority);
                                // ToString reads pool.poolName and id, so both must be set before
                                // this line or the name would be wrong or fail.
                                this.thread.setName(this.ToString());
                                // Starts the thread only after all fields are set, because the
                                // thread reads nextJob and pool straight away.
                                this.thread.start();
                                // debugInfo is empty, so this and the other debugInfo calls have
                                // no effect.
                                this.debugInfo("created");
                        }
                        public virtual bool isAlive() {
                                object sync = @lock;
                                System.Threading.Monitor.Enter(sync);
                                try {
                                        // A null thread means close has already run, so the worker
                                        // counts as dead.
                                        if(thread == null) {
                                                return false;
                                        }
                                        // The thread has ended without close having run, for
                                        // example after a job threw; closing here clears the
                                        // fields so later checks return false at once.
                                        if(!thread.isAlive()) {
                                                close();
                                                return false;
                                        }
                                        return true;
                                } finally {
                                        System.Threading.Monitor.Exit(sync);
                                }
                        }
                        /// <summary>
                        /// Called by startThread on a worker that pop has already removed from the
                        /// idle list, so no other caller can give it a job at the same time.
                        /// </summary>
                        public virtual bool start(Runnable r) {
                                object sync = @lock;
                                System.Threading.Monitor.Enter(sync);
                                try {
                                        // A worker must be idle with no pending job when it is
                                        // given a new one.
                                        ocean.common.Err.ensure(this.nextJob == null);
                                        // A worker popped as alive may retire before this point;
                                        // false tells the caller to try another worker.
                                        if(!this.isAlive()) {
                                                this.info("found dead - reclaimed");
                                                return false;
                                        }
                                        // Storing the job before notify means that the worker
                                        // finds nextJob set when it returns from its wait in
                                        // goIlde.
                                        nextJob = r;
                                        // Wakes the worker waiting in goIlde; the wait there is on
                                        // the same lock, which is held here.
                                        com.ms.vjsharp.lang.ObjectImpl.notify(this.@lock);
                                        return true;
                                } finally {
                                        System.Threading.Monitor.Exit(sync);
                                }
                        }
                        public virtual Runnable goIlde() {
                                object sync = @lock;
                                System.Threading.Monitor.Enter(sync);
                                try {
                                        // On the worker's first pass this slot already holds the
                                        // job from the constructor, so the wait is skipped and
                                        // that job is returned at once.
                                        if(this.nextJob == null) {
                                                try {
                                                        this.debugInfo("went idle");
                                                        // Joins the idle list before waiting, so a job can
                                                        // be given to it while it waits.
                                                        pool.threadList.push(this);
                                                        // Waits at most RECLAIM_DELAY (3000 ms); waiting
                                                        // releases the lock, which lets start hand over a
                                                        // job.
                                                        com.ms.vjsharp.lang.ObjectImpl.wait(this.@lock, RECLAIM_DELAY);
                                                        if(this.nextJob == null) {
                                                                // No job came in time, so the worker retires; close
                                                                // also clears the thread, and isAlive then reports
                                                                // it dead.
                                                                this.close();
                                                        }
                                                        // Logged both when a job arrived and when the wait
                                                        // timed out and the worker closed itself.
                                                        this.debugInfo("woke up");
                                                } catch(InterruptedException) {
                                                        // Returning null makes myThreadProc return, which
                                                        // ends this worker's thread.
                                                        return null;
                                                }
                                        }
                                        // After a timeout, close has cleared nextJob, so job is
                                        // null here and myThreadProc ends the thread; otherwise it
                                        // is the job set by start.
                                        Runnable job = this.nextJob;
                                        // Clears the slot so the next start call finds the worker
                                        // free again.
                                        nextJob = null;
                                        this.debugInfo(new java.lang.StringBuffer().append("received job ").append((object)job).ToString());
                                        return job;
                                } finally {
                                        System.Threading.Monitor.Exit(sync);
                                }
                        }
                        public virtual void close() {
                                object sync = @lock;
                                System.Threading.Monitor.Enter(sync);
                                try {
                                        // A second close does nothing, so isAlive and goIlde may
                                        // both call it without harm.
                                        if(this.thread == null) {
                                                return;
                                        }
                                        // Clearing the thread marks the worker dead to isAlive;
                                        // the running thread itself is not stopped here.
                                        this.thread = null;
                                        // Drops any job that was not yet taken, so a closed worker
                                        // never runs it.
                                        this.nextJob = null;
                                        this.debugInfo("close");
                                } finally {
                                        System.Threading.Monitor.Exit(sync);
                                }
                        }
                        public override string ToString() {
                                // Gives names like "<poolName>.Worker(3)", which also becomes the
                                // thread name.
                                return new java.lang.StringBuffer().append(new java.lang.StringBuffer().append(new java.lang.StringBuffer().append(this.pool.poolName).append(".Worker(").ToString()).append(this.id).ToString()).append(")").ToString();
                        }
                        public virtual void info(string @string) {
                                // Prints to standard error, for example
                                // "Selritro.ThreadPool.Worker(3) found dead - reclaimed".
                                java.lang.System.err.println(new java.lang.StringBuffer().append(new java.lang.StringBuffer().append(this.ToString()).append(" ").ToString()).append(@string).ToString());
                        }
                        /// <summary>
                        /// Intentionally empty; debug messages are dropped.
                        /// </summary>
                        public virtual void debugInfo(string @string) {
                        }
                        [com.ms.vjsharp.cor.JavaFlags(4227076)]
                        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                        public virtual object MemberwiseClone() {
                                com.ms.vjsharp.lang.ObjectImpl.clone(this);
                                object clone = base.MemberwiseClone();
                                return clone;
                        }
                        [com.ms.vjsharp.cor.JavaInterfaces("1;java/lang/Runnable;")]
                        [com.ms.vjsharp.cor.InnerAttribute]
                        [com.ms.vjsharp.cor.JavaFlags(32)]
                        public class RunProc:Runnable {
                                private ThreadPool.MyThread owner;
                                /// <summary>
                                /// Entry point of the worker's thread: the whole job loop in
                                /// myThreadProc runs on this new thread, not on the thread that
                                /// created the worker.
                                /// </summary>
                                public virtual void run() {
                                        owner.pool.myThreadProc(owner);
                                }
                                [com.ms.vjsharp.cor.JavaFlags(4227076)]
                                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                                public virtual object MemberwiseClone() {
                                        com.ms.vjsharp.lang.ObjectImpl.clone(this);
                                        object clone = base.MemberwiseClone();
                                        return clone;
                                }
                                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                                public override string ToString() {
                                        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                                }
                                public RunProc(ThreadPool.MyThread owner) {
                                        this.owner = owner;
                                }
                        }
                }
                private const bool DEBUG_ON = false;
                /// <summary>
                /// Used by start and startWaitable; LOW_PRIORITY is used by startLowPriority.
                /// </summary>
                private static readonly schema.valmetix.xmlscan.util.ThreadPool INSTANCE;
                private static readonly schema.valmetix.xmlscan.util.ThreadPool LOW_PRIORITY;
                /// <summary>
                /// Milliseconds an idle worker waits for a new job before it retires.
                /// </summary>
                private const long RECLAIM_DELAY = 3000L;
                /// <summary>
                /// A lock separate from the idle-list lock, so making a new id never waits on push
                /// or pop.
                /// </summary>
                private Monitor lastIdLock;
                private long lastId;
                private readonly string poolName;
                /// <summary>
                /// Holds only the workers that are waiting in goIlde or that have retired and not
                /// yet been popped.
                /// </summary>
                private readonly schema.valmetix.xmlscan.util.ThreadPool.ThreadList threadList;
                private readonly int priority;
                /// <summary>
                /// Ids start at 1 and rise by one per worker in this pool.
                /// </summary>
                private long genId() {
                        // The first call on a pool returns 1, the next returns 2, and so on; the
                        // lock keeps two new workers from getting the same id.
                        object sync = lastIdLock;
                        System.Threading.Monitor.Enter(sync);
                        try {
                                this.lastId++;
                                return this.lastId;
                        } finally {
                                System.Threading.Monitor.Exit(sync);
                        }
                }
                /// <summary>
                /// Both fields that need locks are created here before any worker can exist, since
                /// MyThread reads threadList and calls genId.
                /// </summary>
                private ThreadPool(string name, int priority) {
                        this.lastIdLock = new Monitor();
                        this.threadList = new ThreadPool.ThreadList(this);
                        this.poolName = name;
                        this.priority = priority;
                }
                /// <summary>
                /// The worker's body: runs its first job, then each job handed to it while idle, and ends
                /// when goIlde gives none.
                /// </summary>
                private void myThreadProc(MyThread thread)
                {
                        // A thread loops here as long as goIlde keeps handing it jobs, so one
                        // thread can run many jobs in turn.
                        while (true)
                        {
                                Runnable job = thread.goIlde();
                                if (job == null)
                                        return;
                                // An exception from run is not caught here, so it leaves this
                                // method and ends the worker's thread; isAlive later sees that the
                                // thread has ended and closes the worker.
                                job.run();
                        }
                }

                private void startThread(Runnable r) {
                        MyThread myThread;
                        // Tries idle workers until one accepts the job; those found dead are
                        // simply dropped.
                        for(;;) {
                                // Returns the live worker that has been idle longest, or null when
                                // the list holds no live worker.
                                myThread = this.threadList.pop();
                                if(myThread == null) {
                                        break;
                                }
                                // False means the worker retired between pop and start; the loop
                                // moves on to the next idle worker.
                                if(myThread.start(r)) {
                                        return;
                                }
                        }
                        // Yields once so a worker about to go idle can push itself, then gives
                        // that one more try before creating a thread.
                        Thread.@yield();
                        myThread = this.threadList.pop();
                        // Falling through here means the list was empty again, or the last worker
                        // retired too, so a fresh thread is the only way left.
                        if(myThread == null || !myThread.start(r)) {
                                // The new worker starts running r itself from its constructor.
                                new ThreadPool.MyThread(this, r);
                        }
                }
                /// <summary>
                /// Returns as soon as the job is handed over or a worker is created, and the job
                /// runs on a pool thread.
                /// </summary>
                public static void start(Runnable r) {
                        schema.valmetix.xmlscan.util.ThreadPool.INSTANCE.startThread(r);
                }
                /// <summary>
                /// Same as start, but the job runs on a thread of the minimum-priority pool.
                /// </summary>
                public static void startLowPriority(Runnable r) {
                        schema.valmetix.xmlscan.util.ThreadPool.LOW_PRIORITY.startThread(r);
                }
                public static void sleep(long t) {
                        try {
                                Thread.sleep(t);
                        } catch(InterruptedException interruptedException) {
                                // The interruption is rethrown wrapped in
                                // Monitor.InterruptedError, so callers of sleep only see that
                                // error type.
                                throw new Monitor.InterruptedError(interruptedException
                                                );
                        }
                }
                /// <summary>
                /// Wraps the job so the caller can block in waitFor until it has finished.
                /// </summary>
                public static WaitableProc startWaitable(Runnable runnable) {
                        WaitableProc waitableProc = new WaitableProc(runnable);
                        // Uses the normal-priority pool; the wrapper, not the raw runnable, is
                        // what the worker runs.
                        start(waitableProc);
                        return waitableProc;
                }
                [com.ms.vjsharp.cor.JavaFlags(4227076)]
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual object MemberwiseClone() {
                        com.ms.vjsharp.lang.ObjectImpl.clone(this);
                        object clone = base.MemberwiseClone();
                        return clone;
                }
                [com.ms.vjsharp.cor.JavaFlags(4227073)]
                public override string ToString() {
                        return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
                static ThreadPool() {
                        // Normal pool runs at thread priority 5, the low-priority pool at 1.
                        schema.valmetix.xmlscan.util.ThreadPool.INSTANCE = new schema.valmetix.xmlscan.util.ThreadPool("Selritro.ThreadPool", Thread.NORM_PRIORITY);
                        schema.valmetix.xmlscan.util.ThreadPool.LOW_PRIORITY = new schema.valmetix.xmlscan.util.ThreadPool("Selritro.LowPriNN", Thread.MIN_PRIORITY);
                }
        }
}

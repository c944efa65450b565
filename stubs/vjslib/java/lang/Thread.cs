// Stand-in for the Visual J# runtime (vjslib): java.lang.Thread, written from the project's callers.
// A Java thread runs on a System.Threading.Thread; like Java's, it is a foreground thread unless made a daemon.
using Monitor = global::System.Threading.Monitor;

namespace java.lang
{
	public class Thread : Runnable
	{
		public const int MIN_PRIORITY = 1;
		public const int NORM_PRIORITY = 5;
		public const int MAX_PRIORITY = 10;
		[global::System.ThreadStatic] private static Thread current;
		private static int count;
		private readonly Runnable target;
		private global::System.Threading.Thread thread;
		private string name;
		private int priority = NORM_PRIORITY;
		private bool daemon;

		public Thread() : this(null, null) { }

		public Thread(Runnable target) : this(target, null) { }

		public Thread(string name) : this(null, name) { }

		public Thread(Runnable target, string name)
		{
			this.target = target;
			this.name = name ?? "Thread-" + global::System.Threading.Interlocked.Increment(ref count);
		}

		public virtual void run() { if (target != null) target.run(); }

		public virtual void start()
		{
			lock (this)
			{
				// A second start throws IllegalStateException, unlike Java's Thread.start, which
				// throws IllegalThreadStateException.
				if (thread != null) throw new IllegalStateException();
				thread = new global::System.Threading.Thread(body);
				thread.Name = name;
				thread.IsBackground = daemon;
				thread.Priority = clrPriority(priority);
				thread.Start();
			}
		}

		private void body()
		{
			current = this;
			try { run(); }
			catch (global::System.Threading.ThreadAbortException) { global::System.Threading.Thread.ResetAbort(); }
			catch (global::System.Exception e)
			{
				err().println("Exception in thread \"" + name + "\" " + Throwable.stackText(e));
			}
		}

		private static java.io.PrintStream err() { return System.err; }

		private static global::System.Threading.ThreadPriority clrPriority(int p)
		{
			if (p <= 2) return global::System.Threading.ThreadPriority.Lowest;
			if (p <= 4) return global::System.Threading.ThreadPriority.BelowNormal;
			if (p == 5) return global::System.Threading.ThreadPriority.Normal;
			if (p <= 8) return global::System.Threading.ThreadPriority.AboveNormal;
			return global::System.Threading.ThreadPriority.Highest;
		}

		public static Thread currentThread()
		{
			if (current == null)
			{
				global::System.Threading.Thread t = global::System.Threading.Thread.CurrentThread;
				current = new Thread(null, t.Name ?? "main");
				current.thread = t;
				current.daemon = t.IsBackground;
			}
			return current;
		}

		public static void sleep(long millis)
		{
			if (millis < 0) throw new IllegalArgumentException("timeout value is negative");
			// Thread.Sleep throws ArgumentOutOfRangeException for a TimeSpan longer than
			// Int32.MaxValue milliseconds, so a very long sleep fails here where Java's sleeps.
			try { global::System.Threading.Thread.Sleep(global::System.TimeSpan.FromMilliseconds(millis)); }
			catch (global::System.Threading.ThreadInterruptedException) { throw new InterruptedException(); }
		}

		public static void yield() { global::System.Threading.Thread.Yield(); }

		public bool isAlive() { global::System.Threading.Thread t = thread; return t != null && t.IsAlive; }

		public void setName(string name)
		{
			this.name = name;
			global::System.Threading.Thread t = thread;
			if (t != null && t.Name == null) t.Name = name;
		}

		public string getName() { return name; }

		public void setPriority(int p)
		{
			if (p < MIN_PRIORITY || p > MAX_PRIORITY) throw new IllegalArgumentException();
			priority = p;
			global::System.Threading.Thread t = thread;
			if (t != null && t.IsAlive) t.Priority = clrPriority(p);
		}

		public int getPriority() { return priority; }

		/// <summary>Java's deprecated stop: aborts the thread where the platform allows it.</summary>
		public void stop()
		{
			global::System.Threading.Thread t = thread;
			if (t == null) return;
			// Where Abort is not supported (.NET Core and later) this only interrupts, which
			// reaches the thread when it next blocks in a wait, sleep or join, while Java's stop
			// raises ThreadDeath in it at once.
			try { t.Abort(); } catch (global::System.PlatformNotSupportedException) { t.Interrupt(); }
		}

		/// <summary>
		/// Java's Thread.toString also appends the thread group's name, which this one leaves out.
		/// </summary>
		public override string ToString() { return "Thread[" + name + "," + priority + "]"; }
	}
}

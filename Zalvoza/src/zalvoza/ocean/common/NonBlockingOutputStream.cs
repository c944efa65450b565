/*
 * Lets writes to a slow stream return at once. write only appends to an in-memory ByteBuffer, and
 * flush starts a single pool task that drains the buffer into the wrapped stream. An error in that
 * task is stored and then thrown by the next write, flush or close. close pushes out the remaining
 * bytes, waits for the task, and closes the wrapped stream.
 */
using java.lang;
using java.io;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace zalvoza.ocean.common
{
	public class NonBlockingOutputStream : OutputStream
	{
		private readonly Monitor @lock = new Monitor();
		private readonly ByteBuffer buffer = new ByteBuffer();
		private OutputStream @out;

		private readonly Monitor flushLock = new Monitor();
		private bool flushActive;

		/// <summary>
		/// Once set, this is never cleared, so every later call on the stream throws the same
		/// error.
		/// </summary>
		private volatile IOException exc;
		
		public NonBlockingOutputStream(OutputStream @out)
		{
			this.@out = @out;
		}

		private void checkExc()
		{
			if (exc != null)
				throw exc;
		}

		private void checkOut()
		{
			if (@out == null)
				throw new EOFException(new StringBuffer().append((object)this).append(" has been closed").ToString());
			checkExc();
		}
		
		public override void write(int b)
		{
			Monitor sync = this.@lock;
			System.Threading.Monitor.Enter(sync);
			try {
				checkOut();
				buffer.put(b);
			}
			finally
			{
				System.Threading.Monitor.Exit(sync);
			}
		}

		public override void flush()
		{
			Monitor sync = this.@lock;
			System.Threading.Monitor.Enter(sync);
			try {
				checkOut();
				Monitor flushSync = this.flushLock;
				System.Threading.Monitor.Enter(flushSync);
				try {
					// Only one FlushRunner is started per active period. A flush during a drain
					// relies on the running task picking up the new bytes before it finds the
					// buffer empty.
					if (!flushActive) {
						flushActive = true;
						ThreadPool.start(new FlushRunner(this));
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(flushSync);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(sync);
			}
		}
		
		private void flushProc()
		{
			for (;;) {
				ByteBuffer.Result res;
				Monitor flushSync = this.flushLock;
				System.Threading.Monitor.Enter(flushSync);
				try {
					res = buffer.tryGet();
					// The empty check, clearing flushActive and notifying waiters all happen under
					// flushLock. As a result, a concurrent flush either sees the runner still
					// active or starts a new one.
					if (res == null) {
						flushActive = false;
						ObjectImpl.notifyAll(flushLock);
						break;
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(flushSync);
				}
				try {
					@out.write(res.data, 0, res.length);
					@out.flush();
				} catch (IOException theE) {
					Monitor failSync = flushLock;
					System.Threading.Monitor.Enter(failSync);
					try {
						flushActive = false;
						ObjectImpl.notifyAll(flushLock);
						// Draining stops at the first failure, and bytes still in the buffer are
						// not written.
						exc = theE;
						break;
					}
					finally
					{
						System.Threading.Monitor.Exit(failSync);
					}
				}
			}
		}

		public virtual void waitForFlush()
		{
			Monitor flushSync = this.flushLock;
			System.Threading.Monitor.Enter(flushSync);
			try {
				while (flushActive)
					flushLock.waitFully();
			}
			finally
			{
				System.Threading.Monitor.Exit(flushSync);
			}
		}

		public override void close()
		{
			OutputStream o;

			Monitor sync = this.@lock;
			System.Threading.Monitor.Enter(sync);
			try {
				// A second close returns without doing anything.
				if (@out == null)
					return;

				try {
					flush();
				} catch (IOException) {
					// A stored background error is rethrown by checkExc after closing.
				}
				
				// waitFully releases flushLock while waiting, and flushProc never takes @lock, so
				// the drain can finish while close still holds @lock.
				waitForFlush();
				o = @out;
				@out = null;
				o.close();

				checkExc();
			}
			finally
			{
				System.Threading.Monitor.Exit(sync);
			}
		}

		public class FlushRunner : Runnable
		{
			private NonBlockingOutputStream outer;

			public virtual void run()
			{
				this.outer.flushProc();
			}
			
			public FlushRunner(NonBlockingOutputStream outer)
			{
				this.outer = outer;
			}
		}
	}
}

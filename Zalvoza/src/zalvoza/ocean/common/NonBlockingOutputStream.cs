using java.lang;
using java.io;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;

namespace zalvoza.ocean.common
{
	/// <summary>
	/// Writes go to a memory buffer, and flush hands them to a pool thread, so the caller does not
	/// wait for slow output.
	/// </summary>
	public class NonBlockingOutputStream : OutputStream
	{
		private readonly Monitor @lock = new Monitor();
		private readonly ByteBuffer buffer = new ByteBuffer();
		private OutputStream @out;

		private readonly Monitor flushLock = new Monitor();
		private bool flushActive;

		/// <summary>
		/// An error on the background thread is kept and rethrown by later writes, flushes and
		/// close.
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
			Monitor __monitor7 = this.@lock;
			System.Threading.Monitor.Enter(__monitor7);
			try {
				checkOut();
				buffer.put(b);
			}
			finally
			{
				System.Threading.Monitor.Exit(__monitor7);
			}
		}

		/// <summary>
		/// Starts at most one flush thread at a time; bytes written while it runs are picked up by
		/// its loop.
		/// </summary>
		public override void flush()
		{
			Monitor __monitor8 = this.@lock;
			System.Threading.Monitor.Enter(__monitor8);
			try {
				checkOut();
				Monitor __monitor9 = this.flushLock;
				System.Threading.Monitor.Enter(__monitor9);
				try {
					if (!flushActive) {
						flushActive = true;
						ThreadPool.start(new FlushRunner(this));
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(__monitor9);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(__monitor8);
			}
		}
		
		private void flushProc()
		{
			for (;;) {
				ByteBuffer.Result res;
				Monitor __monitor10 = this.flushLock;
				System.Threading.Monitor.Enter(__monitor10);
				try {
					// Taking data and clearing flushActive happen under one lock, so a flush call
					// cannot see flushActive true after the loop has decided to stop.
					res = buffer.tryGet();
					if (res == null) {
						flushActive = false;
						ObjectImpl.notifyAll(flushLock);
						break;
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(__monitor10);
				}
				try {
					// Written outside flushLock so waitForFlush and flush are not held up by slow
					// output.
					@out.write(res.data, 0, res.length);
					@out.flush();
				} catch (IOException theE) {
					Monitor __monitor11 = flushLock;
					System.Threading.Monitor.Enter(__monitor11);
					try {
						flushActive = false;
						ObjectImpl.notifyAll(flushLock);
						exc = theE;
						break;
					}
					finally
					{
						System.Threading.Monitor.Exit(__monitor11);
					}
				}
			}
		}

		public virtual void waitForFlush()
		{
			Monitor __monitor12 = this.flushLock;
			System.Threading.Monitor.Enter(__monitor12);
			try {
				while (flushActive)
					flushLock.waitFully();
			}
			finally
			{
				System.Threading.Monitor.Exit(__monitor12);
			}
		}

		public override void close()
		{
			OutputStream o;

			Monitor __monitor13 = this.@lock;
			System.Threading.Monitor.Enter(__monitor13);
			try {
				if (@out == null)
					return;

				// Close first starts a flush so buffered bytes are written before the stream is
				// closed.
				try {
					flush();
				} catch (IOException) {
					// A stored background error is rethrown by checkExc after closing.
				}
				
				// Waits with lock held; flushProc only takes flushLock, so no deadlock arises.
				waitForFlush();
				o = @out;
				// Setting out to null before closing makes a second close return at once and later
				// writes throw EOFException.
				@out = null;
				o.close();

				checkExc();
			}
			finally
			{
				System.Threading.Monitor.Exit(__monitor13);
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

/*
 * Merges several server sockets into one: each source gets a SocketAccepter whose pooled thread
 * loops on accept and writes sockets into a ReturnedObjectPipe, and accept here reads from that
 * pipe. The pipe is built with a write limit of 1, and each read releases the write semaphore, so
 * accepted sockets are handed over one at a time. close shuts the pipe, closes sockets still
 * queued, then closes every source and waits for its thread.
 */
using System;
using zalvoza.ocean.common;

namespace zalvoza.ocean.net
{
	
	
	public class MultiServerSocket : ScmServerSocket
	{
		
		private readonly SocketAccepter[] sa;
		
		private readonly ReturnedObjectPipe buf;
		
		public MultiServerSocket(ScmServerSocket[] srv)
		{
			// The pipe must exist before the accepters, because each accepter's thread starts in
			// its constructor and may write at once.
			buf = new ReturnedObjectPipe(this, 1);
			int i;
			sa = new SocketAccepter[srv.Length];
			for (i = 0; i < srv.Length; i++)
			{
				sa[i] = new SocketAccepter(this, srv[i]);
			}
		}
		
		public virtual void  close()
		{
			// Once the pipe is closed, a write whose wait fails returns false and the accepter
			// closes that socket itself; sockets already queued are drained and closed here.
			global::ocean.common.LinkedList ll = buf.close();
			while (ll.size() > 0)
			{
				((ScmSocket) ll.removeFirst()).close();
			}
			
			int i;
			// Closing a source makes its accept return null, ending that accepter's loop, and
			// waitFor then waits for the thread to finish.
			for (i = 0; i < sa.Length; i++)
			{
				sa[i].close();
			}
		}
		
		public virtual ScmSocket accept()
		{
			// Returns null once the pipe is closed and the read wait fails.
			return (ScmSocket) buf.read();
		}
		
		
		private class SocketAccepter
		{
					private void  InitBlock(MultiServerSocket outer)
					{
						this.outer = outer;
					}
			
			private readonly ScmServerSocket sock;
			
			private readonly WaitableProc proc;
			private MultiServerSocket outer;
			
			public SocketAccepter(MultiServerSocket outer, ScmServerSocket sock)
			{
						InitBlock(outer);
				this.sock = sock;
				// The accept thread starts here, so sock has to be assigned before this line.
				proc = ThreadPool.startWaitable(new AcceptTask(this));
			}
			
			private void  threadProc()
			{
				for (;;)
				{
					ScmSocket s = sock.accept();
					if (s == null)
					{
						break;
					}
					// A false write means the pipe is closed and nobody will read this socket, so
					// it is closed here rather than leaked.
					if (!outer.buf.write(s))
					{
						s.close();
					}
				}
			}
			
			public virtual void  close()
			{
				sock.close();
				proc.waitFor();
			}



			public class AcceptTask : java.lang.Runnable
			{
				public AcceptTask(SocketAccepter accepter)
				{
					InitBlock(accepter);
				}
				private void  InitBlock(SocketAccepter accepter)
				{
					this.accepter = accepter;
				}
				private SocketAccepter accepter;
				public virtual void  run()
				{
					this.accepter.threadProc();
				}
			}	
		}
		
		
		public class ReturnedObjectPipe
		{
					private void  InitBlock(MultiServerSocket outer)
					{
						this.outer = outer;
					}
	
			private readonly ClosableSem readSem;
			
			private readonly ClosableSem writeSem;
			
			private Monitor @lock;
			
			private global::ocean.common.LinkedList queue;
			private MultiServerSocket outer;
			
			public ReturnedObjectPipe(MultiServerSocket outer, int max)
			{
						InitBlock(outer);
				@lock = new Monitor();
				queue = new global::ocean.common.LinkedList();
				readSem = new ClosableSem();
				writeSem = new ClosableSem(max);
			}
			
			public virtual bool write(System.Object o)
			{
				// Null is rejected because read uses null to signal a closed pipe.
				Err.errB(o == null);
				if (!writeSem.waitSem())
					return false;
				lock (@lock)
				{
					queue.add(o);
				}
				readSem.release();
				
				return true;
			}
			
			public virtual System.Object read()
			{
				if (!readSem.waitSem())
					return null;
				System.Object o;
				lock (@lock)
				{
					o = queue.removeFirst();
				}
				writeSem.release();
				return o;
			}
			
			/// <summary>
			/// The queue is returned without taking the lock; the caller drains it only after both
			/// semaphores are closed.
			/// </summary>
			public virtual global::ocean.common.LinkedList close()
			{
				readSem.close();
				writeSem.close();
				return queue;
			}
			
			/// <summary> returns true there is a next value to be read.</summary>
			public virtual bool isAvail()
			{
				return readSem.getLevel() > 0;
			}
		}
		
	}
}

using System.Threading;
using ocean.common;
using ocean.models;
using Xunit;
using Monitor = ocean.common.Monitor;

namespace Zalvoza.Tests
{
	/// <summary>
	/// The queues that carry model change notifications to the UI's listeners.
	/// </summary>
	public class ProcQueueTests
	{
		private sealed class CountingProc : Proc
		{
			public int runs;
			public readonly ManualResetEvent ran = new ManualResetEvent(false);

			public void run()
			{
				Interlocked.Increment(ref runs);
				ran.Set();
			}
		}

		/// <summary>
		/// Each change of a model reaches its listener, also after the queue went idle.
		/// </summary>
		[Fact]
		public void ListenerIsNotifiedOfEachChange()
		{
			SimpleModel model = new SimpleModel("a");
			CountingProc listener = new CountingProc();
			Disposable d = model.getModel().addListener(new ProcQueue(new Monitor()), listener);
			model.getSetter().run("b");
			Assert.True(listener.ran.WaitOne(5000));
			listener.ran.Reset();
			Thread.Sleep(100);
			model.getSetter().run("c");
			Assert.True(listener.ran.WaitOne(5000));
			Assert.Equal("c", model.getModel().get());
			d.dispose();
		}

		/// <summary>
		/// A proc posted again before it ran runs once; the queue lock keeps it waiting.
		/// </summary>
		[Fact]
		public void CachedQueueRunsAWaitingProcOnce()
		{
			Monitor queueLock = new Monitor();
			CachedProcQueue queue = new CachedProcQueue(new ProcQueue(queueLock));
			CountingProc refresh = new CountingProc();
			CountingProc last = new CountingProc();
			lock (queueLock)
			{
				queue.postProc(refresh);
				queue.postProc(refresh);
				Thread.Sleep(100);
				Assert.Equal(0, refresh.runs);
			}
			queue.postProc(last);
			Assert.True(last.ran.WaitOne(5000));
			Assert.Equal(1, refresh.runs);
		}
	}
}

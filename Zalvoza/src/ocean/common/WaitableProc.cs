/*
 * Wraps a job so other threads can block in waitFor until it ends. The semaphore is closed in
 * finally, which releases waiters even when the job throws.
 */
namespace ocean.common
{
	using java.lang;

	public class WaitableProc : Runnable
	{

		private readonly ClosableSem sem;
		private Runnable proc;

		public WaitableProc(Runnable proc)
		{
			this.sem = new ClosableSem();
			this.proc = proc;
		}
		
		public virtual void  run()
		{
			try
			{
				proc.run();
				proc = null;
			}
			finally
			{
				sem.close();
			}
		}

		public virtual void  waitFor()
		{
			sem.waitSem();
		}
	}
}

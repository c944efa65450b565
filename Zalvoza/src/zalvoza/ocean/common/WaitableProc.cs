/*
 * Wraps a Runnable so others can wait for it: run executes the job and closes sem in a finally
 * block, even when the job throws, and waitFor calls waitSem on that same sem.
 */
using java.lang;

namespace zalvoza.ocean.common
{
    public class WaitableProc : Runnable
    {
        private readonly ClosableSem sem = new ClosableSem();
        private Runnable proc;

        public WaitableProc(Runnable proc)
        {
            this.proc = proc;
        }

        public virtual void run()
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

        public virtual void waitFor()
        {
            sem.waitSem();
        }
    }
}

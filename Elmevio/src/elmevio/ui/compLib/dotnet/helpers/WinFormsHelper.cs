/*
 * Runs code on a Windows Forms control's interface thread. One path waits for a result; the other
 * posts the work without waiting. The waiting path wraps the work in WaitableResultProc, which
 * stores the result and closes a semaphore that the calling thread blocks on.
 */
using elmevio.ui.compLib.@base;

using ocean.common;

using System;


using System.Windows.Forms;

namespace elmevio.ui.compLib.dotnet.helpers
{
    public class WinFormsHelper
    {
        public static Object invokeInsideWinFormsR(System.Windows.Forms.Control ctrl, ResultProc rproc)
        {
            // Off the interface thread, the work is queued to the control's thread and the caller
            // blocks until it finishes. On that thread, or (as .NET does, unlike Mono) when the
            // control's handle is gone, it runs directly.
            if (ctrl.InvokeRequired && ctrl.IsHandleCreated) 
            {
                WaitableResultProc wrproc = new WaitableResultProc(rproc);
                new WinFormsQueue(ctrl).postProc(wrproc);
                return wrproc.waitFor();
            }
            else 
            {
                return rproc.run();
            }
        }

        private class WaitableResultProc : Proc
        {
            /// <summary>
            /// Closed in run's finally block, so waitFor returns even when the work throws; state
            /// is read only after that close.
            /// </summary>
            private readonly ClosableSem sem;

            private ResultProc rproc;

            private Object state;

            public WaitableResultProc(ResultProc rproc)
            {
                this.rproc = rproc;
                sem = new ClosableSem();
            }

            public void run()
            {
                try 
                {
                    state = rproc.run();
                    rproc = null;
                } 
                catch (Exception e)
                {
                    // The exception goes to Err.info and is not rethrown, so state stays null and
                    // waitFor returns null.
                    Err.info(e);
                } 
                finally 
                {
                    sem.close();
                }
            }

            public Object waitFor()
            {
                sem.waitSem();
                return state;
            }
        }
        /// <summary>
        /// Unlike invokeInsideWinFormsR, the off-thread path returns as soon as the work is posted,
        /// before it runs; on the interface thread the work finishes before this returns.
        /// </summary>
        public static void invokeInsideWinForms(System.Windows.Forms.Control ctrl, Proc proc)
        {
            if (ctrl.InvokeRequired && ctrl.IsHandleCreated) 
            {
                new WinFormsQueue(ctrl).postProc(proc);
            }
            else 
            {
                proc.run();
            }
        }
    }
}

/*
 * Runs delegates on the thread that built a hidden Control, the one behind the shared INSTANCE.
 * post invokes directly when the caller is already on that thread. Otherwise it queues a DlgProc
 * through a WinFormsQueue and returns what the DlgProc gives back: for delegates with a return
 * value, that is the result recorded on the UI thread, with any exception rethrown to the caller.
 * syncPostDlg wraps any delegate in an Invoker so it always has a return value, mapping null
 * through the NULL marker and back.
 */
using System;
using zalvoza.ocean.util;
using System.Windows.Forms;
using ocean.common;

namespace elmevio.ui.framework
{
    /// <summary>
    /// To be invoked only on the UI thread.
    /// </summary>
    public class UIThread
    {
        private readonly Control syncC;
        private readonly ProcDispatcher queue;

        /// <summary>
        /// Created during static initialisation, so the thread that first touches UIThread becomes
        /// the one delegates run on.
        /// </summary>
        public static readonly UIThread INSTANCE = new UIThread();

        public static object postDlg(Delegate dlg, params object[] objs)
        {
            return INSTANCE.post(dlg, objs);
        }

        /// <summary>
        /// Add a delegate to the queue that will be executed on the ui thread but will be 
        /// run synchrously only on this thread
        /// </summary>
        public static object syncPostDlg(Delegate dlg, params object[] args)
        {
            // Invoker.invoke returns object, so even a void delegate goes through the result path
            // of DlgProc.
            WrapperDlg wDlg = new Invoker(dlg, args).invoke;
            object res = INSTANCE.post(new WrapperDlg(wDlg));
            // NULL stands for a null return while the value passes through the result; it is
            // turned back into null here.
            return res == Invoker.NULL ? null : res;
        }

        public UIThread()
        {
            syncC = new Control();
            syncC.CreateControl();
            // Reading Handle forces the window handle to exist on this thread, which
            // InvokeRequired depends on.
            IntPtr h = syncC.Handle;
            queue = new WinFormsQueue(syncC);
        }

        public object post(Delegate dlg, params object[] objs)
        {
            try
            {
                // True when the calling thread is not the one that created the handle.
                if (syncC.InvokeRequired)
                {
                    DlgProc dp = new DlgProc(dlg, objs);
                    queue.postProc(dp);
                    // For a void delegate DlgProc has no result, so this returns null at once.
                    return dp.getResult();
                }
                else
                    return dlg.DynamicInvoke(objs);
            }
            catch (Exception ex)
            {
                // Failures from either path, including those recorded by DlgProc, are rethrown
                // through Err.err.
                throw Err.err(ex);
            }
        }

        private delegate object WrapperDlg();

        private class DlgProc : Proc
        {
            private readonly Delegate dlg;
            private readonly object[] objs;
            private WaitableResult result;
            private volatile Exception error;

            public DlgProc(Delegate dlg, object[] objs)
            {
                this.dlg = dlg;
                this.objs = objs;
                // Only delegates with a return value get a WaitableResult, typed by the Java class
                // of that return type.
                if (dlg.Method.ReturnType != typeof(void))
                    result = new WaitableResult(getClass(dlg.Method.ReturnType));
            }

            public void run()
            {
                if (dlg.Method.ReturnType == typeof(void))
                {
                    dlg.DynamicInvoke(objs);
                }
                else
                {
                    // A failure is kept for the waiting caller, who would otherwise wait for a
                    // result that never comes.
                    object value = null;
                    try
                    {
                        value = dlg.DynamicInvoke(objs);
                    }
                    catch (Exception exc)
                    {
                        // The field is volatile so that a write made on the UI thread is seen by
                        // the caller's thread.
                        error = exc;
                    }
                    // The result is set even after a failure, with null, so getResult can return
                    // and then see error.
                    result.setResult(value);
                }
            }

            private static java.lang.Class getClass(Type type)
            {
                return java.lang.Class.FromType(type);
            }

            public object getResult()
            {
                if (result == null)
                    return null;
                object value = result.getResult();
                // Checked after getResult, and run records any error before it calls setResult.
                if (error != null)
                    throw Err.err(error);
                return value;
            }
        }

        private class Invoker
        {
            /// <summary>
            /// A shared marker object that cannot equal any real result.
            /// </summary>
            public static object NULL = new object();

            private readonly Delegate dlg;
            private readonly object[] objs;

            public Invoker(Delegate dlg, object[] objs)
            {
                this.dlg = dlg;
                this.objs = objs;
            }

            public object invoke()
            {
                object res = dlg.DynamicInvoke(objs);
                if (res != null)
                    return res;
                return NULL;
            }
        }
    }
}

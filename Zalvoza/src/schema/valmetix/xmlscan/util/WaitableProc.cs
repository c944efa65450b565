/*
 * Wraps a Runnable so that other threads can block until it has finished. The internal semaphore
 * starts with no permits and nothing ever releases it, so waiters are freed only by close. run
 * calls close in a finally block, so waiters are freed whether the wrapped task returns normally
 * or throws.
 */
using java.lang;

namespace schema.valmetix.xmlscan.util {
        [com.ms.vjsharp.cor.JavaInterfaces("1;java/lang/Runnable;")]
        public class WaitableProc:Runnable {
                private readonly ClosableSem sem;
                private Runnable proc;
                public WaitableProc(Runnable proc) {
                        this.sem = new ClosableSem();
                        this.proc = proc;
                }
                /// <summary>
                /// Clears the task reference only after a normal return. The semaphore is closed
                /// either way, so waitFor never hangs after run has ended.
                /// </summary>
                public virtual void run() {
                        try {
                                this.proc.run();
                                this.proc = null;
                        } finally {
                                this.sem.close();
                        }
                }
                /// <summary>
                /// Blocks until run has ended, or returns at once if it already has, because a
                /// closed semaphore fails straight away. The boolean result is discarded.
                /// </summary>
                public virtual void waitFor() {
                        this.sem.waitSem();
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
        }
}

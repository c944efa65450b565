/*
 * Wraps the Java-style wait on a lock object so that an interrupted wait comes out as
 * Monitor.InterruptedError, a runtime exception, rather than the checked InterruptedException.
 * Callers don't need to declare or catch anything. The shown callers enter the Monitor object
 * itself with System.Threading.Monitor and notify it through ObjectImpl, so this one object is
 * both the lock and the wait target.
 */
using System;
using java.lang;
using ocean.common;

namespace schema.valmetix.xmlscan.util {
        /// <summary>
        /// Lock object whose waits turn InterruptedException into the unchecked InterruptedError.
        /// </summary>
        public class Monitor {
                [com.ms.vjsharp.cor.JavaFlags(41)]
                public class InterruptedError:BaseRuntimeException {
                        public InterruptedError(InterruptedException e):base((System.Exception)e) {
                        }
                }
                /// <summary>
                /// Like any monitor wait, the caller must hold this object's lock.
                /// </summary>
                public virtual void waitFully() {
                        try {
                                // The wait gives up the lock while blocked and takes it back
                                // before returning. Any check the caller makes afterwards
                                // therefore runs under the lock again.
                                com.ms.vjsharp.lang.ObjectImpl.wait(this);
                        } catch(InterruptedException interruptedException) {
                                throw new Monitor.InterruptedError(interruptedException
                                                );
                        }
                }
                /// <summary>
                /// Returns when notified or after about t milliseconds, whichever comes first.
                /// </summary>
                public virtual void waitFully(long t) {
                        try {
                                // A timeout and a notify both return normally, so the caller can't
                                // tell them apart and must recheck its own condition.
                                com.ms.vjsharp.lang.ObjectImpl.wait(this, t);
                        } catch(InterruptedException interruptedException) {
                                throw new Monitor.InterruptedError(interruptedException
                                                );
                        }
                }
                [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                [com.ms.vjsharp.cor.JavaFlags(4227076)]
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

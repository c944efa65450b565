/*
 * Passes objects between threads through a bounded FIFO queue. Two counting semaphores do the
 * work: writeSem starts at the capacity and counts free slots, and readSem starts at 0 and counts
 * queued items. write takes a slot, appends under a separate lock, then releases an item, and read
 * does the reverse. close shuts both semaphores, which wakes every blocked caller; from then on
 * write returns false and read returns null. ClosableSem is a monitor-based counting semaphore in
 * which a negative count records waiting threads and int.MinValue marks it closed.
 */
using java.util;
using ocean.common;
using LinkedList = ocean.common.LinkedList;

namespace schema.valmetix.xmlscan.util {
        public class BoundedObjectPipe {
                private readonly ClosableSem readSem;
                private readonly ClosableSem writeSem;
                /// <summary>
                /// Guards only the list. The semaphores use their own locks, so a thread blocked on
                /// a semaphore never holds this one.
                /// </summary>
                private Monitor @lock;
                private LinkedList queue;
                public BoundedObjectPipe(int max) {
                        this.@lock = new Monitor();
                        this.queue = new LinkedList();
                        this.readSem = new ClosableSem();
                        this.writeSem = new ClosableSem(max);
                }
                /// <summary>
                /// Blocks while all max slots are taken. It returns false if the pipe is closed
                /// before or during the wait, and null objects are rejected through Err.errB.
                /// </summary>
                public virtual bool write(object o) {
                        ocean.common.Err.errB(o == null);
                        if(!writeSem.waitSem()) {
                                return false;
                        }
                        object sync = @lock;
                        System.Threading.Monitor.Enter(sync);
                        try {
                                queue.add(o);
                        } finally {
                                System.Threading.Monitor.Exit(sync);
                        }
                        // The read permit is given only after the item is in the list, so a reader
                        // that passes readSem always finds something to remove.
                        readSem.release();
                        return true;
                }
                /// <summary>
                /// Returns null once the pipe is closed, even if items are still queued, because
                /// readSem.waitSem fails as soon as it is closed.
                /// </summary>
                public virtual object read() {
                        if(!readSem.waitSem()) {
                                return null;
                        }
                        object item;
                        object sync = @lock;
                        System.Threading.Monitor.Enter(sync);
                        try {
                                item = queue.removeFirst();
                        } finally {
                                System.Threading.Monitor.Exit(sync);
                        }
                        // Frees the slot the item held, letting one blocked writer continue.
                        writeSem.release();
                        return item;
                }
                public virtual void close() {
                        readSem.close();
                        writeSem.close();
                }
                /// <summary>
                /// This is a snapshot that another thread can change right away. After close the
                /// level is int.MinValue, so this returns false.
                /// </summary>
                public virtual bool isFree() {
                        return writeSem.getLevel() > 0;
                }
                public virtual bool isAvail() {
                        return readSem.getLevel() > 0;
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
        public class ClosableSem {
                private Monitor @lock;
                /// <summary>
                /// A positive count is the number of free permits. A value of -n means n threads
                /// are waiting, and int.MinValue means closed.
                /// </summary>
                private int c;
                public ClosableSem(int max) {
                        this.@lock = new Monitor();
                        this.c = max;
                }
                public ClosableSem():this(0) {
                }
                /// <summary>
                /// Takes one permit by decrementing first and then waiting if the count went
                /// negative. For example, with c = 0 the count becomes -1 and the caller waits
                /// until a release or a close. After waking, the count is checked again so that a
                /// close reports false.
                /// </summary>
                public virtual bool waitSem() {
                        object sync = @lock;
                        System.Threading.Monitor.Enter(sync);
                        try {
                                if(c == int.MinValue) {
                                        return false;
                                }
                                c += -1;
                                if(c < 0) {
                                        @lock.waitFully();
                                        if(c == int.MinValue) {
                                                return false;
                                        }
                                }
                                return true;
                        } finally {
                                System.Threading.Monitor.Exit(sync);
                        }
                }
                /// <summary>
                /// Does nothing once the semaphore is closed. For c = -1, one waiter is notified
                /// and c becomes 0; that waiter had already counted its permit when it decremented,
                /// so it returns true without taking another.
                /// </summary>
                public virtual void release() {
                        object sync = @lock;
                        System.Threading.Monitor.Enter(sync);
                        try {
                                if(c == int.MinValue) {
                                        return;
                                }
                                if(c < 0) {
                                        com.ms.vjsharp.lang.ObjectImpl.notify(@lock);
                                }
                                c++;
                        } finally {
                                System.Threading.Monitor.Exit(sync);
                        }
                }
                /// <summary>
                /// Setting int.MinValue and notifying every waiter makes each blocked waitSem
                /// return false, and later waitSem and release calls see the closed mark at once.
                /// </summary>
                public virtual void close() {
                        object sync = @lock;
                        System.Threading.Monitor.Enter(sync);
                        try {
                                c = int.MinValue;
                                com.ms.vjsharp.lang.ObjectImpl.notifyAll(this.@lock);
                        } finally {
                                System.Threading.Monitor.Exit(sync);
                        }
                }
                public virtual int getLevel() {
                        object sync = @lock;
                        System.Threading.Monitor.Enter(sync);
                        try {
                                // The result can be negative while threads are waiting, and it is
                                // int.MinValue after close.
                                return this.c;
                        } finally {
                                System.Threading.Monitor.Exit(sync);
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

/*
 * Wraps a string model behind a filter and rechecks each change against the last value seen. The
 * base model is subscribed to only while this model has listeners: the first addListener
 * subscribes, and disposing the last handle unsubscribes. A changed value notifies this model's
 * listeners, while an equal one is passed to the setter instead.
 */
using System;
using ocean.common;
using ocean.models;

namespace elmevio.ui.appLogic.dialog.impl {
    public class RevalidatingModel : Model {
        private readonly Monitor @lock;
        private readonly EqualsComparator cmptr;
        private readonly Model baseModel;
        private readonly ListenerList listeners;
        private readonly ArgProc setter;
        private string last;
        private int listenersCount;
        private Disposable listenerDisposeOrNull;

        public RevalidatingModel(Model baseModel, EqualsComparator cmptr, Filter filter, ArgProc setter) {
            @lock = new Monitor();
            // get and the change handler both read through this FilterModel, never through the raw
            // base model.
            this.baseModel = new FilterModel(baseModel, filter);
            this.setter = setter;
            this.cmptr = cmptr;

            listeners = new ListenerList();
            // Seeded from the filtered value, so the first change is compared with the value at
            // construction.
            last = (string)this.baseModel.get();
            listenersCount = 0;
            listenerDisposeOrNull = null;
        }

        public virtual Object get() {
            lock (@lock) {
                return baseModel.get();    
            }
        }

        public virtual Disposable addListener(ProcDispatcher queue, Proc proc) {
            lock (@lock) {
                increaseListners();
                return new MyDisposable(this, queue, proc);
            }
        }

        private void decreaseListeners() {
            listenersCount -= 1;
            if (listenersCount == 0) {
                // Reaching zero releases the base subscription; the next addListener subscribes
                // again.
                Disposable disposableOrNull = listenerDisposeOrNull;
                if (disposableOrNull!= null) disposableOrNull.dispose();
                listenerDisposeOrNull = null;
            }
        }

        private void increaseListners() {
            listenersCount++;
            if (listenersCount == 1) {
                Proc proc = new ModelChangedProc(this);
                // Base changes reach doModelChanged through a queue with its own monitor, separate
                // from the lock.
                listenerDisposeOrNull = baseModel.addListener(new ProcQueue(new Monitor()), proc);
            }
        }

        private void doModelChanged() {

            // Read outside the lock; only the compare and the store of last are locked.
            string newModelValue = (string)baseModel.get();

            Boolean eq;
            lock (@lock) {
                eq = cmptr.compare(last, newModelValue);
                last = newModelValue;
            }

            if (!eq) {
                listeners.run();
            } else {
                // When the comparator returns true, listeners are skipped and the setter gets the
                // value; "a" followed by "a" calls setter.run("a").
                setter.run(last);
            }
        }
        public class MyDisposable : Disposable {
            private readonly Disposable d;
            private RevalidatingModel parent;
            public readonly Proc proc;
            public readonly ProcDispatcher queue;
            

            public virtual void dispose() {
                // The count drop and the removal happen together under the parent's lock, as they
                // do in addListener.
                lock (parent.@lock) {
                    parent.decreaseListeners();
                    d.dispose();
                }
            }

            public MyDisposable(RevalidatingModel parent, ProcDispatcher queue, Proc proc) {
               this.parent = parent;
               this.queue = queue;
               this.proc = proc;

               d = parent.listeners.add(queue, proc);
            }
        }

        public class ModelChangedProc : Proc {
            private RevalidatingModel parent;

            public ModelChangedProc(RevalidatingModel parent) {
                this.parent = parent;
            }

            public virtual void run() {
                parent.doModelChanged();
            }
        }
    }
}

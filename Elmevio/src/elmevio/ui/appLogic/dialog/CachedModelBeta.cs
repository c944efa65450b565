/*
 * Wraps a model and notifies its own listeners only when the comparator reports that the base
 * model's value differs from the last one seen. It subscribes to the base model only while it has
 * at least one listener of its own: the first addListener subscribes, and disposing the last
 * ListenerDisposer unsubscribes. A shared lock guards the listener count, the base subscription
 * and the cached value.
 */
using System;
using ocean.common;
using ocean.models;

namespace elmevio.ui.appLogic.dialog {
  public class CachedModelBeta : Model {
    public CachedModelBeta(Model baseModel, EqualsComparator cmptr) {
      lock_ = new Monitor();
      this.baseModel = baseModel;
      this.cmptr = cmptr;
      listeners = new ListenerList();
      // Seeded here, so the first change notification is compared against the value at
      // construction; while no listener is registered this value is not refreshed.
      last = baseModel.get();
      listenersCount = 0;
      listenerDisposeOrNull = null;
    }

    // ==========================================================
    // public
    // ==========================================================
    public virtual object get() {
        Object obj = this.lock_;
        System.Threading.Monitor.Enter(obj);
        try {
          // Reads the base model directly; the cached value is used only for change detection.
          object ret = baseModel.get();
          return ret;
        } finally {
          System.Threading.Monitor.Exit(obj);
        }
    }

    public virtual Disposable addListener(ProcDispatcher queue, Proc proc) {
        Object obj = this.lock_;
        System.Threading.Monitor.Enter(obj);
        try {
          increaseListners();
          Disposable d = new ListenerDisposer(this, queue, proc);
          return d;
        } finally {
          System.Threading.Monitor.Exit(obj);
        }
    }

    // ==========================================================
    // private
    // ==========================================================
    private readonly Monitor lock_;
    private readonly EqualsComparator cmptr;
    private readonly Model baseModel;
    private readonly ListenerList listeners;
    private object last;
    private int listenersCount;
    private Disposable listenerDisposeOrNull;

    private void decreaseListeners() {
      this.listenersCount += -1;
      if (listenersCount == 0) {
        Disposable dispose = this.listenerDisposeOrNull;
        Err.errN(dispose);
        dispose.dispose();
        listenerDisposeOrNull = null;
      }
    }

    private void increaseListners() {
      listenersCount += 1;
      if (listenersCount == 1) {
        Proc toListen = new CachedModelBeta.ModelChangedProc(this);
        // The subscription's disposable is kept so decreaseListeners can end it when the count
        // returns to 0.
        listenerDisposeOrNull = baseModel.addListener(new ProcQueue(new Monitor()), toListen);
      }
    }

    private void doModelChanged() {
      object current = baseModel.get();
      bool notChanged;
      lock (lock_) {
        // A true result means equal: with last "a" and current "a", no listener runs; last is
        // replaced either way.
        notChanged = cmptr.compare(last, current);
        last = current;
      }
      if (!notChanged) {
        // Runs after the lock is released.
        listeners.run();
      }
    }

    public class ListenerDisposer : Disposable {
      private readonly Disposable d;
      private CachedModelBeta cachedModelBeta;
      public readonly Proc proc;
      public readonly ProcDispatcher queue;
      public virtual void dispose() {
          Object obj = this.cachedModelBeta.lock_;
          System.Threading.Monitor.Enter(obj);
          try {
            // Decrements first, so disposing the final listener also ends the base subscription
            // before this listener's own entry is removed.
            this.cachedModelBeta.decreaseListeners();
            d.dispose();
          } finally {
            System.Threading.Monitor.Exit(obj);
          }
      }

      public ListenerDisposer(CachedModelBeta cachedModelBeta, ProcDispatcher queue, Proc proc) {
        this.cachedModelBeta = cachedModelBeta;
        this.queue = queue;
        this.proc = proc;
        d = cachedModelBeta.listeners.add(this.queue, this.proc);
      }
    }

    public class ModelChangedProc : Proc {
      private CachedModelBeta cachedModelBeta;
      public virtual void run() {
          this.cachedModelBeta.doModelChanged();
      }

      public ModelChangedProc(CachedModelBeta cachedModelBeta) {
        this.cachedModelBeta = cachedModelBeta;
      }
    }
  }
}

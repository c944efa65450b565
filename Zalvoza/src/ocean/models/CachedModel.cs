/*
 * Caches a base model's value while anyone is listening and forwards change notifications only
 * when the comparator reports a difference. The first listener subscribes the cache to the base
 * model, and the last disposal unsubscribes it, so an unobserved CachedModel holds no
 * subscription.
 */
using System;
using ocean.common;

namespace ocean.models
{

	public class CachedModel : Model
	{
		private readonly Monitor @lock;
		private readonly EqualsComparator cmptr;
		private readonly Model baseModel;
		private readonly ListenerList listeners;
		private Object last;
		private int listenersCount;
		private Disposable listenerDispose;

		public CachedModel(Model baseModel, EqualsComparator cmptr)
		{
			this.@lock = new Monitor();
			Err.errN(baseModel);
			Err.errN(cmptr);
			this.baseModel = baseModel;
			this.cmptr = cmptr;
			this.listeners = new ListenerList();
			last = baseModel.get();
			listenersCount = 0;
			listenerDispose = null;
		}

		/// <summary>
		/// With no listeners the cache is not subscribed and may be stale, so the base model is
		/// read directly.
		/// </summary>
		public virtual Object get()
		{
			lock(@lock)
			{
				if(listenersCount == 0)
					return baseModel.get();
				else
					return last;
			}
		}

		public virtual Disposable addListener(ProcDispatcher queue, Proc proc)
		{
			lock(@lock)
			{
				increaseListners();
				return new LocalDisposable(this, queue, proc);
			}
		}

		private void  decreaseListeners()
		{
			listenersCount += - 1;
			if(listenersCount == 0)
			{
				listenerDispose.dispose();
				listenerDispose = null;
			}
		}

		/// <summary>
		/// The first listener subscribes to the base model and reloads last, because changes made
		/// while unsubscribed were never seen.
		/// </summary>
		private void increaseListners()
		{
			listenersCount++;
			if(listenersCount == 1)
			{
				Proc modelListener = new LocalProc(this);
				listenerDispose = baseModel.addListener(new ProcQueue(new Monitor()), modelListener);
				last = baseModel.get();
			}
		}

        public class LocalDisposable : Disposable
        {

            private readonly Disposable d;
            private readonly CachedModel parent;
            public readonly Proc proc;
            public readonly ProcDispatcher queue;

            public virtual void dispose()
            {
                lock(parent.@lock)
                {
                    parent.decreaseListeners();
                    d.dispose();
                }
            }

            public LocalDisposable(CachedModel parent, ProcDispatcher queue, Proc proc)
            {
                this.parent = parent;
                this.queue = queue;
                this.proc = proc;
                this.d = parent.listeners.add(queue, proc);
            }
        }

        public class LocalProc : ocean.common.Proc
        {
            private readonly CachedModel parent;

            public virtual void run()
            {
                parent.doModelChanged();
            }

            public LocalProc(CachedModel parent)
            {
                this.parent = parent;
            }
        }

        /// <summary>
        /// The base value is read outside the lock, and listeners run after it is released. Only
        /// the compare and the update of last are guarded.
        /// </summary>
        private void doModelChanged()
        {
            bool same;
            Object newValue = baseModel.get();
            lock(@lock)
            {
                same = cmptr.compare(last, newValue);
                last = newValue;
            }
            if(!same)
                listeners.run();
        }


    }
}

/*
 * Holds one settable value. getModel exposes it read-only with listener support, and getSetter and
 * getMM return an ArgProc that writes it. All views share the same value and listener list.
 */
using System;
using ocean.common;

namespace ocean.models
{
	public class SimpleModel : ModelProxy
	{
		private readonly Monitor @lock;
		private readonly ListenerList listeners;
		private System.Object v;

		public SimpleModel(System.Object v)
		{
			this.@lock = new Monitor();
			listeners = new ListenerList();
			this.v = v;
		}

		public virtual Model getModel()
		{
			lock(@lock)
			{
				return new MyModel(this, this);
			}
		}

		public virtual Object getMM()
		{
			lock(@lock)
			{
				return getSetter();
			}
		}

		public virtual ArgProc getSetter()
		{
			lock(@lock)
			{
				return new LocalArgProc(this);
			}
		}

		/// <summary>
		/// Listeners run after the lock is released. Every set notifies them, even when the new
		/// value equals the old one.
		/// </summary>
		public virtual void  set(System.Object v)
		{
			lock(@lock)
			{
				this.v = v;
			}
			listeners.run();
		}

		public virtual System.Object get()
		{
			lock(@lock)
			{
				return v;
			}
		}

		/// <summary>
		/// A view that reads the owner's value and registers on the owner's listener list. It keeps
		/// no state of its own.
		/// </summary>
		private class MyModel : Model
		{
			private readonly SimpleModel model;

			public MyModel(SimpleModel parent, SimpleModel model)
			{
				this.model = model;
			}

			public virtual Disposable addListener(ProcDispatcher queue, Proc proc)
			{
				lock(model.@lock)
				{
					return(model.listeners.add(queue, proc));
				}
			}

			public virtual Object get()
			{
				System.Object value = model.get();
				return value;
			}
		}

		public class LocalArgProc : ArgProc
		{
			private readonly SimpleModel parent;

			public virtual void run(Object o)
			{
				parent.set(o);
			}

			public LocalArgProc(SimpleModel parent)
			{
				this.parent = parent;
			}
		}
	}
}

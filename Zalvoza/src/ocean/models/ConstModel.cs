/*
 * Holds a fixed value. It accepts listeners so it can stand in wherever a Model is expected, but
 * nothing in this class runs them.
 */
using System;
using ocean.common;

namespace ocean.models
{
	public class ConstModel : Model
	{
		private readonly Object value;
		private readonly Monitor @lock;
		private ListenerList listeners;

		public ConstModel(Object value)
		{
			this.@lock = new Monitor();
			this.value = value;
		}

		public virtual Object get()
		{
			lock(@lock)
			{
				return value;
			}
		}

		/// <summary>
		/// The listener list is created on the first registration only.
		/// </summary>
		public virtual Disposable addListener(ProcDispatcher queue, Proc proc)
		{
			lock(@lock)
			{
				if(listeners == null)
				{
					listeners = new ListenerList();
				}
				return listeners.add(queue, proc);
			}
		}
	}
}

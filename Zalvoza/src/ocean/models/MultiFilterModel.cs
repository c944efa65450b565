/*
 * Combines several base models into one value by passing all their current values to a
 * MultiFilter. A change in any base model notifies the listeners.
 */
using System;
using ocean.common;

namespace ocean.models
{
	public class MultiFilterModel : Model
	{
		private readonly Model[] baseModels;
		private readonly MultiFilter filter;
		private readonly Monitor @lock;

		public MultiFilterModel(Model[] baseModels, MultiFilter filter)
		{
			this.@lock = new Monitor();
			Err.errN(filter);
			Err.errN(baseModels);
			for(int i = 0; i < baseModels.Length; i ++) Err.errN(baseModels[i]);
			this.baseModels = baseModels;
			this.filter = filter;
		}

		/// <summary>
		/// Values are gathered in array order, so the filter sees position i as baseModels[i]. With
		/// an empty array it receives an empty array.
		/// </summary>
		public virtual Object get()
		{
			lock(@lock)
			{
				System.Object[] subValues = new System.Object[baseModels.Length];
				for(int i = 0; i < baseModels.Length; i ++)
				{
					subValues[i] = baseModels[i].get();
				}
				return filter.filter(subValues);
			}
		}

		/// <summary>
		/// The same proc is registered on every base model, and the registrations are returned
		/// together as one Disposable.
		/// </summary>
		public virtual Disposable addListener(ProcDispatcher queue, Proc proc)
		{
			lock(@lock)
			{
				MultiDisposer disposer = new MultiDisposer();
				for(int i = 0; i < baseModels.Length; i ++)
				{
					disposer.add(baseModels[i].addListener(queue, proc));
				}
				return disposer;
			}
		}
	}
}

/*
 * Presents a base model's value passed through a Filter, computed again on every get.
 */
using System;
using ocean.common;

namespace ocean.models
{
	public class FilterModel : Model
	{
		private readonly Model baseModel;
		private readonly Filter filter;
		private readonly Monitor @lock;

		public FilterModel(Model baseModel, Filter filter)
		{
			this.@lock = new Monitor();
			Err.errN(baseModel);
			Err.errN(filter);
			this.baseModel = baseModel;
			this.filter = filter;
		}

		public virtual Object get()
		{
			lock(@lock)
			{
				Object subValue = baseModel.get();
				return filter.filter(subValue);
			}
		}

		/// <summary>
		/// Listeners are registered on the base model itself. They fire on every base change, even
		/// when the filtered result stays the same.
		/// </summary>
		public virtual Disposable addListener(ProcDispatcher queue, Proc proc)
		{
			Err.errN(queue);
			Err.errN(proc);
			lock(@lock)
			{
				return baseModel.addListener(queue, proc);
			}
		}
	}
}

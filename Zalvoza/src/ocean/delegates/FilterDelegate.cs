/*
 * Adapts a FilterHandler delegate to the Filter interface, returning whatever object the delegate
 * returns for the input.
 */
using ocean.models;

namespace ocean.delegates
{
	public class FilterDelegate : Filter
	{
		private readonly FilterHandler handler;

		public FilterDelegate(FilterHandler handler)
		{
			this.handler = handler;
		}
		public virtual object filter(object o)
		{
			object result = handler.Invoke(o);
			return result;
		}
	}
}

/*
 * Adapts a MultiFilterHandler delegate to MultiFilter, handing the whole object array to the
 * delegate and returning its result.
 */
using ocean.models;

namespace ocean.delegates
{
	public class MultiFilterDelegate : MultiFilter
	{
		private readonly MultiFilterHandler handler;

		public MultiFilterDelegate(MultiFilterHandler handler)
		{
			this.handler = handler;
		}
		public virtual object filter(object[] o)
		{
			object result = handler.Invoke(o);
			return result;
		}
	}
}

/*
 * Adapts a MultiFilterHandler delegate to MultiFilter: filter passes the array to the delegate and
 * returns its result unchanged.
 */
using ocean.models;
using com.ms.vjsharp.cor;

namespace ocean.delegates 
{
    [JavaInterfaces("1;ocean/models/MultiFilter;")]
    public class MultiFilterDelegate: MultiFilter
    {
	
	public virtual object filter(object[] o)
	{
		return handler(o);
	}
	
	public MultiFilterDelegate(MultiFilterHandler handler)
	{
		this.handler = handler;
	}
	
	private readonly MultiFilterHandler handler;
    }
}

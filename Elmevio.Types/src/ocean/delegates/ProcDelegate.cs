/*
 * Wraps a ProcHandler delegate as a Proc, so run just invokes the delegate.
 */
using ocean.common;
using com.ms.vjsharp.cor;

namespace ocean.delegates 
{
    [JavaInterfaces("1;ocean/common/Proc;")]
    public class ProcDelegate: Proc
    {
	
	public virtual void run()
	{
		handler.Invoke();
	}
	
	public ProcDelegate(ProcHandler handler)
	{
		this.handler = handler;
	}
	
	private readonly ProcHandler handler;
    }
}

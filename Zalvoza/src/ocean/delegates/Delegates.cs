/*
 * Delegate signatures wrapped by the adapters ProcDelegate, ArgProcDelegate, FilterDelegate and
 * MultiFilterDelegate.
 */
namespace ocean.delegates
{
	public delegate void ProcHandler();

	public delegate void ArgProcHandler(object o);

	public delegate object FilterHandler(object o);

	public delegate object MultiFilterHandler(object[] o);
}

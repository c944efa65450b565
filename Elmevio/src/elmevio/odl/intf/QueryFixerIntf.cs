/*
 * Declares a single transformation from one RSQuery to another.
 */
using elmevio.odl.intf.types.query;

namespace elmevio.odl.intf
{
	public interface QueryFixerIntf
	{
		RSQuery fixQuery(RSQuery query);
	}
}

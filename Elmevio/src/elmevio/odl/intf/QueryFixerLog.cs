/*
 * Declares a log that collects QueryFixerMsg entries one at a time.
 */
using elmevio.odl.intf.types.fixer;

namespace elmevio.odl.intf
{
	public interface QueryFixerLog
	{
		void addMsg(QueryFixerMsg msg);
	}
}

/*
 * Declares a lookup that takes a UserProcCall from the query types and returns an SPResultDef for
 * it.
 */
using com.ms.vjsharp.cor;
using schema.runtime;
using elmevio.renderschema;

using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;

namespace elmevio.ui.appLogic.mgrs
{
	[JavaInterface]
	public interface ProcTypeRetriver
	{
		SPResultDef tryRetriveProcType(UserProcCall procCall);
	}
}

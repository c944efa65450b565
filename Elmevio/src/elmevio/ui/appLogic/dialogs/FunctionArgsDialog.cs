/*
 * Dialog that asks for a named function's arguments in an ExtendedEnv, optionally limited to
 * constants.
 */
namespace elmevio.ui.appLogic.dialogs
{
	using odl.intf.types.query;
	using com.ms.vjsharp.cor;
	using elmevio.odl.intf.types.query ;
	
	[JavaInterface()]
	public interface FunctionArgsDialog
	{
		ValueExprs tryGetArgs(string functionName, ExtendedEnv dropEnv, bool constsOnly) ;
	}
}

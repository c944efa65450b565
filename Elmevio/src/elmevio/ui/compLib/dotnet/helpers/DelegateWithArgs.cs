/*
 * Runs a delegate with stored arguments while holding a caller-supplied monitor, as both a Proc
 * and a Runnable. If the call fails, it writes the message with the delegate's type and method to
 * standard error and then rethrows.
 */
using ocean.common;

namespace elmevio.ui.compLib.dotnet.helpers {
    public class DelegateWithArgs : Proc, java.lang.Runnable {
        //-------- Members

        private readonly System.Delegate dlg;
        private readonly object[] args;
        private readonly Monitor sync;
	//-------- Construct
	
	/**
	   The sync object should not be held by anyone else.
          */	
	public DelegateWithArgs(System.Delegate dlg, Monitor sync, params object[] args) {
            // Each of dlg, sync and args is checked for null. Passing no extra arguments still
            // gives an empty args array.
            Err.errN(dlg, sync, args);
            
	    this.dlg = dlg;
	    this.args = args;
	    this.sync = sync;
	}
	//-------- Proc Impl
	
	
        public void run() {
            lock (sync) {
                try {
                    // DynamicInvoke needs args to match the delegate's parameters in number and
                    // type. Exceptions thrown by the target method arrive wrapped in
                    // TargetInvocationException.
                    dlg.DynamicInvoke(args);
                }
                catch (System.Exception exc) {
                    System.Console.Error.WriteLine(exc.Message + " for delegate on " + GetTypeDescription(dlg.Method.DeclaringType, dlg.Method.Name));
                    throw exc;
                }
            }
        }
        private static string GetTypeDescription(System.Type type, string method)
        {
            // For a nested type the outer type is added with "+". For example, invokeSetBounds in
            // CompHelper's MyCompIntf gives "CompHelper+MyCompIntf.invokeSetBounds()". Only one
            // level of nesting is named.
            if (type.DeclaringType == null)
                return type.Name + "." + method + "()";
            else 
                return type.DeclaringType.Name + "+" + type.Name + "." + method + "()";
        }
    } // class DelegateWithArgs
} // namespace

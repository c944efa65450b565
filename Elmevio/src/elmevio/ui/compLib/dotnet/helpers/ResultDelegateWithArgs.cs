/*
 * Packages a delegate and its arguments as a ResultProc. Its run invokes the delegate while
 * holding the lock on the given sync object. On failure it prints the delegate's target and
 * method, then rethrows through Err.err.
 */
using ocean.common;

using System;

namespace elmevio.ui.compLib.dotnet.helpers
{
    public class ResultDelegateWithArgs : ResultProc
    {
        private readonly Delegate dlg;
        private readonly Object[] args;
        private readonly Monitor sync;

        /// <summary>
        /// When the caller passes no extra arguments, params makes args an empty array, which suits
        /// a parameterless delegate.
        /// </summary>
        public ResultDelegateWithArgs(Delegate dlg, Monitor sync, params Object[] args)
        {
            Err.errN(dlg, sync, args);
            this.sync = sync;
            this.dlg = dlg;
            this.args = args;
        }

        public Object run() 
        {
            try 
            {
                lock (sync) 
                {
                    return dlg.DynamicInvoke(args);
                }
            } 
            catch (Exception e) 
            {
                Console.WriteLine("Class - " + dlg.Target + " Method - " + dlg.Method);
                throw Err.err(e);
            }
        }
    }
}

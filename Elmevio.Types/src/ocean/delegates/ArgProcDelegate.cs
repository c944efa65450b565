/*
 * Wraps an ArgProcHandler delegate so it can be passed wherever an ocean.common.ArgProc is
 * expected, with run handing its argument straight to the stored handler.
 */
using System;

namespace ocean.delegates
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/common/ArgProc;")]
    public class ArgProcDelegate : ocean.common.ArgProc
	{
		readonly ArgProcHandler handler;
		public ArgProcDelegate(ArgProcHandler handler)
		{
			this.handler = handler;
		}
		virtual public void  run(System.Object o)
		{
			// The constructor accepts null, and invoking a null handler here throws
			// NullReferenceException.
			handler(o);
		}
		[com.ms.vjsharp.cor.JavaFlags(0x408004)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		virtual public System.Object MemberwiseClone()
		{
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // The shallow copy keeps a reference to the same handler delegate.
            System.Object tmp_return_value = base.MemberwiseClone();
            return tmp_return_value;
        }
		[com.ms.vjsharp.cor.JavaFlags(0x408001)]
		override public System.String ToString()
		{
            System.String tmp_return_value = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            return tmp_return_value;
        }
	}
}

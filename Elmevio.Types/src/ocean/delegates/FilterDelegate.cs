/*
 * Adapts a FilterHandler delegate to the ocean.models.Filter interface, and filter returns
 * whatever the stored handler returns for its argument, unchanged.
 */
using System;

namespace ocean.delegates
{
    [com.ms.vjsharp.cor.JavaInterfaces("1;ocean/models/Filter;")]
    public class FilterDelegate : ocean.models.Filter
	{
		readonly FilterHandler handler;
		public FilterDelegate(FilterHandler handler)
		{
			this.handler = handler;
		}
		virtual public System.Object filter(System.Object o)
		{
            // A null handler throws NullReferenceException here, and exceptions raised by the
            // handler pass straight to the caller.
            System.Object tmp_return_value = handler(o);
            return tmp_return_value;
        }
		[com.ms.vjsharp.cor.JavaFlags(0x408004)]
        [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		virtual public System.Object MemberwiseClone()
		{
            com.ms.vjsharp.lang.ObjectImpl.clone(this);
            // The returned shallow copy shares the same handler delegate as the original.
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

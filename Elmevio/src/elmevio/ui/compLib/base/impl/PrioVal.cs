/*
 * Declares a value wrapper with a long priority that can be read and changed, plus an Object
 * payload.
 */
using System;

using com.ms.vjsharp.cor;
using schema.runtime;
using elmevio.renderschema;

namespace elmevio.ui.compLib.@base.impl
{
	[JavaInterface]	
	public interface PrioVal
	{
	
		long getPriority();
		void setPriority(long prio);
		Object getValue();
	}
}

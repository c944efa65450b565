/*
 * Declares a cache entry that reports a size, yields its value as an Object and can be disposed.
 */
using System;

using com.ms.vjsharp.cor;


namespace elmevio.ui.compLib.@base
{
	[JavaInterface]	
	public interface Cacheable
	{
		int getSize();
		Object tryGetValue();		
		void dispose();
	}
}

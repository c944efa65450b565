/*
 * Declares a split panel that adds components to its left and right sides, each add returning a
 * Disposable.
 */
using com.ms.vjsharp.cor;
using ocean.common;

using elmevio.ui.framework;

namespace elmevio.ui.compLib.@base
{
	[JavaInterface]	
	public interface SplitHandle
	{
		CompHandle getHandle();
		
		Disposable addLeft(CompHandle handle);
		Disposable addRigth(CompHandle handle);
	}
}

/*
 * Whether an entity parameter with a given name can be removed.
 */
namespace elmevio.ui.appLogic.intf
{
	using System;
	using com.ms.vjsharp.cor;
	
	[JavaInterface()]
	public interface EntityFunc
	{
		java.lang.Boolean tryCanRemoveEntityParam(String paramName);
	}
}

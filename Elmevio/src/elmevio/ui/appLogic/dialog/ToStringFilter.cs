/*
 * Filter that can also turn an Object into a String.
 */
namespace elmevio.ui.appLogic.dialog
{
	using ocean.models;
	using System;
	using com.ms.vjsharp.cor;
	
	[JavaInterface()]
	[JavaInterfaces("1;ocean/models/Filter;")]
	public interface ToStringFilter : Filter
	{
		String makeString(Object o);
		Object filter(Object o);
	}
}

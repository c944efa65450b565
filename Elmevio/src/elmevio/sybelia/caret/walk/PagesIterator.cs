/*
 * Declares one parameterless call, tryGetPage, that returns an LPageObj.
 */
using com.ms.vjsharp.cor;
namespace elmevio.sybelia.caret.walk
{
	
	using LPageObj = elmevio.sybelia.ldom.intf.LDOM.LPageObj;
	
	[JavaInterface]
	public interface PagesIterator
	{
		LPageObj tryGetPage();
	}
}

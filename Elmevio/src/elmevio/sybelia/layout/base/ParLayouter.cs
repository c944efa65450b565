/*
 * Declares paragraph layout. A ParNode, LayDim, ParSelAccessor, ParLinePtr, LParLinePtr and
 * showHidden flag yield a SingleParRgn, the same shape as ElemLayouter.tryLayoutPar.
 */
using com.ms.vjsharp.cor;
using LayDim = elmevio.sybelia.layout.typeset.LayDim;
using LParLinePtr = elmevio.sybelia.layout.types.LParLinePtr;
using SingleParRgn = elmevio.sybelia.layout.types.SingleParRgn;
using ParSelAccessor = elmevio.sybelia.data.formating.ParSelAccessor;
using ParLinePtr = elmevio.reportschema.ParLinePtr;
using ParNode = elmevio.sybelia.rdom.intf.RDOM.ParNode;

namespace elmevio.sybelia.layout.@base
{
	
	[JavaInterface]
	public interface ParLayouter
	{
		SingleParRgn tryLayout(ParNode node, LayDim dim, ParSelAccessor sel, ParLinePtr ptr, 
			LParLinePtr nextBreakOrNull, bool showHidden);
	}
}

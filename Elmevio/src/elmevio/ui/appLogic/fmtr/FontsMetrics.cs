/*
 * Font metrics for a given scale, and the list of font names.
 */
namespace elmevio.ui.appLogic.fmtr
{
	using elmevio.logic.intf;
	using System;
	using com.ms.vjsharp.cor;
	
	[JavaInterface()]
	public interface FontsMetrics
	{
		elmevio.logic.intf.FontMS getFontMS(int scale) ;	
		String[] getFonts();
	}
}

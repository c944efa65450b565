/*
 * Converts report-schema page settings into a RenderDocDim for the renderer. Width and height pass
 * through unchanged, the orientation is mapped to the matching render orientation, and each of the
 * four margins is turned from a Length into a long logical-pixel value through
 * LengthHelper.calcLogPx.
 */
using com.ms.vjsharp.cor;
using System.Windows.Forms;
using java.io;
using java.util;
using ocean.common;
using elmevio.sybelia.caret.locator;
using elmevio.sybelia.common;
using elmevio.sybelia.draw;
using elmevio.sybelia.sybelia_doc;
using elmevio.sybelia.intf;
using elmevio.sybelia.intf.types;
using static elmevio.sybelia.ldom.intf.LDOM;
using static elmevio.sybelia.rdom.intf.RDOM;
using elmevio.reportschema;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.renderschema;

namespace elmevio.sybelia.draw
{
	//===========================================================================
	public class RenderDocHelper
	{
		//-------------------------------------------------------------------------
		public static RenderDocDim createRenderDocDim(long width, long height, RSPageOrient orient, RSMargin margin)
		{
			// The constant 65536.0 is always passed as the last argument, so callers cannot choose
			// it.
			RenderDocDim result = RenderDocDim.create(width, height, convertOrient(orient), convertMargin(margin), 65536.0);
			
			return result;
		}
		
		//-------------------------------------------------------------------------
		private static RenderPageOrient convertOrient(RSPageOrient orient)
		{
			RenderPageOrient result;
			if (orient.isPortrait())
			{
				result = RenderPageOrient.createPortrait();
			}
			else if (orient.isLandscape())
			{
				result = RenderPageOrient.createLandscape();
			}
			else
			{
				// Only portrait and landscape are mapped; any other orientation stops with an
				// error rather than falling back to a default.
				throw Err.errM(orient);
			}
			
			return result;
		}
		
		//-------------------------------------------------------------------------
		private static RenderPageMargin convertMargin(RSMargin margin)
		{
			// Margins are passed in the order left, right, top, bottom, and each goes through the
			// same logical-pixel conversion.
			RenderPageMargin result = RenderPageMargin.create(toLogPx(margin.getLeft()), toLogPx(margin.getRight()), toLogPx(margin.getTop()), toLogPx(margin.getBottom()));
			
			return result;
		}
		
		//-------------------------------------------------------------------------
		private static long toLogPx(Length length)
		{
			long result = LengthHelper.calcLogPx(length);
			
			return result;
		}
	}
}

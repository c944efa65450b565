using com.ms.vjsharp.cor;
using System.Windows.Forms;
using java.io;
using java.util;
using ocean.common;
using ocean.@unsafe;
using ocean.@unsafe.io;
using elmevio.@base;
using elmevio.@base.ident;
using elmevio.db;
using elmevio.db.def;
using elmevio.db.def.expr;
using elmevio.db.naming;
using elmevio.db.recordset;
using elmevio.sybelia.caret.locator;
using elmevio.sybelia.caret_nav;
using elmevio.sybelia.caret_update;
using elmevio.sybelia.common;
using elmevio.sybelia.compute_rdom;
using elmevio.sybelia.draw;
using elmevio.sybelia.draw_src;
using elmevio.sybelia.sybelia;
using elmevio.sybelia.sybelia_doc;
using elmevio.sybelia.sybelia_inline_dom;
using elmevio.sybelia.sybelia_layout;
using elmevio.sybelia.sybelia_test;
using elmevio.sybelia.hits;
using elmevio.sybelia.intf;
using elmevio.sybelia.intf.LDOM;
using elmevio.sybelia.intf.types;
using static elmevio.sybelia.ldom.intf.LDOM;
using elmevio.sybelia.pathfinder;
using static elmevio.sybelia.rdom.intf.RDOM;
using elmevio.sybelia.serializing;
using elmevio.sybelia.use_rdom;
using elmevio.sybelia.util;
using elmevio.reportmodel;
using elmevio.reportmodel.@base;
using elmevio.reportschema;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.reportschema.error;
using elmevio.reportschema.file;
using elmevio.reportschema.selAndPtrs;
using elmevio.reportschema.strings;
using elmevio.reportschema.xml;
using elmevio.reportschema.xml.attrs;
using elmevio.reportschema.xml.elems;
using elmevio.renderschema;
using elmevio.sdk;

namespace elmevio.sybelia.draw
{
	//===========================================================================
	public class RenderDocHelper
	{
		//-------------------------------------------------------------------------
		public static RenderDocDim createRenderDocDim(long width, long height, RSPageOrient orient, RSMargin margin)
		{
			// Builds render settings from the page size, orientation and margins. The final
			// argument is passed as the fixed scale 65536.0; width and height are passed through
			// unchanged while the margins are converted to logical pixels first.
			RenderDocDim result = RenderDocDim.create(width, height, convertOrient(orient), convertMargin(margin), 65536.0);
			
			return result;
		}
		
		//-------------------------------------------------------------------------
		private static RenderPageOrient convertOrient(RSPageOrient orient)
		{
			RenderPageOrient result;
			// Only portrait and landscape map to a render orientation; any other value raises an
			// error rather than falling back to a default.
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
				throw Err.errM(orient);
			}
			
			return result;
		}
		
		//-------------------------------------------------------------------------
		private static RenderPageMargin convertMargin(RSMargin margin)
		{
			// Each margin is converted separately, and the argument order to create is left,
			// right, top, bottom, not the order used by many box types.
			RenderPageMargin result = RenderPageMargin.create(toLogPx(margin.getLeft()), toLogPx(margin.getRight()), toLogPx(margin.getTop()), toLogPx(margin.getBottom()));
			
			return result;
		}
		
		//-------------------------------------------------------------------------
		private static long toLogPx(Length length)
		{
			// Lengths become logical pixels through LengthHelper, so margins share the unit used
			// elsewhere in rendering.
			long result = LengthHelper.calcLogPx(length);
			
			return result;
		}
	}
}

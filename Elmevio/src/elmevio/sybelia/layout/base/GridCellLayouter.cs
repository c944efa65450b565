/*
 * Lays out the content of one grid cell inside a given area and wraps it in a GCellRgn. The static
 * tryLayout builds a single-use instance, whose constructor resolves the node's margins to logical
 * pixels. tryDoLayout then shrinks the area by the margins and upperLineH and hands it to
 * ContentLayouter.tryLayoutContent. It returns null when that call does. Otherwise it places the
 * content at margin offsets inside a full-width cell and turns the content's next break into a
 * continuation pointer. createEmptyCell builds a zero-height cell with nothing left to continue.
 */
namespace elmevio.sybelia.layout.@base
{
	using System;
	using com.ms.vjsharp.cor;
	using com.ms.vjsharp.lang;
	using common = elmevio.sybelia.common.SybeliaErr;
	
	public sealed class GridCellLayouter
	{
		/// <summary>
		/// The instance lives for this one call. The result is null when the cell content could not
		/// be laid out.
		/// </summary>
		public static elmevio.sybelia.layout.types.SingleGCellRgn tryLayout(elmevio.sybelia.rdom.intf.RDOM.GridCellNode node, elmevio.sybelia.layout.typeset.LayDim layDim, long upperLineH, elmevio.sybelia.data.formating.ContentSelAccessor sel, elmevio.reportschema.RSLinePtr start, elmevio.sybelia.intf.types.LBreak breakToFitOrNull, ElemLayouter elemLayouter, bool showHidden, elmevio.reportschema.@base.Color bgColor)
		{
			GridCellLayouter _lgch__loc0__ = new GridCellLayouter(node, layDim, upperLineH, sel, start, breakToFitOrNull, elemLayouter, showHidden);
			elmevio.sybelia.layout.types.SingleGCellRgn _tmp = _lgch__loc0__.tryDoLayout(bgColor);
			return _tmp;
		}
		
		public static elmevio.sybelia.layout.types.SingleGCellRgn createEmptyCell(elmevio.sybelia.rdom.intf.RDOM.GridCellNode node, elmevio.sybelia.layout.typeset.LayDim dim, elmevio.reportschema.@base.Color bgColor)
		{
			// The empty cell is as wide as dim, has height 0, takes its column and row from the
			// node's edge and holds empty continuation content. Its createNone pointer means no
			// lines remain.
			elmevio.sybelia.sybelia_doc.GCellRgn _lgch__loc0__ = elmevio.sybelia.sybelia_doc.GCellRgn.create(0, 0, dim.getW(), 0, node.getEdge().getCol(), node.getEdge().getRow(), elmevio.sybelia.sybelia_doc.CellRgnContent.createEmptyContinuation(), bgColor, false);
			elmevio.sybelia.layout.types.SingleGCellRgn _tmp = elmevio.sybelia.layout.types.SingleGCellRgn.create(_lgch__loc0__, elmevio.reportschema.RSLinePtrOption.createNone(), false);
			return _tmp;
		}
		
		/// <summary>
		/// All four margins are in logical pixels and are computed once in the constructor.
		/// </summary>
		private readonly long margLeft;
		
		private readonly long margRight;
		
		private readonly long margTop;
		
		private readonly long margBottom;
		
		private readonly bool showHidden;
		
		private readonly elmevio.sybelia.data.formating.ContentSelAccessor sel;
		
		private readonly ElemLayouter elemLayouter;
		
		private readonly elmevio.sybelia.rdom.intf.RDOM.GridCellNode node;
		
		private readonly elmevio.reportschema.RSLinePtr start;
		
		private readonly elmevio.sybelia.intf.types.LBreak breakToFitOrNull;
		
		private elmevio.sybelia.layout.typeset.LayDim layDim;
		
		/// <summary>
		/// Height reserved above the content. addMargin subtracts it from the space given to the
		/// content, and getCellRgn adds it back into the cell's height.
		/// </summary>
		private long upperLineH;
		
		private GridCellLayouter(elmevio.sybelia.rdom.intf.RDOM.GridCellNode node, elmevio.sybelia.layout.typeset.LayDim layDim, long upperLineH, elmevio.sybelia.data.formating.ContentSelAccessor sel, elmevio.reportschema.RSLinePtr start, elmevio.sybelia.intf.types.LBreak breakToFitOrNull, ElemLayouter elemLayouter, bool showHidden)
		{
			this.node = node;
			this.layDim = layDim;
			this.upperLineH = upperLineH;
			this.sel = sel;
			this.start = start;
			this.breakToFitOrNull = breakToFitOrNull;
			this.elemLayouter = elemLayouter;
			this.showHidden = showHidden;
			elmevio.reportschema.document.RSMargin _lgch__loc0__ = node.getMargin();
			// Left and right margins are resolved relative to the available width layDim.getW().
			// Top and bottom use the absolute conversion.
			this.margLeft = this.toLogPx(_lgch__loc0__.getLeft(), layDim.getW());
			this.margRight = this.toLogPx(_lgch__loc0__.getRight(), layDim.getW());
			this.margTop = this.toLogPx(_lgch__loc0__.getTop());
			this.margBottom = this.toLogPx(_lgch__loc0__.getBottom());
		}
		
		private long toLogPx(elmevio.reportschema.@base.Length length)
		{
			long _tmp = elmevio.reportschema.@base.LengthHelper.calcLogPx(length);
			return _tmp;
		}
		
		private long toLogPx(elmevio.reportschema.@base.Length length, long whole)
		{
			long _tmp = elmevio.reportschema.@base.LengthHelper.calcLogPxRelative(length, whole);
			return _tmp;
		}
		
		private elmevio.sybelia.layout.types.SingleGCellRgn tryDoLayout(elmevio.reportschema.@base.Color bgColor)
		{
			elmevio.sybelia.layout.typeset.LayDim _lgch__loc0__ = this.addMargin(layDim);
			// The content is laid out in the area left after the margins, starting from start and
			// honouring breakToFitOrNull.
			elmevio.sybelia.layout.types.SingleContentRgn rc = ContentLayouter.tryLayoutContent(node.getContent(), _lgch__loc0__, sel, start, breakToFitOrNull, elemLayouter, showHidden);
			elmevio.sybelia.layout.types.SingleGCellRgn _tmp;
			// A null from the content layouter is passed straight on as null.
			if (rc == null)
				_tmp = null;
			else
			{
				elmevio.sybelia.sybelia_doc.GCellRgn _lgch__loc1__ = this.getCellRgn(rc.getContent(), bgColor);
				// The content's next break becomes the cell's continuation pointer. The new-page
				// flag is copied unchanged.
				_tmp = elmevio.sybelia.layout.types.SingleGCellRgn.create(_lgch__loc1__, this.convert(rc.getNextBreak()), rc.getNextFromNewPage());
			}
			return _tmp;
		}
		
		private elmevio.reportschema.RSLinePtrOption convert(elmevio.sybelia.intf.types.LBreak nextBreak)
		{
			elmevio.reportschema.RSLinePtrOption _tmp;
			// A break maps to a line pointer and the end maps to none. Any other LBreak kind
			// throws SybeliaErr.err().
			if (nextBreak.isBreak())
				_tmp = elmevio.reportschema.RSLinePtrOption.createLine(nextBreak.asBreak());
			else if (nextBreak.isEnd())
				_tmp = elmevio.reportschema.RSLinePtrOption.createNone();
			else
				throw common.err();
			return _tmp;
		}
		
		private elmevio.sybelia.layout.typeset.LayDim addMargin(elmevio.sybelia.layout.typeset.LayDim dim)
		{
			// Example: width 1000 with margins of 50 and 50 gives 900. Height 400 with top 20,
			// bottom 20 and upperLineH 30 gives 330. Negative results are clamped to 0 so the
			// content layouter never gets a negative size.
			long newW = dim.getW() - margLeft - margRight;
			long newH = dim.getH() - margTop - margBottom - upperLineH;
			newH = System.Math.Max(0L, newH);
			newW = System.Math.Max(0L, newW);
			elmevio.sybelia.layout.typeset.LayDim _tmp = dim.setPageSize(newW, newH);
			return _tmp;
		}
		
		private elmevio.sybelia.sybelia_doc.GCellRgn getCellRgn(elmevio.sybelia.sybelia_doc.ContentRgn rc, elmevio.reportschema.@base.Color bgColor)
		{
			// The content starts offset by the left and top margins.
			long x = margLeft;
			long y = margTop;

			//x'=x*(W/(x+w)) and y'=y*(H/(y+h))
			long W = layDim.getW() - rc.getW();
			long H = layDim.getH() - rc.getH();
			// If the content fills the width or overflows it, it is placed at the cell's left
			// edge.
			if (W <= 0L)
				x = 0L;
			else
			{
				double xw = x + margRight;
				if (xw > W)
					x = com.ms.vjsharp.util.Utilities.doubleToLong(x * (W / xw));
			}
			// The same rule applies vertically: with no spare height, the content sits at the top.
			if (H <= 0L)
				y = 0L;
			else
			{
				double yh = y + margBottom;
				if (yh > H)
					y = com.ms.vjsharp.util.Utilities.doubleToLong(y * (H / yh));
			}
			// The positioned content region is assigned back to rc, and that is what goes into the
			// cell.
			rc = rc.setX(x).setY(y);
			// Example: content height 300 plus 20, 20 and 30 gives 370. If the area height is 350,
			// realH becomes max(300, 350) = 350. So the cell exceeds the area only when the
			// content alone is taller.
			long realH = rc.getH() + margBottom + margTop + upperLineH;
			if (realH > layDim.getH())
				realH = System.Math.Max(rc.getH(), layDim.getH());
			// The cell sits at 0,0 with the full area width and the computed height.
			elmevio.sybelia.sybelia_doc.GCellRgn _tmp = elmevio.sybelia.sybelia_doc.GCellRgn.create(0, 0, layDim.getW(), realH, node.getEdge().getCol(), node.getEdge().getRow(), elmevio.sybelia.sybelia_doc.CellRgnContent.createContent(rc), bgColor, false);
			return _tmp;
		}
		
		[JavaFlags(4227076)]
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public System.Object MemberwiseClone()
		{
			// The value from ObjectImpl.clone is discarded, and a shallow copy is returned.
			ObjectImpl.clone(this);
			System.Object _tmp = base.MemberwiseClone();
			return _tmp;
		}
		
		[JavaFlags(4227073)]
		public override System.String ToString()
		{
			System.String _tmp = ObjectImpl.jloToString(this);
			return _tmp;
		}
	}
}

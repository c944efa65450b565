/*
 * Represents a laid-out grid inside a content element and places it horizontally within the region
 * that contains that element. The constructor reads the grid's report settings through the
 * parent's node, clamps the indent to the available width, and sets the grid origin for left,
 * center or right alignment; the vertical origin is the containing region's top. Cells are created
 * on demand from the stored cell list and take this grid's absolute rectangle as their origin.
 */
using System;
using ocean.common;
using elmevio.sybelia.ldom.intf;
using LDOM = elmevio.sybelia.ldom.intf.LDOM;
using RDOM = elmevio.sybelia.rdom.intf.RDOM;
using selAndPtrs = elmevio.reportschema.selAndPtrs;
using base_ = elmevio.reportschema.@base;
using sybelia_doc = elmevio.sybelia.sybelia_doc;
using common = elmevio.sybelia.common;
using elmevio.sybelia.sybelia_doc;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;

namespace elmevio.sybelia.ldom.impl
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/sybelia/ldom/intf/LDOM+GridRegion;")]
	public class GridRegionImpl : LDOM.GridRegion
	{
		private readonly ContentElemRegionImpl parent;
		private readonly sybelia_doc.GridRgn rgn;
		private readonly long px;
		private readonly long py;
		private readonly int ix;
		
		public GridRegionImpl(ContentElemRegionImpl parent, sybelia_doc.GridRgn rgn, int ix)
		{
			// Both the alignment and the indent come from the report node behind the parent
			// element, so that node must be a grid.
			RSGrid rsGrid = parent.getNode().asGrid().getRS();
			RSHAlign hAlign = rsGrid.getHAlign();
			// Width and position are taken from the region containing the parent element, not from
			// the element itself.
			sybelia_doc.Rect pRect = parent.getParent().getRect();
			
			this.parent = parent;
			this.rgn = rgn;
			
			
			long pX = pRect.getX();
			long pW = pRect.getW();
			long gW = rgn.getW();
			
			long indent = LengthHelper.calcLogPx(rsGrid.getIndent());
			// The indent is clamped so indent plus grid width fits: a width of 300 with a grid of
			// 250 and an indent of 80 gives an indent of 50; a grid wider than the parent gives a
			// negative value, which is reset to 0 below.
			if(indent+rgn.getW() > pW) indent = pW - rgn.getW(); 
			if(indent < 0) indent = 0;
							
			if(hAlign.isLeft())
			{
				this.px = pX + indent;
			}
			else if(hAlign.isCenter())
			{
				// Centers the grid within the space left after the indent, then shifts it by the
				// indent: pX 0, pW 400, gW 200 and indent 40 give (400 - 240) / 2 + 40 = 120.
				this.px = pX + (pW-(gW+indent))/2 + indent;
			}
			else if(hAlign.isRight())
			{
				// Right alignment places the grid's right edge on the parent's right edge, and the
				// indent is not used.
				this.px = pX + pW - gW;
			}
			else
			{
				throw Err.errM(hAlign);
			}
			
			this.py = pRect.getY();
						
			this.ix = ix;
		}
		
		public int getIx()
		{
			int r = ix;
			return r;
		}

		public sybelia_doc.GridRgn getRgn()
		{
			sybelia_doc.GridRgn r = this.rgn;
			return r;
		}

		public sybelia_doc.Rect getRect()
		{
			long x = getX();
			long y = getY();
			long w = rgn.getW();
			long h = rgn.getH();
			sybelia_doc.Rect r = sybelia_doc.Rect.create(x, y, w, h);
			return r;
		}

		private long getY()
		{
			long r = py + rgn.getY();
			return r;
		}

		private long getX()
		{
			// The grid's own stored offset is added on top of the aligned origin.
			long r = px + rgn.getX();
			return r;
		}

		public int size()
		{
			int r = rgn.getCells().size();
			return r;
		}
		
		public LDOM.GCellRegion getCell(int ix)
		{
			sybelia_doc.GCellRgn crgn = rgn.getCells().get(ix);
			LDOM.GCellRegion r = new GCellRegionImpl(this, crgn, ix);
			return r;
		}

		public Region tryGetChild(int ix)
		{
			Region r = getCell(ix);
			return r;
		}

		public LDOM.RegionVariant asVariant()
		{
			LDOM.RegionVariant r = new RegionVariantImpl(this);
			return r;
		}

		public Region tryGetParent()
		{
			Region r = parent;
			return r;
		}

		public LDOM.LPageObj getPage()
		{
			LDOM.LPageObj r = parent.getPage();
			return r;
		}

		public LDOM.ContentElemRegion getParent()
		{
			LDOM.ContentElemRegion r = parent;
			return r;
		}
		
		public RDOM.GridNode getNode()
		{
			RDOM.GridNode r = this.getParent().getNode().asGrid();
			return r;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(0x408004)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		}

		[com.ms.vjsharp.cor.JavaFlags(0x408001)]
		public override String ToString()
		{
			System.String result = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return result;
		}
	}
}

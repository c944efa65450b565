/*
 * Represents one cell of a laid-out grid as a node of the region tree. Its absolute position is
 * the grid's absolute origin, read when the cell is created, plus the cell's stored offset. A cell
 * holds either one content region or an empty continuation, and size, tryGetContent and
 * tryGetChild all branch on that same choice, throwing for any other kind.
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

namespace elmevio.sybelia.ldom.impl
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/sybelia/ldom/intf/LDOM+GCellRegion;")]
	public class GCellRegionImpl : LDOM.GCellRegion
	{
		private readonly GridRegionImpl parent;
		private readonly sybelia_doc.GCellRgn rgn;
		private readonly long px;
		private readonly long py;
		private readonly int ix;
		
		public GCellRegionImpl(GridRegionImpl parent, sybelia_doc.GCellRgn rgn, int ix)
		{
			this.parent = parent;
			this.rgn = rgn;
			// The grid's origin is read once; for example, a grid at (200, 80) with a cell offset
			// of (0, 30) places the cell at (200, 110).
			sybelia_doc.Rect pRect = parent.getRect();
			this.px = pRect.getX();
			this.py = pRect.getY();
			this.ix = ix;
		}

		public sybelia_doc.GCellRgn getRgn()
		{
			sybelia_doc.GCellRgn r = this.rgn;
			return r;
		}

		public int getIx()
		{
			int r = ix;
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
			long r = px + rgn.getX();
			return r;
		}

		public LDOM.ContentRegion tryGetContent()
		{
			sybelia_doc.CellRgnContent content = rgn.getContent();
			LDOM.ContentRegion r;
			if (content.isContent())
			{
				// The content region takes this cell as its parent and index 0, since a cell holds
				// at most one content region.
				r = new ContentRegionImpl(this, content.asContent(), 0);
			}
			else if (content.isEmptyContinuation())
			{
				// An empty continuation has no content, which size reports as zero children.
				r = null;
			}
			else
			{
				throw common.SybeliaErr.err();
			}
			return r;
		}

		public Region tryGetChild(int ix)
		{
			// The index is ignored because the only possible child is the content region; asking
			// for it on an empty continuation fails the check below.
			LDOM.ContentRegion content = tryGetContent();
			{
				bool condition = content != null;
			common.SybeliaErr.ensure(condition); }
			Region r = content;
			return r;
		}

		public int size()
		{
			sybelia_doc.CellRgnContent content = rgn.getContent();
			int r;
			if (content.isContent())
			{
				r = 1;
			}
			else if (content.isEmptyContinuation())
			{
				r = 0;
			}
			else
			{
				throw common.SybeliaErr.err();
			}
			return r;
		}

		public LDOM.RegionVariant asVariant()
		{
			LDOM.RegionVariant r = new RegionVariantImpl(this);
			return r;
		}

		public LDOM.LPageObj getPage()
		{
			LDOM.LPageObj r = parent.getPage();
			return r;
		}

		public Region tryGetParent()
		{
			Region r = parent;
			return r;
		}

		public LDOM.GridRegion getParent()
		{
			LDOM.GridRegion r = parent;
			return r;
		}

		public selAndPtrs.RSGridEdge getEdge()
		{
			// The edge is built from the cell's column and row, in that order.
			selAndPtrs.RSGridEdge r = selAndPtrs.RSGridEdge.create(rgn.getCol(), rgn.getRow());
			return r;
		}

		public base_.Color getBgColor()
		{
			base_.Color r = rgn.getBgColor();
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

/*
 * Wraps a laid-out content region so it can be walked as part of a region tree with absolute
 * coordinates. A region is built either under a parent region, whose absolute top-left corner is
 * copied into px and py at construction, or directly on a page, where the origin is zero. This
 * region's rectangle, and the origin passed to each element region it creates, add the region's
 * stored offsets to that origin, so absolute coordinates build up down the tree. getNode finds the
 * matching report node by starting at the page's content node for the pointer's kind and following
 * each pointer step in turn.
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
	[com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/sybelia/ldom/intf/LDOM+ContentRegion;")]
	public class ContentRegionImpl : LDOM.ContentRegion
	{
		/// <summary>
		/// The page is set only by the page constructor and the parent only by the parent
		/// constructor; getPage uses the page directly or else asks the parent.
		/// </summary>
		private readonly LDOM.LPageObj pageOrNull;
		private readonly sybelia_doc.ContentRgn rgn;
		private readonly Region parentOrNull;
		private readonly int ix;
		private readonly long px;
		private readonly long py;
		
		public ContentRegionImpl(Region parent, sybelia_doc.ContentRgn rgn, int ix)
		{
			this.pageOrNull = null;
			this.rgn = rgn;
			this.parentOrNull = parent;
			// The parent's absolute origin is read once; for example, a parent at (100, 40) and a
			// region offset of (10, 5) give getRect an origin of (110, 45).
			this.px = parent.getRect().getX();
			this.py = parent.getRect().getY();
			this.ix = ix;
			
			Err.ensure(pageOrNull != null || parentOrNull != null);
		}
		
		public ContentRegionImpl(sybelia_doc.ContentRgn rgn, LDOM.LPageObj page)
		{
			this.pageOrNull = page;
			this.rgn = rgn;
			this.parentOrNull = null;
			// A page-level region uses origin (0, 0), so its rectangle is just the region's own
			// stored coordinates.
			this.px = 0;
			this.py = 0;
			this.ix = 0;
			
			Err.ensure(pageOrNull != null || parentOrNull != null);
		}
	
		public sybelia_doc.ContentRgn getRgn()
		{
			sybelia_doc.ContentRgn r = this.rgn;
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
			long r = rgn.getY() + py;
			return r;
		}
	
		private long getX()
		{
			long r = rgn.getX() + px;
			return r;
		}

		public int size()
		{
			int r = rgn.getRegions().size();
			return r;
		}

		public LDOM.ContentElemRegion getRegion(int ix)
		{
			sybelia_doc.RCElemRgn crgn = rgn.getRegions().get(ix);
			// Children receive this region's absolute x and y rather than px and py, so their own
			// offsets are measured from this region.
			long x = getX();
			long y = getY();
			LDOM.ContentElemRegion r = new ContentElemRegionImpl(this, crgn, x, y, ix);
			return r;
		}

		public Region tryGetChild(int ix)
		{
			Region r = getRegion(ix);
			return r;
		}

		public LDOM.RegionVariant asVariant()
		{
			LDOM.RegionVariant r = new RegionVariantImpl(this);
			return r;
		}

		public RDOM.ContentNode getNode()
		{
			RDOM.ContentNode r = getContentNode(getPage().getContentNode(rgn.getPtr().getKind()), rgn.getPtr().getPtr());
			return r;
		}
		
		private RDOM.ContentNode getContentNode(RDOM.ContentNode cn, selAndPtrs.RSContentPtr ptr)
		{
			// Each pointer step descends one level from the current node; an empty pointer returns
			// the page's root content node for that kind unchanged.
			for(int i = 0; i < ptr.size(); i++)
			{
				cn = elmevio.sybelia.rdom.intf.ContentEdgeUtils.getSubContent(cn, ptr.get(i));
			}
			RDOM.ContentNode r = cn;
			return r;
		}

		public Region tryGetParent()
		{
			Region r = parentOrNull;
			return r;
		}

		public LDOM.LPageObj getPage()
		{
			LDOM.LPageObj pageOrNull1 = pageOrNull;
			LDOM.LPageObj r;
			if (pageOrNull1 != null)
			{
				r = pageOrNull;
			}
			else
			{
				Region parentOrNull1 = parentOrNull;
				if (parentOrNull1 == null)
				{
					// Reached only when neither a page nor a parent was stored, the case the
					// constructors check against.
					throw Err.err();
				}
				r = parentOrNull1.getPage();
			}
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

/*
 * Represents one element of a laid-out iteration region. The caller passes the absolute origin to
 * measure from, and the element's position adds its own stored offset to it. The element's width
 * and height are those of its content, and it always has exactly one child, the content region
 * built from that content.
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
	[com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/sybelia/ldom/intf/LDOM+IterElemRegion;")]
	public class IterElemRegionImpl : LDOM.IterElemRegion
	{
		private readonly IterRegionImpl parent;
		private readonly sybelia_doc.IterElemRgn rgn;
		private readonly long px;
		private readonly long py;
		private readonly int ix;
	
		/// <summary>
		/// Unlike the other region types, this one receives its origin as arguments instead of
		/// reading it from the parent's rectangle.
		/// </summary>
		public IterElemRegionImpl(IterRegionImpl parent, sybelia_doc.IterElemRgn rgn, long px, long py, int ix)
		{
			this.parent = parent;
			this.rgn =rgn;
			this.px = px;
			this.py = py;
			this.ix = ix;
		}

		public sybelia_doc.IterElemRgn getRgn()
		{
			sybelia_doc.IterElemRgn r = this.rgn;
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
			// Width and height come from the content, while x and y come from the element itself.
			long w = rgn.getContent().getW();
			long h = rgn.getContent().getH();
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

		public LDOM.ContentRegion getContent()
		{
			// The content region takes this element's index as its own index, and its origin is
			// this element's absolute rectangle.
			LDOM.ContentRegion r = new ContentRegionImpl(this, rgn.getContent(), ix);
			return r;
		}

		public Region tryGetChild(int ix)
		{
			// Any index yields the same single content region, which matches size returning 1.
			Region r = getContent();
			return r;
		}

		public int size()
		{
			int r = 1;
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

		public LDOM.IterRegion getParent()
		{
			LDOM.IterRegion r = parent;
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

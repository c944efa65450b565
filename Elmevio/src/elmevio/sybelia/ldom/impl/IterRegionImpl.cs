/*
 * Builds the positioned view of a repeated block. The constructor reads the origin of the content
 * area that holds the parent element once. getRect adds the block's stored offset and size to that
 * origin. getRegion builds a new item object on each call and hands it this block's absolute
 * position. Node and page lookups go through the parent element region on every call. Because
 * origins are read in constructors, a block keeps the ancestor positions it saw when it was built.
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
	/// <summary>
	/// Repeated block region, offset from the content area that holds its parent element.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/sybelia/ldom/intf/LDOM+IterRegion;")]
	public class IterRegionImpl : LDOM.IterRegion
	{
		private readonly LDOM.ContentElemRegion parent;
		private readonly sybelia_doc.IterRgn rgn;
		/// <summary>
		/// Absolute origin of the enclosing content area. For example, an area at (100, 40) and a
		/// stored block offset of (10, 5) put the block at (110, 45).
		/// </summary>
		private readonly long px;
		private readonly long py;
		private readonly int ix;
		
		public IterRegionImpl(ContentElemRegionImpl parent, sybelia_doc.IterRgn rgn, int ix)
		{
			this.parent = parent;
			this.rgn = rgn;
			// The base is the enclosing content area's position, matching how the other element
			// kinds are placed.
			this.px = parent.getParent().getRect().getX();
			this.py = parent.getParent().getRect().getY();
			this.ix = ix;
		}

		public int getIx()
		{
			int r = ix;
			return r;
		}

		public sybelia_doc.IterRgn getRgn()
		{
			sybelia_doc.IterRgn r = this.rgn;
			return r;
		}

		public RDOM.IterNode getNode()
		{
			// Expects the parent element's node to be of the repeated-block kind, since it is
			// viewed as one without a check here.
			RDOM.IterNode r = this.getParent().getNode().asIter();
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

		/// <summary>
		/// Same as getRegion, so the index must lie in 0..size()-1; no bounds check is done here.
		/// </summary>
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

		private long getX()
		{
			long r = px + rgn.getX();
			return r;
		}

		private long getY()
		{
			long r = py + rgn.getY();
			return r;
		}

		public int size()
		{
			int r = rgn.getRegions().size();
			return r;
		}

		public LDOM.IterElemRegion getRegion(int ix)
		{
			// Each call creates a fresh item, so two calls with the same index give distinct
			// objects with equal positions.
			sybelia_doc.IterElemRgn erun = rgn.getRegions().get(ix);
			// Items are positioned from this block's absolute position, not from the content area.
			LDOM.IterElemRegion r = new IterElemRegionImpl(this, erun, getX(), getY(), ix);
			return r;
		}

		public Region tryGetParent()
		{
			Region r = parent;
			return r;
		}

		public LDOM.ContentElemRegion getParent()
		{
			LDOM.ContentElemRegion r = parent;
			return r;
		}

		public LDOM.LPageObj getPage()
		{
			// The page is not stored; it is resolved through the parent, which walks up the tree
			// to a root.
			LDOM.LPageObj r = parent.getPage();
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

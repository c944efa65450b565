/*
 * Gives a page break its absolute rectangle and links it back into the region tree. The
 * constructor reads the enclosing content area's origin once, and getRect adds the break's own
 * stored offset and size to it. getNode and getPage are answered through the parent element region
 * on each call. As a leaf it reports size 0 and no children, so tree walks stop here.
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
	/// Page break region; a leaf, offset from the content area that holds its parent element.
	/// </summary>
	[com.ms.vjsharp.cor.JavaInterfaces("1;elmevio/sybelia/ldom/intf/LDOM+PageBrRegion;")]
	public class PageBrRegionImpl : LDOM.PageBrRegion
	{
		private readonly LDOM.ContentElemRegion parent;
		private readonly sybelia_doc.PageBrRgn rgn;
		/// <summary>
		/// Origin of the enclosing content area, fixed at construction. For example, an area at (0,
		/// 300) with a break offset of (0, 20) gives a rectangle starting at y 320.
		/// </summary>
		private readonly long px;
		private readonly long py;
		/// <summary>
		/// Index passed in by the creator and returned unchanged by getIx.
		/// </summary>
		private readonly int ix;
		
		public PageBrRegionImpl(ContentElemRegionImpl parent, sybelia_doc.PageBrRgn rgn, int ix)
		{
			this.parent = parent;
			this.rgn = rgn;
			// The base is the enclosing content area's position, as for grids and repeated blocks.
			this.px = parent.getParent().getRect().getX();
			this.py = parent.getParent().getRect().getY();
			this.ix = ix;
		}

		public int getIx()
		{
			int r = ix;
			return r;
		}

		public sybelia_doc.PageBrRgn getRgn()
		{
			sybelia_doc.PageBrRgn r = this.rgn;
			return r;
		}

		public RDOM.PageBrNode getNode()
		{
			// Expects the parent element's node to be a page-break node, since it is viewed as one
			// without a check here.
			RDOM.PageBrNode r = this.getParent().getNode().asPageBr();
			return r;
		}

		/// <summary>
		/// A page break has no children, so this always gives null and size is 0.
		/// </summary>
		public Region tryGetChild(int ix)
		{
			Region r = null;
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
			// Kept at 0 to match tryGetChild, so callers that loop from 0 to size()-1 never ask
			// this leaf for a child.
			int r = 0;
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
			// The page is not stored here; each call asks the parent element, which resolves it
			// further up the tree.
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

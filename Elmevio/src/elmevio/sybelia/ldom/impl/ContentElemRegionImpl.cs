/*
 * Represents one content element within a laid-out content region, wrapping an RCElemRgn and
 * exposing it as a region with exactly one child. The constructor picks the child implementation
 * by testing the element kind in a fixed order and passes itself as the child's parent. The isX
 * and asX pairs then answer by the child's runtime type. getContentPos reads the element's
 * position in its parent's content, and getNode and mkCaret both build on that position together
 * with the parent region.
 */
using RCElemRgn = elmevio.sybelia.sybelia_doc.RCElemRgn;
using Rect = elmevio.sybelia.sybelia_doc.Rect;
using Region = elmevio.sybelia.ldom.intf.Region;
using LDOM = elmevio.sybelia.ldom.intf.LDOM;
using RSCaret = elmevio.reportschema.selAndPtrs.RSCaret;
using RSCaretElemPtr = elmevio.reportschema.selAndPtrs.RSCaretElemPtr;
using com.ms.vjsharp.cor;
using ocean.common;
using elmevio.sybelia.common;
using elmevio.sybelia.ldom.intf;
using elmevio.sybelia.rdom.intf;
namespace elmevio.sybelia.ldom.impl
{
	[JavaInterfaces("1;elmevio/sybelia/ldom/intf/LDOM+ContentElemRegion;")]
	public class ContentElemRegionImpl:LDOM.ContentElemRegion
	{
		private readonly ContentRegionImpl parent;
		private readonly RCElemRgn rgn;
		/// <summary>
		/// Returned by getIx only; locating the element goes through getContentPos.
		/// </summary>
		private readonly int ix;
		private readonly Region region;
		
		public ContentElemRegionImpl(ContentRegionImpl parent, RCElemRgn rgn, long px, long py, int ix)
		{
			this.parent = parent;
			this.rgn = rgn;
			this.ix = ix;
			if (rgn.isPar())
			{
				region = new ParRegionImpl(this, rgn.asPar(), 0);
			}
			else if (rgn.isTable())
			{
				region = new TableRegionImpl(this, rgn.asTable(), 0);
			}
			else if (rgn.isGrid())
			{
				region = new GridRegionImpl(this, rgn.asGrid(), 0);
			}
			else if (rgn.isIter())
			{
				region = new IterRegionImpl(this, rgn.asIter(), 0);
			}
			else if (rgn.isPageBr())
			{
				region = new PageBrRegionImpl(this, rgn.asPageBr(), 0);
			}
			else if (rgn.isChart()) 
			{
				region = new VChartRegionImpl(this, rgn.asChart(), 0);
			}
			else
			{
				// An element of none of the six kinds has no region form, so construction fails
				// instead of leaving region null.
				throw ocean.common.Err.errM(rgn);
			}
		}
		
		public virtual int getIx()
		{
			return ix;
		}
		
		/// <summary>
		/// The rectangle is the child region's own; this wrapper adds no extent.
		/// </summary>
		public virtual Rect getRect()
		{
			Region child = this.getChild();
			Rect result = child.getRect();
			return result;
		}
		// TRAVERSE
		public virtual bool isPar()
		{
			bool result = region is LDOM.ParRegion;
			return result;
		}
		public virtual bool isTable()
		{
			bool result = region is LDOM.TableRegion;
			return result;
		}
		public virtual bool isGrid()
		{
			bool result = region is LDOM.GridRegion;
			return result;
		}
		public virtual bool isIter()
		{
			bool result = region is LDOM.IterRegion;
			return result;
		}
		public virtual bool isPageBr()
		{
			bool result = region is LDOM.PageBrRegion;
			return result;
		}
		public virtual bool isChart()
		{
			bool result = region is LDOM.ChartRegion;
			return result;
		}
		/// <summary>
		/// These casts throw InvalidCastException when the child is of another kind, so callers
		/// test the matching isX first.
		/// </summary>
		public virtual LDOM.ParRegion asPar()
		{
			LDOM.ParRegion result = (LDOM.ParRegion) region;
			return result;
		}
		public virtual LDOM.TableRegion asTable()
		{
			LDOM.TableRegion result = (LDOM.TableRegion) region;
			return result;
		}
		public virtual LDOM.GridRegion asGrid()
		{
			LDOM.GridRegion result = (LDOM.GridRegion) region;
			return result;
		}
		public virtual LDOM.IterRegion asIter()
		{
			LDOM.IterRegion result = (LDOM.IterRegion) region;
			return result;
		}
		public virtual LDOM.PageBrRegion asPageBr()
		{
			LDOM.PageBrRegion result = (LDOM.PageBrRegion) region;
			return result;
		}
		
		public virtual LDOM.ChartRegion asChart()
		{
			LDOM.ChartRegion result = (LDOM.ChartRegion) region;
			return result;
		}
		
		/// <summary>
		/// Ignores ix and returns the single child, which matches size() being 1.
		/// </summary>
		public virtual Region tryGetChild(int ix)
		{
			Region result = this.getChild();
			return result;
		}
		//  used just to cope with an interface
		private Region getChild()
		{
			Region result = this.region;
			return result;
		}
		public virtual int size()
		{
			int result = 1; //just one child
			return result;
		}
		public virtual LDOM.RegionVariant asVariant() 
		{
			LDOM.RegionVariant result = new RegionVariantImpl(this);
			return result;
		}
		public virtual Region tryGetParent()
		{
			Region result = this.parent;
			return result;
		}
		public virtual LDOM.LPageObj getPage()
		{
			LDOM.LPageObj result = parent.getPage();
			return result;
		}
		public virtual LDOM.ContentRegion getParent()
		{
			LDOM.ContentRegion result = this.parent;
			return result;
		}
		public virtual RCElemRgn getRgn()
		{
			RCElemRgn result = this.rgn;
			return result;
		}
		public virtual RDOM.ContentElemNode getNode()
		{
			// Resolves the node through the parent's content node, using this element's content
			// position as the index.
			RDOM.ContentElemNode result = this.getParent().getNode().getElem(getContentPos());
			return result;
		}
		public virtual int getContentPos()
		{
			RCElemRgn rgn = this.rgn;
			int result;
			// Dispatches on the kind of rgn rather than on the child region; the branches cover
			// the same six kinds as the constructor, so any constructed element finds one.
			if (rgn.isGrid())
			{
				result = rgn.asGrid().getContentPos();
			}
			else if (rgn.isIter())
			{
				result = rgn.asIter().getContentPos();
			}
			else if (rgn.isPar())
			{
				result = rgn.asPar().getContentPos();
			}
			else if (rgn.isTable())
			{
				result = rgn.asTable().getContentPos();
			}
			else if (rgn.isPageBr())
			{
				result = rgn.asPageBr().getContentPos();
			}
			else if (rgn.isChart()) 
			{
				result = rgn.asChart().getContentPos();
			}
			else
			{
				throw elmevio.sybelia.common.SybeliaErr.err();
			}
			return result;
		}
		
		//============================
		//  CARET
		//============================
		public virtual RSCaret mkCaret(RSCaretElemPtr ptr)
		{
			// The caret combines the parent region's pointer, this element's content position and
			// the inner element pointer.
			RSCaret result = CaretBuilder.mkCaret(parent.getRgn().getPtr(), getContentPos(), ptr);
			return result;
		}
	}
}

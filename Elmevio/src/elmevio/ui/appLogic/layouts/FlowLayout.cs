/*
 * Places children left to right in rows that wrap at the area width, with hGap between neighbours
 * and vGap between rows. Each child's constraint yields a sort key: an explicit FlowPosition, or a
 * very negative key built from its index when it has none. layout sorts the children by that key
 * and places them in that order. It then sorts the resulting rectangles back by original index, so
 * the returned array still lines up with the input data. getPrefSize runs the same layout and
 * reports the furthest right and bottom edges.
 */
using elmevio.ui.framework.types;
using ocean.common;
using schema.runtime.datatypes;


namespace elmevio.ui.appLogic.layouts
{
  public class FlowLayout : elmevio.ui.framework.Layout
  {
    public FlowLayout() : this(0, 0)
    {
    }

    public FlowLayout(int hGap, int vGap) : base()
    {
	  this.hGap = hGap;
	  this.vGap = vGap;
    }
     
    /// <summary>
    /// The result depends on the area: a narrower area makes more rows and so a taller preferred
    /// size.
    /// </summary>
    public virtual Dim getPrefSize(LayoutDataArray ldata, Dim area)
    {
      Dim rval = this.getDimension(this.layout(ldata, area));
      return rval;
    }
     
    public virtual RectArray layout(LayoutDataArray ldata, Dim area)
    {
      // Each entry keeps its original index alongside the sort key from getPosition.
      FlowLayout.OrderedDim[] orderedDims = this.getOrderedDims(ldata);
      // Orders by the sort key (dataIx), which decides the visual flow order.
      Sorter.sort(orderedDims, new FlowLayout.OrderedDimComparator(this));
      FlowLayout.OrderedRect[] ordRects = this.layoutDims(orderedDims, area);
      // Re-sorts by original index so rectangle i belongs to ldata element i again.
      Sorter.sort(ordRects, new FlowLayout.OrderedRectComparator(this));
      RectArray rval = this.getRectArray(ordRects);
      return rval;
    }
    
    /// <summary>
    /// Bounding size measured from the origin: the maximum of x+w and of y+h over all rects, or 0x0
    /// when there are none.
    /// </summary>
    private Dim getDimension(RectArray rdata)
    {
      int maxW = 0;
      int maxH = 0;
      
      for (int index = 0, len = rdata.size(); index < len; index++)
      {

	Rect rect = rdata.get(index);
	maxW = java.lang.Math.max(maxW, rect.getX() + rect.getW());
	maxH = java.lang.Math.max(maxH, rect.getY() + rect.getH());
      }
      
      Dim rval = elmevio.ui.framework.types.Dim.create(maxW, maxH);
      return rval;
    }
    
    private FlowLayout.OrderedDim[] getOrderedDims(LayoutDataArray ldata)
    {
      int len = ldata.size();
      if (len < 0)
      {
        throw new java.lang.NegativeArraySizeException();
      }

      FlowLayout.OrderedDim[] rval = new FlowLayout.OrderedDim[len];
      
      for (int i = 0; i < rval.Length; i++)
      {
	
	// OrderedDim's constructor takes (ix, dataIx), so the original index i goes into ix and the
	// sort key into dataIx.
	int ix = this.getPosition(i, ldata.get(i).getConstrain());
	rval[i] = new FlowLayout.OrderedDim(this, i, ix, ldata.get(i).getPrefSize());
      }
      
      FlowLayout.OrderedDim[] result = rval;
      return result;
    }
    
    /// <summary>
    /// Returns the sort key for child i: the FlowPosition value when the constraint holds one,
    /// otherwise a negative key; any other option state throws.
    /// </summary>
    private int getPosition(int i, ImmOption option)
    {
      int rval;
      
      if (option.isValue())
      {
	rval = ((FlowPosition) option.asValue()).getPos();
      }
      else
      {
	if (option.isNone())
	{
	  // In C#'s default unchecked arithmetic, int.MinValue + i for i from 0 upward is negative
	  // (for i = 2 it is int.MinValue + 2). Unpositioned children therefore sort ahead of any
	  // non-negative explicit position and keep their index order among themselves.
	  i = i + int.MinValue;
	  rval = i < 0 ? i : - 1;
	}
	else
	{
	  throw ocean.common.Err.err();
	}
      }
      
      return rval;
    }
    
    private RectArray getRectArray(FlowLayout.OrderedRect[] rects)
    {
      RectArray rval = RectArray.EMPTY;
      
      for (int i = 0; i < rects.Length; i++)
      {
	rval = rval.add(rects[i].rect);
      }
      
      RectArray result = rval;
      return result;
    }
    
    /// <summary>
    /// dims must already be in flow order; curX is the next free x including the trailing hGap,
    /// curY the current row top and maxH the tallest child in the row so far.
    /// </summary>
    private FlowLayout.OrderedRect[] layoutDims(FlowLayout.OrderedDim[] dims, Dim area)
    {

      int curX, curY, maxH;
      curX = curY = maxH = 0;
      int len = dims.Length;
      if (len < 0)
      {
        throw new java.lang.NegativeArraySizeException();
      }
      
      FlowLayout.OrderedRect[] rval = new FlowLayout.OrderedRect[len];
      
      for (int i = 0; i < rval.Length; i++)
      {
	
	int x = curX;
	Dim currDim = dims[i].dim;
	// The test includes the gap already added after the previous child. With area width 100, hGap
	// 10 and widths 40, 40, 40, the children get x = 0, then x = 50 (curX becomes 100). For the
	// third, 100 + 40 > 100, so it starts the next row at x = 0.
	if (curX + currDim.getW() > area.getW())
	{
	  // next row
	  curX = 0;
	  // The row height is reset after a wrap, so each new row advances by the previous row's
	  // tallest child only.
	  curY = curY + maxH + vGap;
	  maxH = 0;
	  x = 0;
	}

	curX = curX + currDim.getW() + hGap;
	maxH = java.lang.Math.max(maxH, currDim.getH());

	Rect rect = elmevio.ui.framework.types.Rect.create(x, curY, currDim.getW(), currDim.getH());
	// Carries the child's original index so the later sort can restore input order.
	rval[i] = new FlowLayout.OrderedRect(this, dims[i].ix, rect);
      }
      
      FlowLayout.OrderedRect[] result = rval;
      return result;
    }
    
    /// <summary>
    /// Builds a constraint that getPosition reads as an explicit flow position; smaller values are
    /// placed first.
    /// </summary>
    public static ImmOption createPosition(int ix)
    {
      ImmOption rval = ImmOption.createValue(FlowPosition.create(ix));
      return rval;
    }   
    
    /// <summary>
    /// Orders OrderedDim by dataIx ascending; any pair involving another type compares as equal,
    /// and the enclosing argument is unused.
    /// </summary>
    private class OrderedDimComparator : FullComparator
    {
      public OrderedDimComparator(FlowLayout enclosing)
      {
      }
      
      public virtual int compare(object o1, object o2)
      {
	int rval;
	
	if (o1 is FlowLayout.OrderedDim && o2 is FlowLayout.OrderedDim)
	{
	  
	  int ix1 = ((FlowLayout.OrderedDim) o1).dataIx;
	  int ix2 = ((FlowLayout.OrderedDim) o2).dataIx;
	  if (ix1 < ix2)
	  {
	    rval = - 1;
	  }
	  else if (ix1 > ix2)
	  {
	    rval = 1;
	  }
	  else
	  {
	    rval = 0;
	  }
	}
	else
	{
	  rval = 0;
	}

	return rval;
      }
    }
    
    /// <summary>
    /// Same ordering, but on OrderedRect.ix, the original input index.
    /// </summary>
    private class OrderedRectComparator : FullComparator
    {
      public OrderedRectComparator(FlowLayout enclosing)
      {
      }
      
      public virtual int compare(object o1, object o2)
      {
	int rval;

	if (o1 is FlowLayout.OrderedRect && o2 is FlowLayout.OrderedRect)
	{
	  
	  int ix1 = ((FlowLayout.OrderedRect) o1).ix;
	  int ix2 = ((FlowLayout.OrderedRect) o2).ix;
	  if (ix1 < ix2)
	  {
	    rval = - 1;
	  }
	  else if (ix1 > ix2)
	  {
	    rval = 1;
	  }
	  else
	  {
	    rval = 0;
	  }
	}
	else
	{
	  rval = 0;
	}
	
	return rval;
      }
    }
    
    private class OrderedDim
    {
      
      public readonly int ix;
      public readonly int dataIx;
      
      public readonly Dim dim;
      public OrderedDim(FlowLayout enclosing, int ix, int dataIx, Dim dim) : base()
      {
	this.ix = ix;
	this.dataIx = dataIx;
	this.dim = dim;
      }
    }
    
    private class OrderedRect
    {
      
      public readonly int ix;
      
      public readonly Rect rect;
      public OrderedRect(FlowLayout enclosing, int ix, Rect rect)
      {
	this.ix = ix;
	this.rect = rect;
      }
    }
    private readonly int hGap;
    private readonly int vGap;
  }
}

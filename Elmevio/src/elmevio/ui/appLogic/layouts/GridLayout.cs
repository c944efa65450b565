/*
 * Arranges children in a three-by-three grid of regions, from top-left to bottom-right, and each
 * child claims one region through a GridLocation constraint. Locations collects each region's
 * preferred size and fills unclaimed regions with 0x0. getDimensions turns these into column
 * widths and row heights, each the largest of its three cells, plus gaps that appear only next to
 * non-empty outer columns and rows. layout also passes the dimensions through updateDimensions
 * with the area before getRect turns each child's region into a rectangle. Rectangles come back in
 * input order.
 */
using elmevio.ui.framework.types;
using ocean.common;
using schema.runtime.datatypes;

namespace elmevio.ui.appLogic.layouts
{
  public partial class GridLayout : elmevio.ui.framework.Layout
  {
    public GridLayout() : this(0, 0)
    {
    }

    public GridLayout(int hGap, int vGap) : base()
    {
	  this.hGap = hGap;
	  this.vGap = vGap;
    }

    /// <summary>
    /// Empty input gives 0x0, and the area argument does not affect the result.
    /// </summary>
    public virtual Dim getPrefSize(LayoutDataArray array, Dim area)
    {
      int width = 0;
      int height = 0;
      if (array.size() > 0)
      {

	GridLayout.Locations locs = new GridLayout.Locations(this, array);
	GridLayout.Dimensions dims = this.getDimensions(locs);
	width = dims.width;
	height = dims.height;
      }
      
      Dim rval = elmevio.ui.framework.types.Dim.create(width, height);
      return rval;
    }

    public virtual RectArray layout(LayoutDataArray array, Dim area)
    {
      RectArray rval = new RectArray();
      if (array.size() > 0)
      {

	GridLayout.Locations locs = new GridLayout.Locations(this, array);
	GridLayout.Dimensions dims = this.getDimensions(locs);
	// Only this path adjusts the computed dimensions to the area; getPrefSize reports the
	// unadjusted totals.
	dims = this.updateDimensions(dims, area);
	rval = this.layout(array, dims);
      }
      
      RectArray result = rval;
      return result;
    }
    
    /// <summary>
    /// Every child must carry a GridLocation constraint; a missing one throws, as it already did
    /// when Locations was built.
    /// </summary>
    private RectArray layout(LayoutDataArray array, GridLayout.Dimensions dims)
    {
      RectArray rval = new RectArray();

      for (int i = 0, size = array.size(); i < size; i++)
      {
	LayoutData layoutData = array.get(i);
	ImmOption option = layoutData.getConstrain();
	if (option.isValue())
	{
	  
	  GridLocation location = (GridLocation) option.asValue();
	  Rect rect = this.getRect(location, dims);
	  rval = rval.add(rect);
	}
	else
	{
	  if (option.isNone())
	  {
	    throw ocean.common.Err.err();
	  }
	  else
	  {
	    throw ocean.common.Err.err();
	  }
	}
      }

      RectArray result = rval;
      
      return result;
    }

    /// <summary>
    /// Each rectangle spans its full column width and row height, not the child's own preferred
    /// size. With left 30, center 50, right 20 and hGap 5, the center column starts at x 35 and the
    /// right column at 35 + 50 + 5 = 90. The total width is then 110.
    /// </summary>
    private Rect getRect(GridLocation location, GridLayout.Dimensions dims)
    {
      Rect rval;
      if (location.isBottom())
      {
	rval = elmevio.ui.framework.types.Rect.create(dims.getCenterP(), dims.getBottomP(), dims.center, dims.bottom);
      }
      else if (location.isBottomLeft())
      {
	rval = elmevio.ui.framework.types.Rect.create(0, dims.getBottomP(), dims.left, dims.bottom);
      }
      else if (location.isBottomRight())
      {
	rval = elmevio.ui.framework.types.Rect.create(dims.getRightP(), dims.getBottomP(), dims.right, dims.bottom);
      }
      else if (location.isCenter())
      {
	rval = elmevio.ui.framework.types.Rect.create(dims.getCenterP(), dims.getMiddleP(), dims.center, dims.middle);
      }
      else if (location.isLeft())
      {
	rval = elmevio.ui.framework.types.Rect.create(0, dims.getMiddleP(), dims.left, dims.middle);
      }
      else if (location.isRight())
      {
	rval = elmevio.ui.framework.types.Rect.create(dims.getRightP(), dims.getMiddleP(), dims.right, dims.middle);
      }
      else if (location.isTop())
      {
	rval = elmevio.ui.framework.types.Rect.create(dims.getCenterP(), 0, dims.center, dims.top);
      }
      else if (location.isTopLeft())
      {
	rval = elmevio.ui.framework.types.Rect.create(0, 0, dims.left, dims.top);
      }
      else if (location.isTopRight())
      {
	rval = elmevio.ui.framework.types.Rect.create(dims.getRightP(), 0, dims.right, dims.top);
      }
      else
      {
	throw ocean.common.Err.err("Cann't recognize this location = " + location);
      }
      
      return rval;
    }

    /// <summary>
    /// Each width column and height row is the largest of its three cells; width and height then
    /// total the columns or rows together with their gaps.
    /// </summary>
    private GridLayout.Dimensions getDimensions(GridLayout.Locations locs)
    {
      GridLayout.Dimensions dims = new GridLayout.Dimensions(this, hGap, vGap);
      dims.left = this.maxW(locs.topleft, locs.left, locs.bottomleft);
      dims.center = this.maxW(locs.top, locs.center, locs.bottom);
      dims.right = this.maxW(locs.topright, locs.right, locs.bottomright);
      dims.top = this.maxH(locs.topleft, locs.top, locs.topright);
      dims.middle = this.maxH(locs.left, locs.center, locs.right);
      dims.bottom = this.maxH(locs.bottomleft, locs.bottom, locs.bottomright);
      dims.width = dims.getLeftWithGap() + dims.center + dims.getRightWithGap();
      dims.height = dims.getTopWithGap() + dims.middle + dims.getBottomWithGap();
      GridLayout.Dimensions rval = dims;
      
      return rval;
    }

    private int maxW(Dim dim1, Dim dim2, Dim dim3)
    {
      int rval = this.max(dim1.getW(), dim2.getW(), dim3.getW());
      return rval;
    }

    private int maxH(Dim dim1, Dim dim2, Dim dim3)
    {
      int rval = this.max(dim1.getH(), dim2.getH(), dim3.getH());
      return rval;
    }

    private int max(int i, int j, int k)
    {
      int rval;
      
      if (i > j)
      {
	rval = i > k ? i : k;
      }
      else
      {
	rval = j > k ? j : k;
      }
      
      return rval;
    }
    
    /// <summary>
    /// Wraps a location as a constraint, with Err.errN applied to the location first.
    /// </summary>
    public static ImmOption createLocation(GridLocation location)
    {
      ocean.common.Err.errN(location);
      ImmOption rval = ImmOption.createValue(location);
      return rval;
    }

    /// <summary>
    /// Mutable holder filled by getDimensions; its getters derive start offsets and gap-inclusive
    /// sizes from the six cell sizes.
    /// </summary>
    private class Dimensions
    {
      public int width;
      public int height;

      public int left;
      public int center;
      public int right;

      public int top;
      public int middle;
      public int bottom;

      private readonly int hGap;
      private readonly int vGap;
      public Dimensions(GridLayout enclosing, int hGap, int vGap)
      {
	this.hGap = hGap;
	this.vGap = vGap;
      }

      /// <summary>
      /// A zero-width left column adds no gap, so the center column then starts at x = 0.
      /// </summary>
      public int getLeftWithGap()
      {
	int rval = left != 0 ? left + hGap : left;
	return rval;
      }

      public int getRightWithGap()
      {
	int rval = right != 0 ? right + hGap : right;
	return rval;
      }

      public int getTopWithGap()
      {
	int rval = top != 0 ? top + vGap : top;
	return rval;
      }


      public int getBottomWithGap()
      {
	int rval = bottom != 0 ? bottom + vGap : bottom;
	return rval;
      }

      public int getCenterP()
      {
	int rval = getLeftWithGap();
	return rval;
      }

      /// <summary>
      /// The right column's x is the left column with its gap, then the center width, then a gap
      /// only when the right column is non-empty. With right = 0 it is simply where the center
      /// ends.
      /// </summary>
      public int getRightP()
      {
	int rval = getLeftWithGap() + center + (right != 0 ? hGap : 0);
	return rval;
      }

      public int getMiddleP()
      {
	int rval = getTopWithGap();
	return rval;
      }

      /// <summary>
      /// Vertical counterpart of getRightP: the bottom row starts after the top row with its gap
      /// and the middle row, plus vGap only when the bottom row is non-empty.
      /// </summary>
      public int getBottomP()
      {
	int rval = getTopWithGap() + middle + (bottom != 0 ? vGap : 0);
	return rval;
      }
    }

    /// <summary>
    /// Holds one preferred size per region, read from each child's constraint; after construction
    /// no field is null.
    /// </summary>
    private class Locations
    {
      
      
      public Dim topright;
      
      public Dim top;
      
      public Dim topleft;
      
      public Dim left;
      
      public Dim bottomleft;
      
      public Dim bottom;
      
      public Dim bottomright;
      
      public Dim right;
      
      public Dim center;
      public Locations(GridLayout enclosing, LayoutDataArray array)
      {
	for (int i = 0, size = array.size(); i < size; i++)
	{
	  LayoutData layoutData = array.get(i);
	  ImmOption option = layoutData.getConstrain();
	  if (option.isValue())
	  {
	    
	    GridLocation location = (GridLocation) option.asValue();
	    this.setLocationDim(location, layoutData.getPrefSize());
	  }
	  else
	  {
	    if (option.isNone())
	    {
	      throw ocean.common.Err.err();
	    }
	    else
	    {
	      throw ocean.common.Err.err();
	    }
	  }
	}
	
	// Must run after all children are recorded, since it only fills regions no child claimed.
	this.setEmptyLocation();
      }
      
      private void setEmptyLocation()
      {
	// One shared 0x0 Dim serves every empty region. maxW and maxH can then read it without null
	// checks, and empty rows and columns measure zero.
	Dim dim0 = elmevio.ui.framework.types.Dim.create(0, 0);
	if (topright == null)
	{
	  topright = dim0;
	}
	if (top == null)
	{
	  top = dim0;
	}
	if (topleft == null)
	{
	  topleft = dim0;
	}
	if (left == null)
	{
	  left = dim0;
	}
	if (bottomleft == null)
	{
	  bottomleft = dim0;
	}
	if (bottom == null)
	{
	  bottom = dim0;
	}
	if (bottomright == null)
	{
	  bottomright = dim0;
	}
	if (right == null)
	{
	  right = dim0;
	}
	if (center == null)
	{
	  center = dim0;
	}	
      }
      
      private void setLocationDim(GridLocation location, Dim prefSize)
      {
	if (location.isBottom())
	{
	  // Err.ensure receives the condition that the slot is still empty, before a second child at
	  // the same region would overwrite the first.
	  Err.ensure(bottom == null);
	  bottom = prefSize;
	}
	else if (location.isBottomLeft())
	{
	  Err.ensure(bottomleft == null);
	  bottomleft = prefSize;
	}
	else if (location.isBottomRight())
	{
	  Err.ensure(bottomright == null);
	  bottomright = prefSize;
	}
	else if (location.isCenter())
	{
	  Err.ensure(center == null);
	  center = prefSize;
	}
	else if (location.isLeft())
	{
	  Err.ensure(left == null);
	  left = prefSize;
	}
	else if (location.isRight())
	{
	  Err.ensure(right == null);
	  right = prefSize;
	}
	else if (location.isTop())
	{
	  Err.ensure(top == null);
	  top = prefSize;
	}
	else if (location.isTopLeft())
	{
	  Err.ensure(topleft == null);
	  topleft = prefSize;
	}
	else if (location.isTopRight())
	{
	  Err.ensure(topright == null);
	  topright = prefSize;
	}
	else
	{
	  Err.err("Cann't recognize this location = " + location);
	}
	
      }
    }
    private readonly int hGap;
    private readonly int vGap;
  }
}

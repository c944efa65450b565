/*
 * Places each child at an absolute rectangle taken from its constraint, or at the origin with its
 * preferred size when it has none. The preferred size is the fixed width and height given to the
 * constructor. When either is negative, it is instead the extent of all children, measured the
 * same way layout places them.
 */
using elmevio.ui.framework.types;
using ocean.common;
using schema.runtime.datatypes;

namespace elmevio.ui.appLogic.layouts
{
  public class PlainLayout : elmevio.ui.framework.Layout
  {
    /// <summary>
    /// -1 marks both sizes as unset, so getPrefSize measures the children.
    /// </summary>
    public PlainLayout()
    {
      width = - 1;
      heigth = - 1;
    }

    public PlainLayout(int width, int height) : base()
    {
	  this.width = width;
	  this.heigth = height;
    }

    public virtual Dim getPrefSize(LayoutDataArray array, Dim area)
    {
      Dim rval;
      // A negative value in either field switches to measuring; for example (200, -1) still takes
      // both dimensions from the children.
      if (width < 0 || heigth < 0)
      {
	
	rval = this.getDimension(array);
      }
      else
      {
	
	rval = elmevio.ui.framework.types.Dim.create(width, heigth);
      }

      return rval;
    }

    /// <summary>
    /// The area is not used; rectangles are returned in input order and are not clipped.
    /// </summary>
    public virtual RectArray layout(LayoutDataArray array, Dim area)
    {
      RectArray rval = new RectArray();
      for (int i = 0, size = array.size(); i < size; i++)
      {
	LayoutData layoutData = array.get(i);
	ImmOption option = layoutData.getConstrain();
	if (option.isValue())
	{
	  
	  Rect rect = (Rect) option.asValue();
	  rval = rval.add(rect);
	}
	else
	{
	  if (option.isNone())
	  {
	    
	    Dim prefSize = layoutData.getPrefSize();
	    Rect rect = elmevio.ui.framework.types.Rect.create(0, 0, prefSize.getW(), prefSize.getH());
	    rval = rval.add(rect);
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
    /// Mirrors layout: explicit rects count by their far edges, unconstrained children by their
    /// preferred size at the origin. A rect at (10, 5) sized 20x20 and a child preferring 40x10
    /// give 40x25.
    /// </summary>
    private Dim getDimension(LayoutDataArray array)
    {
      int maxW = 0;
      int maxH = 0;
      
      for (int i = 0, size = array.size(); i < size; i++)
      {

	LayoutData layoutData = array.get(i);
	ImmOption option = layoutData.getConstrain();
	if (option.isValue())
	{
	  
	  Rect rect = (Rect) option.asValue();
	  maxW = java.lang.Math.max(maxW, rect.getX() + rect.getW());
	  maxH = java.lang.Math.max(maxH, rect.getY() + rect.getH());
	}
	else
	{
	  if (option.isNone())
	  {

	    Dim dim = layoutData.getPrefSize();
	    maxW = java.lang.Math.max(maxW, dim.getW());
	    maxH = java.lang.Math.max(maxH, dim.getH());
	  }
	  else
	  {
	    throw ocean.common.Err.err();
	  }
	}
      }
      
      Dim rval = elmevio.ui.framework.types.Dim.create(maxW, maxH);
      return rval;
    }
    
    /// <summary>
    /// Wraps rect as the constraint that layout reads as a child's absolute bounds.
    /// </summary>
    public static ImmOption createBounds(Rect rect)
    {
      ImmOption rval = ImmOption.createValue(rect);
      return rval;
    }
    private readonly int width;
    private readonly int heigth;
  }
}

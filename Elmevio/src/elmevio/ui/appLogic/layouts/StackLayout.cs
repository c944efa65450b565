/*
 * Stacks the children at one spot and gives a real rectangle only to the first. The preferred size
 * is the largest width and the largest height found among all children. layout clips that size to
 * the area and positions the first child with getRect according to its GridLocation constraint, or
 * top-left when it has none. Each further child gets an empty 0x0 rectangle at the origin, so the
 * result still has one entry per child.
 */
using elmevio.ui.framework.types;
using ocean.common;
using schema.runtime.datatypes;


namespace elmevio.ui.appLogic.layouts
{
  public partial class StackLayout : elmevio.ui.framework.Layout
  {
    /// <summary>
    /// Empty input gives 0x0. Children preferring 30x10 and 20x40 give 30x40, a size no single
    /// child asked for.
    /// </summary>
    public virtual Dim getPrefSize(LayoutDataArray ldata, Dim area)
    {
      Dim maxDim = elmevio.ui.framework.types.Dim.create(0, 0);
      
      for (int index = 0, len = ldata.size(); index < len; index++)
      {
	maxDim = this.max(maxDim, ldata.get(index).getPrefSize());
      }
      
      Dim rval = maxDim;
      return rval;
    }
    
    private Dim max(Dim dim1, Dim dim2)
    {
      Dim rval = elmevio.ui.framework.types.Dim.create(this.max(dim1.getW(), dim2.getW()), this.max(dim1.getH(), dim2.getH()));
      return rval;
    }
    
    private int max(int val1, int val2)
    {
      int rval = val1 <= val2 ? val2 : val1;
      return rval;
    }
    
    private int min(int val1, int val2)
    {
      int rval = val1 >= val2 ? val2 : val1;
      return rval;
    }
    
    public virtual RectArray layout(LayoutDataArray ldata, Dim area)
    {
      RectArray result;

      RectArray rval = elmevio.ui.framework.types.RectArray.EMPTY;
      Dim prefS = this.getPrefSize(ldata, area);
      // The first child never gets more than the area offers: a preferred width of 300 in a
      // 200-wide area gives w = 200.
      int w = this.min(prefS.getW(), area.getW());
      int h = this.min(prefS.getH(), area.getH());
      int len = ldata.size();
      // Placeholder only: getRect replaces it when there is at least one child, and it is unused
      // otherwise.
      Rect firstR = elmevio.ui.framework.types.Rect.create(0, 0, w, h);
      Rect anotherR = elmevio.ui.framework.types.Rect.create(0, 0, 0, 0);
      if (len > 0)
      {
	ImmOption option = ldata.get(0).getConstrain();
	GridLocation location;
	if (option.isValue())
	{
	  location = (GridLocation) option.asValue();
	}
	else
	{
	  if (option.isNone())
	  {
	    location = GridLocation.createTopLeft();
	  }
	  else
	  {
	    throw ocean.common.Err.errM(option);
	  }
	}
	
	firstR = this.getRect(location, area, w, h);
	rval = rval.add(firstR);
      }

      // Starts at 1 because index 0 was handled above; every further child shares the same
      // zero-size rect instance.
      for (int i = 1; i < len; i++)
      {
	rval = rval.add(anotherR);
      }
      
      RectArray temp = rval;
      result = temp;
      
      return result;
    }
    public StackLayout()
    {
    }
  }
  
}

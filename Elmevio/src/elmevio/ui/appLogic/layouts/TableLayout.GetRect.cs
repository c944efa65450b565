using elmevio.ui.framework;
using elmevio.ui.framework.types;
using ocean.common;

namespace elmevio.ui.appLogic.layouts
{
	public partial class TableLayout
	{
		/// <summary>
		/// The cell at x, y of the given size, less the item's TableMargin when it has one: the
		/// item starts at its left and top margins and loses the horizontal and vertical totals.
		/// </summary>
		private Rect getRect(int x, int y, int width, int height, LayoutData data)
		{
			ImmOption constrain = data.getConstrain();
			Rect retval;
			if (constrain.isValue())
			{
				TableMargin margin = (TableMargin) constrain.asValue();
				retval = Rect.create(x + margin.getLeft(), y + margin.getTop(), width - margin.getHorizontal(), height - margin.getVertical());
			}
			else if (constrain.isNone())
			{
				retval = Rect.create(x, y, width, height);
			}
			else
			{
				throw Err.err();
			}
			return retval;
		}
	}
}

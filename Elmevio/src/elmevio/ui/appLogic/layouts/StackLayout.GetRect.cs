using elmevio.ui.framework.types;

namespace elmevio.ui.appLogic.layouts
{
	public partial class StackLayout
	{
		/// <summary>
		/// Places a w by h box in the area at the location: left, center or right horizontally and
		/// top, middle or bottom vertically (center halves the free space).
		/// </summary>
		private Rect getRect(GridLocation location, Dim area, int w, int h)
		{
			int freeW = area.getW() - w;
			int freeH = area.getH() - h;
			int x;
			int y;
			if (location.isTopLeft() || location.isLeft() || location.isBottomLeft())
			{
				x = 0;
			}
			else if (location.isTopRight() || location.isRight() || location.isBottomRight())
			{
				x = freeW;
			}
			else
			{
				x = freeW / 2;
			}
			if (location.isTopLeft() || location.isTop() || location.isTopRight())
			{
				y = 0;
			}
			else if (location.isBottomLeft() || location.isBottom() || location.isBottomRight())
			{
				y = freeH;
			}
			else
			{
				y = freeH / 2;
			}
			return Rect.create(x, y, w, h);
		}
	}
}

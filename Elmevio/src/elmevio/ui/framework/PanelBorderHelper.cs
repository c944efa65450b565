/*
 * Converts a PanelBorder into pixel sizes for Panel. Total insets add the inner and outer margin
 * on each side and decide where children start. The offsets return the outer margin alone, which
 * is where OnPaint draws the border. A none border gives zeros, and a border that is neither none
 * nor value throws through Err.errM.
 */
using elmevio.ui.framework.types;

using ocean.common;

namespace elmevio.ui.framework
{
	public class PanelBorderHelper
	{
		public static Insets countTotalInsets(PanelBorder border)
		{
			if (border.isNone()) {
				return Insets.create(0, 0, 0, 0);
			}
			if (border.isValue()) {
				BorderValue value = border.asValue();
				// Example: inner top 5 and outer top 2 give a top inset of 7. The four sums go to
				// Insets.create in top, bottom, left, right order.
				return Insets.create(
					value.getInnerMargin().getTop() + value.getOuterMargin().getTop(),
					value.getInnerMargin().getBottom() + value.getOuterMargin().getBottom(),
					value.getInnerMargin().getLeft() + value.getOuterMargin().getLeft(),
					value.getInnerMargin().getRight() + value.getOuterMargin().getRight());
			}
			throw Err.errM(border);
		}

		public static int countHorizontalOverhead(PanelBorder border)
		{
			Insets insets = countTotalInsets(border);
			// With inner left and right of 10 and no outer margin, this returns 20.
			return insets.getLeft() + insets.getRight();
		}

		public static int countVerticalOverhead(PanelBorder border)
		{
			Insets insets = countTotalInsets(border);
			return insets.getTop() + insets.getBottom();
		}

		public static int getTopOffset(PanelBorder border)
		{
			if (border.isNone()) {
				return 0;
			}
			if (border.isValue()) {
				return border.asValue().getOuterMargin().getTop();
			}
			throw Err.errM(border);
		}

		public static int getBottomOffset(PanelBorder border)
		{
			if (border.isNone()) {
				return 0;
			}
			if (border.isValue()) {
				return border.asValue().getOuterMargin().getBottom();
			}
			throw Err.errM(border);
		}

		public static int getLeftOffset(PanelBorder border)
		{
			if (border.isNone()) {
				return 0;
			}
			if (border.isValue()) {
				return border.asValue().getOuterMargin().getLeft();
			}
			throw Err.errM(border);
		}

		public static int getRightOffset(PanelBorder border)
		{
			if (border.isNone()) {
				return 0;
			}
			if (border.isValue()) {
				return border.asValue().getOuterMargin().getRight();
			}
			throw Err.errM(border);
		}
	} // class
} // package

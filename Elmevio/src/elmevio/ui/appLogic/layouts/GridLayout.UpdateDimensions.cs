using elmevio.ui.framework.types;

namespace elmevio.ui.appLogic.layouts
{
	public partial class GridLayout
	{
		/// <summary>
		/// Fits the preferred dimensions to the area: the side columns and the top and bottom rows
		/// keep their preferred sizes, the center column and the middle row take what is left
		/// (never less than zero), and the whole takes the area.
		/// </summary>
		private GridLayout.Dimensions updateDimensions(GridLayout.Dimensions dims, Dim area)
		{
			dims.center = System.Math.Max(0, area.getW() - dims.getLeftWithGap() - dims.getRightWithGap());
			dims.middle = System.Math.Max(0, area.getH() - dims.getTopWithGap() - dims.getBottomWithGap());
			dims.width = area.getW();
			dims.height = area.getH();
			return dims;
		}
	}
}

/*
 * Declares a layout that computes a preferred Dim and the child rectangles for layout data within
 * an area.
 */
using elmevio.ui.framework;
using elmevio.ui.framework.types;

namespace elmevio.ui.framework
{
	public interface Layout
	{
		Dim getPrefSize(LayoutDataArray ldata, Dim area);
		RectArray layout(LayoutDataArray ldata, Dim area);
	}
}

/*
 * Wraps a whole content in one top-aligned cell on the style's font background color, giving a
 * one-cell list for a one-column grid.
 */
namespace elmevio
{
namespace manip
{
namespace impl
{
namespace simple
{
namespace converter
{
namespace scenarios
{
	public class SingleScenario
	{
		public static elmevio.reportschema.document.RSCells getSingleCells(elmevio.reportschema.document.RSContent cont, elmevio.manip.intf.types.NewElemStyle style)
		{
			elmevio.reportschema.document.RSCell cell =
			elmevio.reportschema.document.RSCell.create(
			elmevio.reportschema.document.RSVAlign.createTop(),
			style.getFont().getBgColor(), cont);
			elmevio.reportschema.document.RSCells cells =
			elmevio.reportschema.document.RSCells.EMPTY;
			cells = cells.add(cell);
			return cells;
		}
		
	}
}
}
}
}
}
}

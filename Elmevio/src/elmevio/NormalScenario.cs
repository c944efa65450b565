/*
 * Turns a general content into the parts of a one-row grid, with one column per top-level element.
 * Each element becomes a top-aligned cell on the style's font background color, and every column
 * width is left null. Borders come from the style: one top line per element for the horizontal
 * list, and one left line per element plus a closing right line for the vertical list. For
 * example, 2 elements give 2 cells, 2 null widths, 2 horizontal lines and 3 vertical lines.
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
	public class NormalScenario
	{
		public static elmevio.reportschema.document.RSCells getNormalCells(elmevio.reportschema.document.RSContent cont, elmevio.manip.intf.types.NewElemStyle style)
		{
			elmevio.reportschema.document.RSCells cells =
			elmevio.reportschema.document.RSCells.EMPTY;
			for (int i = 0; i < cont.getElems().size(); i++) {
				// Each cell's content holds just the i-th element, so the elements keep their
				// order across the columns.
				elmevio.reportschema.document.RSContent ithCont =
				elmevio.manip.impl.helpers.ContentHelper.createWith(
				cont.getElems().get(i));
				elmevio.reportschema.document.RSCell ithCell =
				elmevio.reportschema.document.RSCell.create(
				elmevio.reportschema.document.RSVAlign.createTop(),
				style.getFont().getBgColor(), ithCont);
				cells = cells.add(ithCell);
			}
			return cells;
		}
		
		public static elmevio.reportschema.@base.Length[] getNormalWidths(elmevio.reportschema.document.RSContent cont)
		{
			return elmevio.manip.impl.simple.converter.common.ConverterUtils.getNullWidths(cont.getElems().size());
		}
		
		public static elmevio.reportschema.document.RSBorderLines getNormalHorizBorders(elmevio.reportschema.document.RSContent cont, elmevio.manip.intf.types.NewElemStyle style)
		{
			elmevio.reportschema.document.RSBorderLines lines =
			elmevio.reportschema.document.RSBorderLines.EMPTY;
			for (int i = 0; i < cont.getElems().size(); i++) {
				lines = lines.add(style.getBorder().getTop());
			}
			return lines;
		}
		
		public static elmevio.reportschema.document.RSBorderLines getNormalVertBorders(elmevio.reportschema.document.RSContent cont, elmevio.manip.intf.types.NewElemStyle style)
		{
			elmevio.reportschema.document.RSBorderLines lines =
			elmevio.reportschema.document.RSBorderLines.EMPTY;
			for (int i = 0; i < cont.getElems().size(); i++) {
				lines = lines.add(style.getBorder().getLeft());
			}
			// The trailing right line closes the last column, so the vertical list always has one
			// more line than there are elements.
			lines = lines.add(style.getBorder().getRight());
			return lines;
		}
		
	}
}
}
}
}
}
}

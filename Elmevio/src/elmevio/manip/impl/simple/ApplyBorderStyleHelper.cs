/*
 * Restyles the border lines that frame a column range (ixCB to ixCE, inclusive) across one or more
 * consecutive bands of a report grid. The bands run in the order header, page header, detail, page
 * footer, footer. Each public method walks one contiguous run of bands through the private
 * per-band helpers in that order. It passes top=true only to the first band and bottom=true only
 * to the last, so the inner edges between bands take the modifier's horizontal style. Every helper
 * returns the updated grid, and each result becomes the input of the next call. A dropped
 * assignment would lose that band's changes.
 */
namespace elmevio.manip.impl.simple {
public class ApplyBorderStyleHelper {
/// <summary>
/// Single-band case: the header gets both its outer top and outer bottom from the modifier's top
/// and bottom styles.
/// </summary>
public static elmevio.reportschema.document.RSGrid applyHeader(elmevio.manip.intf.types.BorderModifier modifier, elmevio.reportschema.document.RSGrid grid, int ixCB, int ixCE)
{
	return applyHeaderSpecial(modifier, grid, ixCB, ixCE, true, true);
}
/// <summary>
/// The header's own top line gets the top style and the page header's closing line gets the bottom
/// style. The line between the two bands is written with the horizontal style.
/// </summary>
public static elmevio.reportschema.document.RSGrid applyHeaderPHeader(elmevio.manip.intf.types.BorderModifier modifier, elmevio.reportschema.document.RSGrid grid, int ixCB, int ixCE)
{
	grid = applyHeaderSpecial(modifier, grid, ixCB, ixCE, true, false);
	grid = applyPHeaderSpecial(modifier, grid, ixCB, ixCE, false, true);
	return grid;
}
public static elmevio.reportschema.document.RSGrid applyHeaderDetail(elmevio.manip.intf.types.BorderModifier modifier, elmevio.reportschema.document.RSGrid grid, int ixCB, int ixCE)
{
	grid = applyHeaderSpecial(modifier, grid, ixCB, ixCE, true, false);
	grid = applyPHeaderSpecial(modifier, grid, ixCB, ixCE, false, false);
	grid = applyDetailSpecial(modifier, grid, ixCB, ixCE, false, true);
	return grid;
}
/// <summary>
/// Four bands from header through page footer. Only the header sees top=true and only the page
/// footer sees bottom=true.
/// </summary>
public static elmevio.reportschema.document.RSGrid applyHeaderPFooter(elmevio.manip.intf.types.BorderModifier modifier, elmevio.reportschema.document.RSGrid grid, int ixCB, int ixCE)
{
	grid = applyHeaderSpecial(modifier, grid, ixCB, ixCE, true, false);
	grid = applyPHeaderSpecial(modifier, grid, ixCB, ixCE, false, false);
	grid = applyDetailSpecial(modifier, grid, ixCB, ixCE, false, false);
	grid = applyPFooterSpecial(modifier, grid, ixCB, ixCE, false, true);
	return grid;
}
public static elmevio.reportschema.document.RSGrid applyHeaderFooter(elmevio.manip.intf.types.BorderModifier modifier, elmevio.reportschema.document.RSGrid grid, int ixCB, int ixCE)
{
	grid = applyHeaderSpecial(modifier, grid, ixCB, ixCE, true, false);
	grid = applyPHeaderSpecial(modifier, grid, ixCB, ixCE, false, false);
	grid = applyDetailSpecial(modifier, grid, ixCB, ixCE, false, false);
	grid = applyPFooterSpecial(modifier, grid, ixCB, ixCE, false, false);
	grid = applyFooterSpecial(modifier, grid, ixCB, ixCE, false, true);
	return grid;
}
/// <summary>
/// Every helper gets top=false and bottom=false. Every edge in every band, outer ones included,
/// takes the horizontal style rather than the top or bottom style.
/// </summary>
public static elmevio.reportschema.document.RSGrid applyAllGrid(elmevio.manip.intf.types.BorderModifier modifier, elmevio.reportschema.document.RSGrid grid, int ixCB, int ixCE)
{
	grid = applyHeaderSpecial(modifier, grid, ixCB, ixCE, false, false);
	grid = applyPHeaderSpecial(modifier, grid, ixCB, ixCE, false, false);
	grid = applyDetailSpecial(modifier, grid, ixCB, ixCE, false, false);
	grid = applyPFooterSpecial(modifier, grid, ixCB, ixCE, false, false);
	grid = applyFooterSpecial(modifier, grid, ixCB, ixCE, false, false);
	return grid;
}
/// <summary>
/// The page header alone, framed by top and bottom. If the grid has no page header, the helper
/// returns the grid unchanged.
/// </summary>
public static elmevio.reportschema.document.RSGrid applyPHeader(elmevio.manip.intf.types.BorderModifier modifier, elmevio.reportschema.document.RSGrid grid, int ixCB, int ixCE)
{
	return applyPHeaderSpecial(modifier, grid, ixCB, ixCE, true, true);
}
public static elmevio.reportschema.document.RSGrid applyPHeaderDetail(elmevio.manip.intf.types.BorderModifier modifier, elmevio.reportschema.document.RSGrid grid, int ixCB, int ixCE)
{
	grid = applyPHeaderSpecial(modifier, grid, ixCB, ixCE, true, false);
	grid = applyDetailSpecial(modifier, grid, ixCB, ixCE, false, true);
	return grid;
}
public static elmevio.reportschema.document.RSGrid applyPHeaderPFooter(elmevio.manip.intf.types.BorderModifier modifier, elmevio.reportschema.document.RSGrid grid, int ixCB, int ixCE)
{
	grid = applyPHeaderSpecial(modifier, grid, ixCB, ixCE, true, false);
	grid = applyDetailSpecial(modifier, grid, ixCB, ixCE, false, false);
	grid = applyPFooterSpecial(modifier, grid, ixCB, ixCE, false, true);
	return grid;
}
public static elmevio.reportschema.document.RSGrid applyPHeaderFooter(elmevio.manip.intf.types.BorderModifier modifier, elmevio.reportschema.document.RSGrid grid, int ixCB, int ixCE)
{
	grid = applyPHeaderSpecial(modifier, grid, ixCB, ixCE, true, false);
	grid = applyDetailSpecial(modifier, grid, ixCB, ixCE, false, false);
	grid = applyPFooterSpecial(modifier, grid, ixCB, ixCE, false, false);
	grid = applyFooterSpecial(modifier, grid, ixCB, ixCE, false, true);
	return grid;
}
/// <summary>
/// Detail is the only band whose helper has no null check, so this always changes the grid's main
/// border.
/// </summary>
public static elmevio.reportschema.document.RSGrid applyDetail(elmevio.manip.intf.types.BorderModifier modifier, elmevio.reportschema.document.RSGrid grid, int ixCB, int ixCE)
{
	return applyDetailSpecial(modifier, grid, ixCB, ixCE, true, true);
}
public static elmevio.reportschema.document.RSGrid applyDetailPFooter(elmevio.manip.intf.types.BorderModifier modifier, elmevio.reportschema.document.RSGrid grid, int ixCB, int ixCE)
{
	grid = applyDetailSpecial(modifier, grid, ixCB, ixCE, true, false);
	grid = applyPFooterSpecial(modifier, grid, ixCB, ixCE, false, true);
	return grid;
}
public static elmevio.reportschema.document.RSGrid applyDetailFooter(elmevio.manip.intf.types.BorderModifier modifier, elmevio.reportschema.document.RSGrid grid, int ixCB, int ixCE)
{
	grid = applyDetailSpecial(modifier, grid, ixCB, ixCE, true, false);
	grid = applyPFooterSpecial(modifier, grid, ixCB, ixCE, false, false);
	grid = applyFooterSpecial(modifier, grid, ixCB, ixCE, false, true);
	return grid;
}
public static elmevio.reportschema.document.RSGrid applyPFooter(elmevio.manip.intf.types.BorderModifier modifier, elmevio.reportschema.document.RSGrid grid, int ixCB, int ixCE)
{
	return applyPFooterSpecial(modifier, grid, ixCB, ixCE, true, true);
}
public static elmevio.reportschema.document.RSGrid applyPFooterFooter(elmevio.manip.intf.types.BorderModifier modifier, elmevio.reportschema.document.RSGrid grid, int ixCB, int ixCE)
{
	grid = applyPFooterSpecial(modifier, grid, ixCB, ixCE, true, false);
	grid = applyFooterSpecial(modifier, grid, ixCB, ixCE, false, true);
	return grid;
}
public static elmevio.reportschema.document.RSGrid applyFooter(elmevio.manip.intf.types.BorderModifier modifier, elmevio.reportschema.document.RSGrid grid, int ixCB, int ixCE)
{
	return applyFooterSpecial(modifier, grid, ixCB, ixCE, true, true);
}
/// <summary>
/// Applies one tri-state style to each index from ixCB to ixCE inclusive. For example, 2..4 touches
/// entries 2, 3 and 4. If ixCB is greater than ixCE, the loop does not run and the lines come back
/// untouched. The line written is always the modifier's own line, styled by modifyBorderLine.
/// </summary>
private static elmevio.reportschema.document.RSBorderLines applyGridHeaderBorders(elmevio.manip.intf.types.BorderModifier modifier, int ixCB, int ixCE, java.lang.Boolean style, elmevio.reportschema.document.RSBorderLines border)
{
	int i;
	for (i = ixCB; i <= ixCE; i++) {
		border = modifyBorderLines(style, modifier.getLine(), i, border);
	}
	return border;
}
/// <summary>
/// Reads the entry at col, restyles it, and stores it back with put. The list returned by put is
/// what the caller must keep.
/// </summary>
public static elmevio.reportschema.document.RSBorderLines modifyBorderLines(java.lang.Boolean border, elmevio.reportschema.@base.RSBorderLine bLine, int col, elmevio.reportschema.document.RSBorderLines lines)
{
	elmevio.reportschema.@base.RSBorderLine line = lines.get(col);
	line = modifyBorderLine(border, line, bLine);
	lines = lines.put(col, line);
	return lines;
}
/// <summary>
/// Decides a single line from a tri-state flag. Null leaves the existing line as it was, true takes
/// the modifier's line, and false takes the modifier's line with its style set to none.
/// </summary>
public static elmevio.reportschema.@base.RSBorderLine modifyBorderLine(java.lang.Boolean border, elmevio.reportschema.@base.RSBorderLine line, elmevio.reportschema.@base.RSBorderLine bLine)
{
	elmevio.reportschema.@base.RSBorderLine result;
	// A null flag means this edge was not chosen in the modifier, so the current line survives and
	// bLine is ignored.
	if (border == null) {
		result = line;
	}
	else if (border.booleanValue()) {
		result = bLine;
	}
	else {
		// Turning a border off still starts from the modifier's line, so only its line style
		// changes to none.
		result = bLine.setLineStyle(elmevio.reportschema.@base.LineStyle.createNone());
	}
	return result;
}
/// <summary>
/// Header band: it styles the header's vertical lines, then the header's horizontal lines using the
/// top or horizontal style. It then styles the line that closes the header, using the bottom or
/// horizontal style. The code writes this closing line into whichever list follows the header.
/// </summary>
private static elmevio.reportschema.document.RSGrid applyHeaderSpecial(elmevio.manip.intf.types.BorderModifier modifier, elmevio.reportschema.document.RSGrid grid, int ixCB, int ixCE, bool top, bool bottom)
{
	elmevio.reportschema.document.RSGridHeader head = grid.tryGetNormalHeader();
	if (head != null) {
		elmevio.manip.intf.types.ManipBorderKind border = modifier.getBorder();
		// Vertical lines are handled the same way whatever the top and bottom flags are.
		head = modifyVertLines(modifier, ixCB, ixCE, head);
		if (top) {
			head = head.setHorizBorders(applyGridHeaderBorders(modifier, ixCB, ixCE, border.tryGetTop(), head.getHorizBorders()));
		}
		else {
			head = head.setHorizBorders(applyGridHeaderBorders(modifier, ixCB, ixCE, border.tryGetHorizontal(), head.getHorizBorders()));
		}
		grid = grid.setNormalHeader(head);
	
		// With no page header, the detail border's top line is what sits directly under the
		// header.
		if (grid.tryGetPageHeader() == null) {
			elmevio.reportschema.document.RSGridBorder gridBorder = grid.getBorder();
			if (bottom) {
				gridBorder = gridBorder.setTop(applyGridHeaderBorders(modifier, ixCB, ixCE, border.tryGetBottom(), gridBorder.getTop()));
			}
			else {
				gridBorder = gridBorder.setTop(applyGridHeaderBorders(modifier, ixCB, ixCE, border.tryGetHorizontal(), gridBorder.getTop()));
			}
			grid = grid.setBorder(gridBorder);
		} else {
			elmevio.reportschema.document.RSGridPageHeader pHeader = grid.tryGetPageHeader();
			if (pHeader != null) {
				// With a page header present and bottom false, nothing is written here. In the
				// combined runs, applyPHeaderSpecial then writes that edge with top=false.
				if (bottom) {
					// A page header that is not always shown gets skipped: the header's bottom
					// goes to the detail top. When it is always shown, the bottom goes onto the
					// page header's horizontal lines, which are the same lines applyPHeaderSpecial
					// writes its top style to.
					if (!pHeader.getAlways()) {
						elmevio.reportschema.document.RSGridBorder gridBorder = grid.getBorder();
						gridBorder = gridBorder.setTop(applyGridHeaderBorders(modifier, ixCB, ixCE, border.tryGetBottom(), gridBorder.getTop()));
						grid = grid.setBorder(gridBorder);
					}
					else {
						elmevio.reportschema.document.RSGridHeader pHead = pHeader.getHeader();
						pHead = pHead.setHorizBorders(applyGridHeaderBorders(modifier, ixCB, ixCE, border.tryGetBottom(), pHead.getHorizBorders()));
						grid = grid.setPageHeader(pHeader.setHeader(pHead));
					}
				}
			}
		}
	}
	return grid;
}
/// <summary>
/// Page header band, handled when the grid has one. Its horizontal lines take the top or horizontal
/// style, and the detail border's top line takes the closing bottom or horizontal style.
/// </summary>
private static elmevio.reportschema.document.RSGrid applyPHeaderSpecial(elmevio.manip.intf.types.BorderModifier modifier, elmevio.reportschema.document.RSGrid grid, int ixCB, int ixCE, bool top, bool bottom)
{
	elmevio.reportschema.document.RSGridPageHeader pHeader = grid.tryGetPageHeader();
	if (pHeader != null) {
		elmevio.reportschema.document.RSGridHeader pHead = pHeader.getHeader();
		elmevio.manip.intf.types.ManipBorderKind border = modifier.getBorder();
		pHead = modifyVertLines(modifier, ixCB, ixCE, pHead);
		if (top) {
			pHead = pHead.setHorizBorders(applyGridHeaderBorders(modifier, ixCB, ixCE, border.tryGetTop(), pHead.getHorizBorders()));
		}
		else {
			pHead = pHead.setHorizBorders(applyGridHeaderBorders(modifier, ixCB, ixCE, border.tryGetHorizontal(), pHead.getHorizBorders()));
		}
		grid = grid.setPageHeader(pHeader.setHeader(pHead));
		// The page header is stored in the grid before the border is read. Both changes are
		// therefore carried by the grid that is returned.
		elmevio.reportschema.document.RSGridBorder gridBorder = grid.getBorder();
		if (bottom) {
			gridBorder = gridBorder.setTop(applyGridHeaderBorders(modifier, ixCB, ixCE, border.tryGetBottom(), gridBorder.getTop()));
		}
		else {
			gridBorder = gridBorder.setTop(applyGridHeaderBorders(modifier, ixCB, ixCE, border.tryGetHorizontal(), gridBorder.getTop()));
		}
		grid = grid.setBorder(gridBorder);
	}
	return grid;
}
/// <summary>
/// Detail band, styled on the grid's main border: verticals, the middle lines between rows, the top
/// line and the bottom line.
/// </summary>
private static elmevio.reportschema.document.RSGrid applyDetailSpecial(elmevio.manip.intf.types.BorderModifier modifier, elmevio.reportschema.document.RSGrid grid, int ixCB, int ixCE, bool top, bool bottom)
{
	elmevio.manip.intf.types.ManipBorderKind border = modifier.getBorder();
	elmevio.reportschema.document.RSGridBorder gridBorder = grid.getBorder();
	gridBorder = gridBorder.setVertical(modifyBorderLines(border.tryGetLeft(), modifier.getLine(), ixCB, gridBorder.getVertical()));
	gridBorder = gridBorder.setVertical(modifyBorderLines(border.tryGetRight(), modifier.getLine(), ixCE + 1, gridBorder.getVertical()));
	// The inner verticals are ixCB + 1 to ixCE, which is 3 and 4 in the 2..4 example. They never
	// overlap the two outer edges. A one-column range has no inner verticals.
	gridBorder = gridBorder.setVertical(applyGridHeaderBorders(modifier, ixCB + 1, ixCE, border.tryGetVertical(), gridBorder.getVertical()));
	// The middle lines always take the horizontal style, whatever top and bottom say.
	gridBorder = gridBorder.setMiddle(applyGridHeaderBorders(modifier, ixCB, ixCE, border.tryGetHorizontal(), gridBorder.getMiddle()));
	if (top) {
		gridBorder = gridBorder.setTop(applyGridHeaderBorders(modifier, ixCB, ixCE, border.tryGetTop(), gridBorder.getTop()));
	}
	else {
		gridBorder = gridBorder.setTop(applyGridHeaderBorders(modifier, ixCB, ixCE, border.tryGetHorizontal(), gridBorder.getTop()));
	}
	if (bottom) {
		gridBorder = gridBorder.setBottom(applyGridHeaderBorders(modifier, ixCB, ixCE, border.tryGetBottom(), gridBorder.getBottom()));
	}
	else {
		gridBorder = gridBorder.setBottom(applyGridHeaderBorders(modifier, ixCB, ixCE, border.tryGetHorizontal(), gridBorder.getBottom()));
	}
	return grid.setBorder(gridBorder);
}
/// <summary>
/// Page footer band, a mirror of the page header. Its own horizontal lines take the bottom or
/// horizontal style, and the detail border's bottom line takes the top or horizontal style.
/// </summary>
private static elmevio.reportschema.document.RSGrid applyPFooterSpecial(elmevio.manip.intf.types.BorderModifier modifier, elmevio.reportschema.document.RSGrid grid, int ixCB, int ixCE, bool top, bool bottom)
{
	elmevio.reportschema.document.RSGridPageHeader pFooter = grid.tryGetPageFooter();
	if (pFooter != null) {
		elmevio.reportschema.document.RSGridHeader pHead = pFooter.getHeader();
		elmevio.manip.intf.types.ManipBorderKind border = modifier.getBorder();
		pHead = modifyVertLines(modifier, ixCB, ixCE, pHead);
		// Here bottom controls the footer's own lines and top controls the detail bottom. This is
		// the reverse of the page header, because the footer's opening edge is shared with the
		// detail.
		if (bottom) {
			pHead = pHead.setHorizBorders(applyGridHeaderBorders(modifier, ixCB, ixCE, border.tryGetBottom(), pHead.getHorizBorders()));
		}
		else {
			pHead = pHead.setHorizBorders(applyGridHeaderBorders(modifier, ixCB, ixCE, border.tryGetHorizontal(), pHead.getHorizBorders()));
		}
		grid = grid.setPageFooter(pFooter.setHeader(pHead));
		elmevio.reportschema.document.RSGridBorder gridBorder = grid.getBorder();
		if (top) {
			gridBorder = gridBorder.setBottom(applyGridHeaderBorders(modifier, ixCB, ixCE, border.tryGetTop(), gridBorder.getBottom()));
		}
		else {
			gridBorder = gridBorder.setBottom(applyGridHeaderBorders(modifier, ixCB, ixCE, border.tryGetHorizontal(), gridBorder.getBottom()));
		}
		grid = grid.setBorder(gridBorder);
	}
	return grid;
}
/// <summary>
/// Footer band, a mirror of the header. Its own horizontal lines take the bottom or horizontal
/// style, and its opening edge goes to the detail bottom or to the page footer.
/// </summary>
private static elmevio.reportschema.document.RSGrid applyFooterSpecial(elmevio.manip.intf.types.BorderModifier modifier, elmevio.reportschema.document.RSGrid grid, int ixCB, int ixCE, bool top, bool bottom)
{
	elmevio.reportschema.document.RSGridHeader foot = grid.tryGetNormalFooter();
	if (foot != null) {
		elmevio.manip.intf.types.ManipBorderKind border = modifier.getBorder();
		foot = modifyVertLines(modifier, ixCB, ixCE, foot);
		if (bottom) {
			foot = foot.setHorizBorders(applyGridHeaderBorders(modifier, ixCB, ixCE, border.tryGetBottom(), foot.getHorizBorders()));
		}
		else {
			foot = foot.setHorizBorders(applyGridHeaderBorders(modifier, ixCB, ixCE, border.tryGetHorizontal(), foot.getHorizBorders()));
		}
		grid = grid.setNormalFooter(foot);
	
		// With no page footer, the detail border's bottom line is the edge directly above the
		// footer.
		if (grid.tryGetPageFooter() == null) {
			elmevio.reportschema.document.RSGridBorder gridBorder = grid.getBorder();
			if (top) {
				gridBorder = gridBorder.setBottom(applyGridHeaderBorders(modifier, ixCB, ixCE, border.tryGetTop(), gridBorder.getBottom()));
			}
			else {
				gridBorder = gridBorder.setBottom(applyGridHeaderBorders(modifier, ixCB, ixCE, border.tryGetHorizontal(), gridBorder.getBottom()));
			}
			grid = grid.setBorder(gridBorder);
		} else {
			elmevio.reportschema.document.RSGridPageHeader pFooter = grid.tryGetPageFooter();
			if (pFooter != null) {
				// Only when top is true does the footer write its opening edge while a page footer
				// exists. If the page footer is not always shown, the edge goes to the detail
				// bottom; otherwise it goes onto the page footer's own horizontal lines.
				if (top) {
					if (!pFooter.getAlways()) {
						elmevio.reportschema.document.RSGridBorder gridBorder = grid.getBorder();
						gridBorder = gridBorder.setBottom(applyGridHeaderBorders(modifier, ixCB, ixCE, border.tryGetTop(), gridBorder.getBottom()));
						grid = grid.setBorder(gridBorder);
					}
					else {
						elmevio.reportschema.document.RSGridHeader pFoot = pFooter.getHeader();
						pFoot = pFoot.setHorizBorders(applyGridHeaderBorders(modifier, ixCB, ixCE, border.tryGetTop(), pFoot.getHorizBorders()));
						grid = grid.setPageFooter(pFooter.setHeader(pFoot));
					}
				}
			}
		}
	}
	return grid;
}
/// <summary>
/// Styles a band's vertical lines with the same left, right and inner layout as the detail
/// verticals. The left edge is at ixCB, the right at ixCE + 1, and the inner lines run from ixCB +
/// 1 to ixCE.
/// </summary>
private static elmevio.reportschema.document.RSGridHeader modifyVertLines(elmevio.manip.intf.types.BorderModifier modifier, int ixCB, int ixCE, elmevio.reportschema.document.RSGridHeader head)
{
	elmevio.manip.intf.types.ManipBorderKind border = modifier.getBorder();
	head = head.setVertBorders(modifyBorderLines(border.tryGetLeft(), modifier.getLine(), ixCB, head.getVertBorders()));
	head = head.setVertBorders(modifyBorderLines(border.tryGetRight(), modifier.getLine(), ixCE + 1, head.getVertBorders()));
	// Runs after the two edges. Its range leaves out ixCB and ixCE + 1, so the order of the three
	// steps does not change the result.
	head = head.setVertBorders(applyGridHeaderBorders(modifier, ixCB + 1, ixCE, border.tryGetVertical(), head.getVertBorders()));
	return head;
}
}
}

/*
 * Converts an iterator element selected in a report schema into a grid and returns the changed
 * report with a grid selection. tryChangeIterToGrid takes the iterator through tryGetIter, builds
 * the grid with tryConvert, and inserts it with apply. changeIterToGrid turns any null from that
 * chain into wrongData. tryConvert first calls checkColumns to decide whether every header section
 * and the body can be split into the same number of columns. That flag is then passed to each
 * builder: getCells, getWidths, getHorizBorders and getVertBorders. Each builder picks a scenario
 * from the same shape tests, so cells, widths and borders come out consistent.
 */
using elmevio.manip.impl.err;
using elmevio.manip.impl.helpers;
using elmevio.manip.impl.simple.converter.common;
using elmevio.manip.impl.simple.converter.scenarios;
using elmevio.manip.impl.structmanip;
using elmevio.manip.impl.types;
using elmevio.manip.intf.types;
using elmevio.reportschema.@base;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.manip.impl.simple.converter
{
	
	public class IterToGridConverter
	{
		/// <summary>
		/// Public entry point. A null from tryChangeIterToGrid, whatever its cause, becomes a
		/// wrongData error.
		/// </summary>
		public static NewManipResult changeIterToGrid(ReportSchema report, RSSel sel, NewElemStyle style)
		{
			NewManipResult result = tryChangeIterToGrid(report, sel, style);
			if (result == null)
			{
				throw ManipErrors.wrongData();
			}
			return result;
		}
		
		/// <summary>
		/// Only looks for an iterator in the selection and does not check the report.
		/// changeIterToGrid can still fail when the element at the selected position is not an
		/// iterator.
		/// </summary>
		public static bool canChangeIterToGrid(RSSel sel)
		{
			bool result = SelHelper.isAnyIterSelected(sel);
			return result;
		}
		
		/// <summary>
		/// Gives back the iterator at the selection's position, or null when that element is
		/// another known kind. An element kind outside the listed ones throws inconsistentSchema. A
		/// missing context throws wrongData, and a missing position throws internalError.
		/// </summary>
		private static RSIter tryGetIter(ReportSchema report, RSSel sel)
		{
			RSReportContPtr superCont = SelHelper.tryGetIterSuperContext(sel, false);
			if (superCont == null)
			{
				throw ManipErrors.wrongData();
			}
			
			RSContent cont = ReportManip.getContent(report, superCont);
			
			int? superPos = SelHelper.tryGetIterSuperPos(sel, false)?.intValue();
			if (superPos == null)
			{
				throw ManipErrors.internalError();
			}
			int i = (int) superPos;
			
			RSContentElem ce = cont.getElems().get(i);
			RSIter it;
			if (ce.isGrid())
			{
				it = null;
			}
			else if (ce.isIter())
			{
				it = ce.asIter();
			}
			else if (ce.isPageBr())
			{
				it = null;
			}
			else if (ce.isPar())
			{
				it = null;
			}
			else if (ce.isTable())
			{
				it = null;
			}
			else if (ce.isChart())
			{
				it = null;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return it;
		}
		
		/// <summary>
		/// Every failure path here yields null rather than throwing. Only the lookups inside
		/// tryGetIter and apply throw.
		/// </summary>
		private static NewManipResult tryChangeIterToGrid(ReportSchema report, RSSel sel, NewElemStyle style)
		{
			NewManipResult result;
			
			if (!SelHelper.isAnyIterSelected(sel))
			{
				result = null;
			}
			else
			{
				RSIter it = tryGetIter(report, sel);
				if (it == null)
				{
					result = null;
				}
				else
				{
					RSGrid gr = tryConvert(it, style);
					if (gr == null)
					{
						result = null;
					}
					else
					{
						result = apply(report, sel, gr);
					}
				}
			}
			
			return result;
		}
		
		private static NewManipResult apply(ReportSchema report, RSSel sel, RSGrid gr)
		{
			RSReportContPtr superCont = SelHelper.tryGetIterSuperContext(sel, false);
			if (superCont == null)
			{
				throw ManipErrors.wrongData();
			}
			
			RSContent cont = ReportManip.getContent(report, superCont);
			
			// The position is cast without a null check. apply runs only after tryGetIter has read
			// the same position from the same selection, and that call throws internalError when
			// it is missing.
			int? superPos = SelHelper.tryGetIterSuperPos(sel, false)?.intValue();
			ContentManip manip = new ContentManip(cont, superCont);
			
			// The iterator is deleted and the grid inserted at the same index, so superPos still
			// addresses the new grid.
			manip.deleteElements((int) superPos, (int) superPos);
			manip.insertContentElem(RSContentElem.createGrid(gr), (int) superPos);
			cont = manip.getResult();
			
			RSIterRow begPtr = SelHelper.createPtrToBeginOfGrid(gr);
			RSIterRow endPtr = SelHelper.createPtrToEndOfGrid(gr);
			
			RSGridColumns gridCols = gr.getColumns();
			
			// The grid selection runs from column 0 at the grid's begin pointer to the last column
			// at its end pointer. For example, a grid with 4 columns spans columns 0 through 3.
			sel = RSSel.createGrid(RSGridSel.create(RSContentElemPtr.create(superCont, (int) superPos), RSGridSelPtr.create(0, begPtr), RSGridSelPtr.create(gridCols.size() - 1, endPtr)));
			
			report = ReportManip.changeRSContent(report, superCont, cont);
			NewManipResult result = ResultHelper.createWithSel(report, manip.getShape(), sel);
			
			return result;
		}
		
		private static RSGrid tryConvert(RSIter it, NewElemStyle style)
		{
			// The flag is computed once and shared by every section, so a header that does not
			// match the body's column count forces all sections into the single-column form.
			bool colsOk = checkColumns(it, style);
			
			RSGridHeader normalHeader = null, normalFooter = null;
			RSGridPageHeader pageHeader = null, pageFooter = null;
			
			/* normal header */
			if (tryGetNormalHeaderCont(it) != null)
			{
				normalHeader = getNormalHeader(it, colsOk, style);
				if (normalHeader == null)
				{
					return null;
				}
			}
			
			/* normal footer */
			if (tryGetNormalFooterCont(it) != null)
			{
				normalFooter = getNormalFooter(it, colsOk, style);
				if (normalFooter == null)
				{
					return null;
				}
			}
			
			/* page header */
			if (tryGetPageHeaderCont(it) != null)
			{
				pageHeader = getPageHeader(it, colsOk, style);
				if (pageHeader == null)
				{
					return null;
				}
			}
			
			/* page footer */
			if (tryGetPageFooterCont(it) != null)
			{
				pageFooter = getPageFooter(it, colsOk, style);
				if (pageFooter == null)
				{
					return null;
				}
			}
			
			// Borders and columns come from the iterator body, not from its headers.
			RSGridBorder gridBorder = getGridBorder(it, style, colsOk);
			RSGridColumns cols = getGridColumns(it, style, colsOk);
			
			// The grid takes its alignment from the style's text alignment. It also gets zero
			// indent and the style's cell margin.
			RSGrid gr = RSGrid.create(it.getBaseRef(), ConverterUtils.getHAlign(style.getTextAlign()), LengthHelper.createZero(), style.getCellMargin(), true, gridBorder, cols, normalHeader, normalFooter, pageHeader, pageFooter, true);
			return gr;
		}
		
		private static RSGridColumns getGridColumns(RSIter it, NewElemStyle style, bool columnsOk)
		{
			RSCells details = getCells(it.getContent(), style, columnsOk);
			Length[] widths = getWidths(it.getContent(), columnsOk);
			// Cell and width counts must match, or checkData fails. This holds when getCells and
			// getWidths take the same scenario branch.
			ManipErrors.checkData(details.size() == widths.Length);
			
			RSGridColumns cols = RSGridColumns.EMPTY;
			for (int i = 0; i < details.size(); i++)
			{
				cols = cols.add(RSGridColumn.create(widths[i], details.get(i)));
			}
			return cols;
		}
		
		private static Length[] getWidths(RSContent cont, bool columnsOk)
		{
			Length[] widths;
			
			// When columns do not line up, there is one column with a null width.
			if (!columnsOk)
			{
				widths = new Length[1];
				widths[0] = null;
			}
			else if (cont.getElems().size() != 1)
			{
				widths = NormalScenario.getNormalWidths(cont);
			}
			else
			{
				RSContentElem ce = cont.getElems().get(0);
				if (ce.isTable())
				{
					RSTable table = ce.asTable();
					// A single table is split by its own columns only when it has exactly one row.
					if (table.getRows().size() == 1)
					{
						widths = TableScenario.getTableWidths(table);
					}
					else
					{
						widths = NormalScenario.getNormalWidths(cont);
					}
				}
				else if (ce.isPar())
				{
					// A single paragraph takes its widths from the paragraph scenario.
					widths = ParScenario.getParWidths(ce.asPar());
				}
				else if (ce.isGrid())
				{
					widths = NormalScenario.getNormalWidths(cont);
				}
				else if (ce.isIter())
				{
					widths = NormalScenario.getNormalWidths(cont);
				}
				else if (ce.isPageBr())
				{
					widths = NormalScenario.getNormalWidths(cont);
				}
				else if (ce.isChart())
				{
					widths = NormalScenario.getNormalWidths(cont);
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			
			return widths;
		}
		
		private static RSGridBorder getGridBorder(RSIter it, NewElemStyle style, bool colsOk)
		{
			RSBorderLines horizBorders = getHorizBorders(it.getContent(), style, colsOk);
			// The one horizontal border result fills all three horizontal slots of the grid
			// border.
			RSGridBorder border = RSGridBorder.create(horizBorders, horizBorders, horizBorders, getVertBorders(it.getContent(), style, colsOk));
			return border;
		}
		
		/// <summary>
		/// Counts columns in the body and in each present header and footer. It reports false when
		/// the body yields none or any section's count differs. For example, a body with 3 cells
		/// and a header with 2 gives false, and every builder then takes its columnsOk false
		/// branch.
		/// </summary>
		private static bool checkColumns(RSIter it, NewElemStyle style)
		{
			int colCount = getColCount(it.getContent(), style);
			
			if (colCount == 0)
			{
				return false;
			}
			// Each section is counted with the same getColCount logic as the body, so the counts
			// are comparable.
			if (tryGetNormalHeaderCont(it) != null && getColCount(tryGetNormalHeaderCont(it), style) != colCount)
			{
				return false;
			}
			if (tryGetNormalFooterCont(it) != null && getColCount(tryGetNormalFooterCont(it), style) != colCount)
			{
				return false;
			}
			if (tryGetPageHeaderCont(it) != null && getColCount(tryGetPageHeaderCont(it), style) != colCount)
			{
				return false;
			}
			if (tryGetPageFooterCont(it) != null && getColCount(tryGetPageFooterCont(it), style) != colCount)
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Unwraps the page footer into its content, or null when there is none. The normal header
		/// and footer are already plain content and need no unwrapping.
		/// </summary>
		private static RSContent tryGetPageFooterCont(RSIter it)
		{
			RSContent result;
			if (it.getHeaders().getPage().tryGetFooter() != null)
			{
				result = it.getHeaders().getPage().tryGetFooter().getHeader();
			}
			else
			{
				result = null;
			}
			return result;
		}
		
		private static RSContent tryGetPageHeaderCont(RSIter it)
		{
			RSContent result;
			if (it.getHeaders().getPage().tryGetHeader() != null)
			{
				result = it.getHeaders().getPage().tryGetHeader().getHeader();
			}
			else
			{
				result = null;
			}
			return result;
		}
		
		private static RSContent tryGetNormalFooterCont(RSIter it)
		{
			RSContent result = it.getHeaders().getNormal().tryGetFooter();
			return result;
		}
		
		private static RSContent tryGetNormalHeaderCont(RSIter it)
		{
			RSContent result = it.getHeaders().getNormal().tryGetHeader();
			return result;
		}
		
		/// <summary>
		/// Expects the page footer to exist, and tryConvert only calls it when tryGetPageFooterCont
		/// is non-null. The always flag is carried over to the grid page footer.
		/// </summary>
		private static RSGridPageHeader getPageFooter(RSIter it, bool columnsOk, NewElemStyle style)
		{
			RSPageHeader ph = it.getHeaders().getPage().tryGetFooter();
			RSContent cont = ph.getHeader();
			
			RSGridPageHeader result = RSGridPageHeader.create(ph.getAlways(), getGridHeader(cont, style, columnsOk));
			return result;
		}
		
		private static RSGridPageHeader getPageHeader(RSIter it, bool columnsOk, NewElemStyle style)
		{
			RSPageHeader ph = it.getHeaders().getPage().tryGetHeader();
			RSContent cont = ph.getHeader();
			
			RSGridPageHeader result = RSGridPageHeader.create(ph.getAlways(), getGridHeader(cont, style, columnsOk));
			return result;
		}
		
		private static RSGridHeader getNormalFooter(RSIter it, bool columnsOk, NewElemStyle style)
		{
			RSContent cont = it.getHeaders().getNormal().tryGetFooter();
			RSGridHeader result = getGridHeader(cont, style, columnsOk);
			return result;
		}
		
		private static RSGridHeader getNormalHeader(RSIter it, bool columnsOk, NewElemStyle style)
		{
			RSContent cont = it.getHeaders().getNormal().tryGetHeader();
			RSGridHeader result = getGridHeader(cont, style, columnsOk);
			return result;
		}
		
		/// <summary>
		/// Builds a grid header section from content with the same columnsOk flag. Its cell count
		/// then follows the same branch as the body's columns.
		/// </summary>
		private static RSGridHeader getGridHeader(RSContent cont, NewElemStyle style, bool columnsOk)
		{
			RSCells cells = getCells(cont, style, columnsOk);
			RSBorderLines horizBorders = getHorizBorders(cont, style, columnsOk);
			RSBorderLines vertBorders = getVertBorders(cont, style, columnsOk);
			RSGridHeader header = RSGridHeader.create(cells, horizBorders, vertBorders);
			return header;
		}
		
		private static RSBorderLines getVertBorders(RSContent cont, NewElemStyle style, bool columnsOk)
		{
			RSBorderLines bl;
			// Single-column fallback: two vertical lines, taken from the style's top and right
			// border.
			if (!columnsOk)
			{
				bl = RSBorderLines.EMPTY;
				bl = bl.add(style.getBorder().getTop());
				bl = bl.add(style.getBorder().getRight());
			}
			else if (cont.getElems().size() != 1)
			{
				bl = NormalScenario.getNormalVertBorders(cont, style);
			} // general case
			else
			{
				RSContentElem ce = cont.getElems().get(0);
				if (ce.isTable())
				{
					RSTable table = ce.asTable();
					if (table.getRows().size() == 1)
					{
						bl = TableScenario.getTableVertBorders(table);
					}
					else
					{
						bl = NormalScenario.getNormalVertBorders(cont, style);
					}
				} // ordinary table (3 rows) - general case
				else if (ce.isPar())
				{
					bl = ParScenario.getParVertBorders(ce.asPar(), style);
				}
				else if (ce.isGrid())
				{
					bl = NormalScenario.getNormalVertBorders(cont, style);
				} // general case
				else if (ce.isIter())
				{
					bl = NormalScenario.getNormalVertBorders(cont, style);
				} // general case
				else if (ce.isPageBr())
				{
					bl = NormalScenario.getNormalVertBorders(cont, style);
				} // general case
				else if (ce.isChart())
				{
					bl = NormalScenario.getNormalVertBorders(cont, style);
				} // general case
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			
			return bl;
		}
		
		private static RSBorderLines getHorizBorders(RSContent cont, NewElemStyle style, bool columnsOk)
		{
			RSBorderLines bl;
			if (!columnsOk)
			{
				// Single-column fallback: one horizontal line, taken from the style's top border.
				bl = RSBorderLines.EMPTY;
				bl = bl.add(style.getBorder().getTop());
			}
			else if (cont.getElems().size() != 1)
			{
				bl = NormalScenario.getNormalHorizBorders(cont, style);
			} // general case
			else
			{
				RSContentElem ce = cont.getElems().get(0);
				if (ce.isTable())
				{
					RSTable table = ce.asTable();
					if (table.getRows().size() == 1)
					{
						bl = TableScenario.getTableHorizBorders(table);
					}
					else
					{
						bl = NormalScenario.getNormalHorizBorders(cont, style);
					}
				} // ordinary table (3 rows) - general case
				else if (ce.isPar())
				{
					bl = ParScenario.getParHorizBorders(ce.asPar(), style);
				}
				else if (ce.isGrid())
				{
					bl = NormalScenario.getNormalHorizBorders(cont, style);
				} // general case
				else if (ce.isIter())
				{
					bl = NormalScenario.getNormalHorizBorders(cont, style);
				} // general case
				else if (ce.isPageBr())
				{
					bl = NormalScenario.getNormalHorizBorders(cont, style);
				} // general case
				else if (ce.isChart())
				{
					bl = NormalScenario.getNormalHorizBorders(cont, style);
				} // general case
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			
			return bl;
		}
		
		/// <summary>
		/// Always counts with columnsOk true, so the count reflects the scenario matching the
		/// content's shape, not the single-column fallback.
		/// </summary>
		private static int getColCount(RSContent cont, NewElemStyle style)
		{
			int count = getCells(cont, style, true).size();
			return count;
		}
		
		private static RSCells getCells(RSContent cont, NewElemStyle style, bool columnsOk)
		{
			RSCells cells;
			
			if (!columnsOk)
			{
				// In the single-column fallback, the cells come from the single scenario whatever
				// the content's shape.
				cells = SingleScenario.getSingleCells(cont, style);
			}
			else if (cont.getElems().size() != 1)
			{
				cells = NormalScenario.getNormalCells(cont, style);
			} // general case
			else
			{
				RSContentElem ce = cont.getElems().get(0);
				if (ce.isTable())
				{
					RSTable table = ce.asTable();
					if (table.getRows().size() == 1)
					{
						cells = TableScenario.getTableCells(table);
					}
					else
					{
						cells = NormalScenario.getNormalCells(cont, style);
					}
				} // ordinary table (3 rows) - general case
				else if (ce.isPar())
				{
					cells = ParScenario.getParCells(ce.asPar(), style);
				}
				else if (ce.isGrid())
				{
					cells = NormalScenario.getNormalCells(cont, style);
				} // general case
				else if (ce.isIter())
				{
					cells = NormalScenario.getNormalCells(cont, style);
				} // general case
				else if (ce.isPageBr())
				{
					cells = NormalScenario.getNormalCells(cont, style);
				} // general case
				else if (ce.isChart())
				{
					cells = NormalScenario.getNormalCells(cont, style);
				} // general case
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			
			return cells;
		}
	}
}

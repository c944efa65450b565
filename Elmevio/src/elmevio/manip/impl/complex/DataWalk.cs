/*
 * Turns a selection in a report schema into a data pointer by walking from a report container down
 * through grid and table cells to the selected expression, grid or chart. As the walk passes each
 * grid detail row, the `ptr` field gains an array step made of the row index and the grid's
 * identifier. At the end the element identifiers are appended. The `folioIdOrNull` field remembers
 * the grid whose page header or page footer was last entered, so a folio-sum expression can be
 * tied to that grid. Selections that reach no data give null, and unrecognised schema kinds throw.
 */
#pragma warning disable 1717

#pragma warning disable 109

#pragma warning disable 108

#pragma warning disable 162

namespace elmevio.manip.impl.complex
{
	public class DataWalk
	{
		/// <summary>
		/// A new walker is created for each call because `ptr` and `folioIdOrNull` build up during
		/// one walk and must start out empty.
		/// </summary>
		public static elmevio.manip.intf.types.DataPtr tryGetDataPtr(elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSSel sel)
		{
			elmevio.manip.impl.complex.DataWalk walk = new elmevio.manip.impl.complex.DataWalk();
			return walk.tryWalk(report, sel);
		}

		public static elmevio.manip.intf.types.DataPtr tryGetChartDataPtr(elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSContentElemPtr chartPtr, elmevio.reportschema.document.ChartElemPtr elem)
		{
			elmevio.manip.impl.complex.DataWalk walk = new elmevio.manip.impl.complex.DataWalk();
			return walk.tryChartWalk(report, chartPtr, elem);
		}

		/// <summary>
		/// Reassigned with the result of each `add`, so it always holds the steps walked so far, in
		/// walk order.
		/// </summary>
		private elmevio.manip.intf.types.DataPtr ptr;

		/// <summary>
		/// Set to the grid identifier when the walk enters a page header or page footer, and reset
		/// to null when it enters a detail row; normal headers and footers leave it unchanged.
		/// </summary>
		private string folioIdOrNull;

		private DataWalk()
		{
			ptr = elmevio.manip.intf.types.DataPtr.EMPTY;
			folioIdOrNull = null;
		}

		/// <summary>
		/// Appends an element step built from the identifiers and returns the whole accumulated
		/// pointer, not just the new step.
		/// </summary>
		private elmevio.manip.intf.types.DataPtr addElemPtr(elmevio.manip.intf.types.DataPtrIds ids)
		{
			ptr = ptr.add(elmevio.manip.intf.types.DataPtrKind.createElm(ids));
			return ptr;
		}

		/// <summary>
		/// Appends an array step pairing an index with an identifier and returns the whole
		/// accumulated pointer.
		/// </summary>
		private elmevio.manip.intf.types.DataPtr addArrPtr(int ix, string ident)
		{
			ptr = ptr.add(elmevio.manip.intf.types.DataPtrKind.mkArr(ix, ident));
			return ptr;
		}

		/// <summary>
		/// Only caret and grid selections produce a pointer; normal, table and iter selections give
		/// null.
		/// </summary>
		private elmevio.manip.intf.types.DataPtr tryWalk(elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSSel sel)
		{
			if (sel.isCaret())
			{
				// Walking the prefix also appends an array step for every grid detail row it
				// passes through.
				elmevio.reportschema.document.RSContent content = tryWalk(report, sel.asCaret().getPrefix());
				if (content == null)
				{
					return null;
				}

				elmevio.manip.impl.types.ElemPtrIds elemPtrIds = tryGetExprIds(content, sel.asCaret().getSufix());
				if (elemPtrIds == null)
				{
					return null;
				}

				// For a folio-sum expression inside a grid's page header or footer, the step (0,
				// grid identifier) goes before the element identifiers. Example: a folio-sum with
				// id "x" in the page footer of grid "G" gives [arr(0,"G"), elm("x")].
				if (elemPtrIds.getFolio())
				{
					if (folioIdOrNull != null)
					{
						addArrPtr(0, folioIdOrNull);
					}
				}


				return addElemPtr(elemPtrIds.getIds());
			}
			else if (sel.isNormal())
			{
				return null;
			}
			else if (sel.isGrid())
			{
				elmevio.reportschema.selAndPtrs.RSContentElemPtr gridPtr = sel.asGrid().getGridPtr();
				elmevio.reportschema.document.RSContent content = tryWalk(report, gridPtr.getContent());
				if (content == null)
				{
					return null;
				}


				// The grid's base identifier is paired with array index 0, because no row of the
				// grid's data is selected.
				int pos = gridPtr.getPos();
				string iden = tryGetGridIden(content, pos);
				if (iden == null)
				{
					return null;
				}
				else
				{
					return addArrPtr(0, iden);
				}
			}
			else if (sel.isTable())
			{
				return null;
			}
			else if (sel.isIter())
			{
				return null;
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Builds chart data pointers: the chart's base identifier always comes first at index 0,
		/// and the element identifiers follow only when the chosen chart part has an expression.
		/// </summary>
		private elmevio.manip.intf.types.DataPtr tryChartWalk(elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSContentElemPtr chartPtr, elmevio.reportschema.document.ChartElemPtr elem)
		{
			elmevio.reportschema.document.RSContent content = tryWalk(report, chartPtr.getContent());
			if (content == null)
			{
				return null;
			}


			int pos = chartPtr.getPos();
			elmevio.reportschema.document.RSChart chart = tryGetChart(content, pos);
			if (chart == null)
			{
				return null;
			}

			string iden = chart.getBaseRef().getIdent();
			elmevio.manip.impl.types.ElemPtrIds ptrIds = tryGetChartElem(chart, elem);
			if (ptrIds == null)
			{
				// Chart parts without data still give a pointer to the chart's base data.
				return addArrPtr(0, iden);
			}
			else
			{
				addArrPtr(0, iden);
				return addElemPtr(ptrIds.getIds());
			}
		}

		/// <summary>
		/// Gives null when the element at `pos` is not a grid; an unknown element kind throws.
		/// </summary>
		private static string tryGetGridIden(elmevio.reportschema.document.RSContent content, int pos)
		{
			elmevio.reportschema.document.RSContentElem elem = content.getElems().get(pos);
			if (elem.isGrid())
			{
				return elem.asGrid().getBaseRef().getIdent();
			}
			else if (elem.isPar() || elem.isTable() || elem.isIter() || elem.isPageBr() || elem.isChart())
			{
				return null;
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Gives null when the element at `pos` is not a chart; an unknown element kind throws.
		/// </summary>
		private elmevio.reportschema.document.RSChart tryGetChart(elmevio.reportschema.document.RSContent content, int pos)
		{
			elmevio.reportschema.document.RSContentElem elem = content.getElems().get(pos);
			if (elem.isChart())
			{
				return elem.asChart();
			}
			else if (elem.isPar() || elem.isTable() || elem.isIter() || elem.isPageBr() || elem.isGrid())
			{
				return null;
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}


		/// <summary>
		/// Only a series, picked by its index, and the X value labels carry expressions; every
		/// other listed chart part has no data and gives null.
		/// </summary>
		private elmevio.manip.impl.types.ElemPtrIds tryGetChartElem(elmevio.reportschema.document.RSChart chart, elmevio.reportschema.document.ChartElemPtr elem)
		{
			if (elem.isSerie())
			{
				int pos = elem.asSerie();
				return getExprIds(chart.getSeries().get(pos).getExpr());
			}
			else if (elem.isXValueLabels())
			{
				return getExprIds(chart.getXLabels().getExpr().getExpr());
			}
			else if (elem.isTitle() || elem.isYValueLabels() || elem.isBackground() || elem.isDataArea() || elem.isHGridStyle() || elem.isVGridStyle() || elem.isLegend() || elem.isAxeX() || elem.isAxeY() || elem.isValueRange() || elem.isAxeXLabel() || elem.isAxeYLabel() || elem.isHGridWall() || elem.isVGridWall() || elem.isBorder())
			{
				return null;
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Starts at the container chosen by the prefix kind and follows each edge in order,
		/// returning null at the first edge that leads into no content.
		/// </summary>
		private elmevio.reportschema.document.RSContent tryWalk(elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSReportContPtr prefix)
		{
			elmevio.reportschema.document.RSContent content = elmevio.manip.impl.helpers.ContentHelper.getContent(report, prefix.getKind());
			elmevio.reportschema.selAndPtrs.RSContentPtr ptr = prefix.getPtr();
			for (int i = 0; i < ptr.size(); i++)
			{
				elmevio.reportschema.selAndPtrs.RSContentEdge edge = ptr.get(i);
				content = tryWalkEdge(edge, content);
				if (content == null)
				{
					return null;
				}
			}

			return content;
		}

		/// <summary>
		/// Resolves only when the caret sits inside a paragraph on an expression element; text,
		/// breaks, tabs, non-breaking spaces, images and anchors give null.
		/// </summary>
		private static elmevio.manip.impl.types.ElemPtrIds tryGetExprIds(elmevio.reportschema.document.RSContent content, elmevio.reportschema.selAndPtrs.RSCaretPtr caretPtr)
		{
			elmevio.reportschema.document.RSParElem elem = tryGetElem(caretPtr, content);
			if (elem != null)
			{
				elmevio.reportschema.document.RSParElemKind kind = elem.getKind();
				if (kind.isExpr())
				{
					elmevio.reportschema.document.Expr expr = kind.asExpr().getExpr();
					return getExprIds(expr);
				}
				else if (kind.isText() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage() || kind.isAnchor())
				{
					return null;
				}
				else
				{
					throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}

			return null;
		}

		/// <summary>
		/// The top-level expression must carry an id; a bare global, local or error expression is
		/// rejected with `wrongData`.
		/// </summary>
		private static elmevio.manip.impl.types.ElemPtrIds getExprIds(elmevio.reportschema.document.Expr expr)
		{
			if (expr.isGlobal())
			{
				throw elmevio.manip.impl.err.ManipErrors.wrongData();
			}
			else if (expr.isLocal())
			{
				throw elmevio.manip.impl.err.ManipErrors.wrongData();
			}
			else if (expr.isError())
			{
				throw elmevio.manip.impl.err.ManipErrors.wrongData();
			}
			else if (expr.isExprWithId())
			{
				elmevio.reportschema.document.ExprWithId withId = expr.asExprWithId();
				return getExprIds(withId.getId(), withId.getExpr());
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Global and error kinds fall through to a result holding just the expression id with the
		/// folio flag false; local kinds are handled by `getExprIdsFromLocal`.
		/// </summary>
		private static elmevio.manip.impl.types.ElemPtrIds getExprIds(string id, elmevio.reportschema.document.ExprKind expr)
		{
			if (expr.isGlobal())
			{
			}
			else if (expr.isLocal())
			{
				return getExprIdsFromLocal(id, expr.asLocal().getKind());
			}
			else if (expr.isError())
			{
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}

			return elmevio.manip.impl.types.ElemPtrIds.create(false, elmevio.manip.intf.types.DataPtrIds.EMPTY.add(id));
		}

		/// <summary>
		/// The identifiers always start with the expression id. Folio sum sets the folio flag,
		/// wordy kinds add three more identifiers, and the other known kinds add nothing.
		/// </summary>
		private static elmevio.manip.impl.types.ElemPtrIds getExprIdsFromLocal(string id, elmevio.reportschema.document.NewLocalExprKind kind)
		{
			bool folio = false;
			elmevio.manip.intf.types.DataPtrIds ids = elmevio.manip.intf.types.DataPtrIds.EMPTY.add(id);

			if (kind.isFolioSum())
			{
				folio = true;
			}
			else if (kind.isPageNr())
			{
			}
			else if (kind.isPagesCount())
			{
			}
			else if (kind.isRowNr())
			{
			}
			else if (kind.isRowsCount())
			{
			}
			else if (kind.isWordy())
			{
				// Example: expression id "e" with wordy value "v", major text "M" and minor text
				// "m" gives ["e","v","M","m"].
				ids = ids.concat(getExprIdsFromWordy(kind.asWordy()));
			}
			else if (kind.isEvenRow())
			{
			}
			else if (kind.isOddRow())
			{
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}

			return elmevio.manip.impl.types.ElemPtrIds.create(folio, ids);
		}

		/// <summary>
		/// The order value, major text, minor text is kept in the result.
		/// </summary>
		private static elmevio.manip.intf.types.DataPtrIds getExprIdsFromWordy(elmevio.reportschema.document.Wordy wordy)
		{
			elmevio.manip.intf.types.DataPtrIds ids = elmevio.manip.intf.types.DataPtrIds.EMPTY;
			ids = ids.add(wordy.getValue().getIdent());
			ids = ids.add(wordy.getMajorText().getIdent());
			ids = ids.add(wordy.getMinorText().getIdent());
			return ids;
		}

		/// <summary>
		/// Descends only for a grid element with a grid edge or a table element with a table edge.
		/// Any other known combination gives null, and unknown kinds throw.
		/// </summary>
		private elmevio.reportschema.document.RSContent tryWalkEdge(elmevio.reportschema.selAndPtrs.RSContentEdge edge, elmevio.reportschema.document.RSContent content)
		{
			int pos = edge.getPos();
			elmevio.reportschema.selAndPtrs.RSContentElemEdge elemEdge = edge.getElemEdge();

			elmevio.reportschema.document.RSContentElem elem = content.getElems().get(pos);
			if (elem.isGrid())
			{
				elmevio.reportschema.document.RSGrid grid = elem.asGrid();
				if (elemEdge.isGrid())
				{
					elmevio.reportschema.selAndPtrs.RSGridEdge gridEdge = elemEdge.asGrid();

					return walkEdge(gridEdge, grid);
				}
				else if (elemEdge.isTable())
				{
				}
				else if (elemEdge.isIter())
				{
				}
				else
				{
					throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}
			else if (elem.isPar())
			{
			}
			else if (elem.isTable())
			{
				if (elemEdge.isTable())
				{
					elmevio.reportschema.document.RSTable table = elem.asTable();
					elmevio.reportschema.selAndPtrs.RSTableEdge tableEdge = elemEdge.asTable();
					// The edge's row picks the table row and its column picks the cell, and the
					// walk continues in that cell's content; table cells add no array step.
					return table.getRows().get(tableEdge.getRow()).getCells().get(tableEdge.getCol()).getCell().getContent();
				}
				else if (elemEdge.isGrid())
				{
				}
				else if (elemEdge.isIter())
				{

				}
				else
				{
					throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}
			else if (elem.isIter())
			{
			}
			else if (elem.isPageBr())
			{
			}
			else if (elem.isChart())
			{
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}

			return null;
		}

		/// <summary>
		/// Only a detail row adds an array step, using the detail row index with the grid
		/// identifier. Header and footer rows add nothing, and the page variants record the grid
		/// for folio sums instead.
		/// </summary>
		private elmevio.reportschema.document.RSContent walkEdge(elmevio.reportschema.selAndPtrs.RSGridEdge gridEdge, elmevio.reportschema.document.RSGrid grid)
		{
			elmevio.reportschema.selAndPtrs.RSIterEdge row = gridEdge.getRow();
			if (row.isDetail())
			{
				// Cleared so that a folio sum below a detail row is not tied to a page header or
				// footer entered further up the walk.
				folioIdOrNull = null;

				addArrPtr(row.asDetail(), grid.getBaseRef().getIdent());

				return grid.getColumns().get(gridEdge.getCol()).getDetail().getContent();
			}
			else if (row.isFooter())
			{
				elmevio.reportschema.document.RSGridHeader footer = grid.tryGetNormalFooter();
				// The normal footer is passed to `errN` before its cells are read.
				elmevio.manip.impl.err.ManipErrors.errN(footer);

				return footer.getCells().get(gridEdge.getCol()).getContent();
			}
			else if (row.isHeader())
			{
				elmevio.reportschema.document.RSGridHeader header = grid.tryGetNormalHeader();
				elmevio.manip.impl.err.ManipErrors.errN(header);

				return header.getCells().get(gridEdge.getCol()).getContent();
			}
			else if (row.isPageFooter())
			{
				folioIdOrNull = grid.getBaseRef().getIdent();
				elmevio.reportschema.document.RSGridPageHeader footer = grid.tryGetPageFooter();
				elmevio.manip.impl.err.ManipErrors.errN(footer);

				return footer.getHeader().getCells().get(gridEdge.getCol()).getContent();
			}
			else if (row.isPageHeader())
			{
				folioIdOrNull = grid.getBaseRef().getIdent();
				elmevio.reportschema.document.RSGridPageHeader header = grid.tryGetPageHeader();
				elmevio.manip.impl.err.ManipErrors.errN(header);

				return header.getHeader().getCells().get(gridEdge.getCol()).getContent();
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// An empty content, or a caret before or after an element, gives null; only a caret inside
		/// a paragraph resolves to an element.
		/// </summary>
		private static elmevio.reportschema.document.RSParElem tryGetElem(elmevio.reportschema.selAndPtrs.RSCaretPtr caret, elmevio.reportschema.document.RSContent content)
		{
			if (caret.isEmptyContent())
			{
			}
			else if (caret.isInside())
			{
				elmevio.reportschema.selAndPtrs.RSCaretInsidePtr inside = caret.asInside();
				elmevio.reportschema.selAndPtrs.RSCaretElemPtr elemPtr = inside.getElemPtr();
				if (elemPtr.isBeforeElem())
				{
				}
				else if (elemPtr.isAfterElem())
				{
				}
				else if (elemPtr.isPar())
				{
					elmevio.reportschema.selAndPtrs.RSCaretParPtr parPtr = elemPtr.asPar();
					elmevio.reportschema.document.RSContentElem elem = content.getElems().get(inside.getPos());
					return tryGetElem(parPtr, elem);
				}
				else
				{
					throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}

			return null;
		}

		/// <summary>
		/// `getExprIx` returns -1 when the caret is not on an expression, and that case gives null;
		/// elements that are not paragraphs give null too.
		/// </summary>
		private static elmevio.reportschema.document.RSParElem tryGetElem(elmevio.reportschema.selAndPtrs.RSCaretParPtr caretPtr, elmevio.reportschema.document.RSContentElem elem)
		{
			if (elem.isPar())
			{
				elmevio.reportschema.document.RSPar par = elem.asPar();
				int exprIx = elmevio.manip.impl.complex.text.ExprManip.getExprIx(par, caretPtr);
				if (exprIx == -1)
				{
					return null;
				}

				return par.getElems().get(exprIx);
			}
			else if (elem.isTable() || elem.isGrid() || elem.isIter() || elem.isPageBr() || elem.isChart())
			{
				return null;
			}
			else
			{
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
		}
	}
}

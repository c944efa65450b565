/*
 * Rewrites a report content tree so that its query parts match a given query node tree. Each
 * static updateNode entry point builds an instance bound to one RSQueryNode and walks an element
 * with the private process overloads, which descend through paragraphs, tables, grids, iterators
 * and charts down to expressions. At each grid, iterator or chart, the base reference's ident
 * selects a QueryIter of the bound node. That iter's ordered for-expression replaces the
 * reference's query, and the nested content is walked by a new instance bound to that iter's node,
 * so each level resolves names in its own scope. Global variable references take the value
 * expression of the matching query variable. A failed lookup raises wrongData, and an unhandled
 * variant raises inconsistentSchema.
 */
using System;



namespace elmevio.manip.impl.data
{
	public class QueryUpdater
	{
		/// <summary>
		/// The query scope this instance resolves names against; it is set once in the constructor,
		/// so entering a nested scope always means creating a new instance.
		/// </summary>
		private readonly elmevio.odl.intf.types.query.RSQueryNode node;

		/// <summary>
		/// Entry point for a whole content tree; callers must use the returned content, since every
		/// change is carried by the values that the process overloads return.
		/// </summary>
		public static elmevio.reportschema.document.RSContent updateNode(elmevio.reportschema.document.RSContent content, elmevio.odl.intf.types.query.RSQueryNode node)
		{
			QueryUpdater visitor = new QueryUpdater(node);
			elmevio.reportschema.document.RSContent updatedContent = visitor.process(content);
			return updatedContent;
		}

		/// <summary>
		/// Used by process(RSGrid) to walk the grid's columns in the scope of the grid's own
		/// iterator node rather than the current one.
		/// </summary>
		private elmevio.reportschema.document.RSGridColumns updateNode(elmevio.reportschema.document.RSGridColumns columns, elmevio.odl.intf.types.query.RSQueryNode node)
		{
			QueryUpdater visitor = new QueryUpdater(node);
			elmevio.reportschema.document.RSGridColumns upColumns = visitor.process(columns);
			return upColumns;
		}

		public static elmevio.reportschema.document.RSGrid updateNode(elmevio.reportschema.document.RSGrid grid, elmevio.odl.intf.types.query.RSQueryNode node)
		{
			QueryUpdater visitor = new QueryUpdater(node);
			elmevio.reportschema.document.RSGrid updatedGrid = visitor.process(grid);
			return updatedGrid;
		}

		public static elmevio.reportschema.document.RSIter updateNode(elmevio.reportschema.document.RSIter iter, elmevio.odl.intf.types.query.RSQueryNode node)
		{
			QueryUpdater visitor = new QueryUpdater(node);
			elmevio.reportschema.document.RSIter updatedIter = visitor.process(iter);
			return updatedIter;
		}
		/// <summary>
		/// Chart series and x-labels go through this overload and the next, so their expressions
		/// resolve against the chart's iterator node.
		/// </summary>
		private static elmevio.reportschema.document.RSChartSerieArray updateNode(elmevio.reportschema.document.RSChartSerieArray series, elmevio.odl.intf.types.query.RSQueryNode node)
		{
			QueryUpdater visitor = new QueryUpdater(node);
			elmevio.reportschema.document.RSChartSerieArray updatedSeries = visitor.process(series);
			return updatedSeries;
		}
		private static elmevio.reportschema.document.RSChartLabels updateNode(elmevio.reportschema.document.RSChartLabels labels, elmevio.odl.intf.types.query.RSQueryNode node)
		{
			QueryUpdater visitor = new QueryUpdater(node);
			elmevio.reportschema.document.RSChartLabels updatedLabels = visitor.process(labels);
			return updatedLabels;
		}

		private QueryUpdater(elmevio.odl.intf.types.query.RSQueryNode node)
		{
			this.node = node;
		}

		/// <summary>
		/// Elements are rewritten by index, then the content modifiers; the results of put and set
		/// are reassigned because only those returned values are passed on.
		/// </summary>
		private elmevio.reportschema.document.RSContent process(elmevio.reportschema.document.RSContent content)
		{
			elmevio.reportschema.document.RSContentElems elems = content.getElems();
			for (int i = 0; i < elems.size(); i++)
			{
				elems = elems.put(i, process(elems.get(i)));
			}
			content = content.setElems(elems);
			content = content.setContentModifiers(process(content.getContentModifiers()));
			return content;

		}

		private elmevio.reportschema.document.RSContentModifierArray process(elmevio.reportschema.document.RSContentModifierArray mods)
		{
			for (int i = 0; i < mods.size(); i++)
			{
				mods = mods.put(i, process(mods.get(i)));
			}
			return mods;
		}

		/// <summary>
		/// Only the modifier's expression depends on the query; the rest of the modifier is kept.
		/// </summary>
		private elmevio.reportschema.document.RSContentModifier process(elmevio.reportschema.document.RSContentModifier mod)
		{
			elmevio.reportschema.document.RSContentModifier newMod = mod.setExpr(process(mod.getExpr()));
			return newMod;
		}


		/// <summary>
		/// Dispatches on the element kind. Page breaks carry no query data and are returned as they
		/// are; a kind outside the six handled ones raises inconsistentSchema.
		/// </summary>
		private elmevio.reportschema.document.RSContentElem process(elmevio.reportschema.document.RSContentElem elem)
		{
			elmevio.reportschema.document.RSContentElem newElem;
			if (elem.isPar())
				newElem = elmevio.reportschema.document.RSContentElem.createPar(process(elem.asPar()));
			else
				if (elem.isTable())
					newElem = elmevio.reportschema.document.RSContentElem.createTable(process(elem.asTable()));
				else
					if (elem.isGrid())
						newElem = elmevio.reportschema.document.RSContentElem.createGrid(process(elem.asGrid()));
					else
						if (elem.isIter())
							newElem = elmevio.reportschema.document.RSContentElem.createIter(process(elem.asIter()));
						else
							if (elem.isPageBr())
								newElem = elem;
							else
								if(elem.isChart())
									newElem = elmevio.reportschema.document.RSContentElem.createChart(process(elem.asChart()));
								else
									throw errM();

			return newElem;
		}
		/// <summary>
		/// The chart's iterator is found by its base reference ident among the current node's
		/// iters; without a match the chart cannot be bound, and wrongData is raised.
		/// </summary>
		private elmevio.reportschema.document.RSChart process(elmevio.reportschema.document.RSChart chart)
		{
			elmevio.reportschema.document.IterRef iterRef = chart.getBaseRef();
			elmevio.odl.intf.types.query.QueryIter queryIter = tryGetQueryIter(node, iterRef.getIdent());
			if (queryIter == null)
			{
				throw err();
			}

			// The base ref takes the iter's ordered for-expression, while series and labels are
			// rewritten against queryIter.getNode(), one scope deeper.
			elmevio.reportschema.document.IterRef updatedRef = update(queryIter.getExpr(), iterRef);
			chart = chart.setSeries(updateNode(chart.getSeries(), queryIter.getNode()));
			chart = chart.setXLabels(updateNode(chart.getXLabels(), queryIter.getNode()));
			elmevio.reportschema.document.RSChart updatedChart = chart.setBaseRef(updatedRef);
			return updatedChart;
		}
		/// <summary>
		/// Rebuilds the array from EMPTY instead of putting by index. Each serie is recreated in
		/// the same order from its processed expression and its original line style, fill color and
		/// label.
		/// </summary>
		private elmevio.reportschema.document.RSChartSerieArray process(elmevio.reportschema.document.RSChartSerieArray series)
		{
			elmevio.reportschema.document.RSChartSerieArray res = elmevio.reportschema.document.RSChartSerieArray.EMPTY;
			for (int i = 0, sz = series.size(); i < sz; i++)
			{
				elmevio.reportschema.document.RSChartSerie serie = series.get(i);
				elmevio.reportschema.document.Expr expr = process(serie.getExpr());
				res = res.add(elmevio.reportschema.document.RSChartSerie.create(expr, serie.getLineStyle(), serie.getFillColor(), serie.getLabel()));
			}
			return res;
		}
		private elmevio.reportschema.document.RSChartLabels process(elmevio.reportschema.document.RSChartLabels labels)
		{
			elmevio.reportschema.document.FormatExpr expr = process(labels.getExpr());
			// The new labels value is created from the processed format expression alone.
			elmevio.reportschema.document.RSChartLabels res = elmevio.reportschema.document.RSChartLabels.create(expr);
			return res;
		}
		private elmevio.reportschema.document.RSPar process(elmevio.reportschema.document.RSPar par)
		{
			elmevio.reportschema.document.RSParElems elems = par.getElems();
			for (int i = 0; i < elems.size(); i++)
			{
				elems = elems.put(i, process(elems.get(i)));
			}
			elmevio.reportschema.document.RSPar updatedPar = par.setElems(elems);
			return updatedPar;

		}

		/// <summary>
		/// Only expression elements change. Breaks, tabs, images, non-breaking spaces, text and
		/// anchors are kept, and any other kind raises inconsistentSchema.
		/// </summary>
		private elmevio.reportschema.document.RSParElem process(elmevio.reportschema.document.RSParElem elem)
		{
			elmevio.reportschema.document.RSParElemKind kind = elem.getKind();
			elmevio.reportschema.document.RSParElem updatedElem;
			if (kind.isExpr())
			{
				updatedElem = elem.setKind(elmevio.reportschema.document.RSParElemKind.createExpr(process(kind.asExpr())));
			}
			else
			if (kind.isBr() || kind.isHTab() || kind.isImage() || kind.isNbsp() || kind.isText() || kind.isAnchor() )
			{
				updatedElem = elem;
			}
			else
			{
				throw errM();
			}
			return updatedElem;
		}

		private elmevio.reportschema.document.FormatExpr process(elmevio.reportschema.document.FormatExpr expr)
		{
			elmevio.reportschema.document.FormatExpr newExpr = expr.setExpr(process(expr.getExpr()));
			return newExpr;
		}

		private elmevio.reportschema.document.RSTable process(elmevio.reportschema.document.RSTable table)
		{
			elmevio.reportschema.document.RSTableRows rows = table.getRows();
			for (int i = 0; i < rows.size(); i++)
			{
				rows = rows.put(i, process(rows.get(i)));
			}
			elmevio.reportschema.document.RSTable upTable = table.setRows(rows);
			return upTable;
		}

		private elmevio.reportschema.document.RSTableRow process(elmevio.reportschema.document.RSTableRow row)
		{
			elmevio.reportschema.document.RSTableCells cells = row.getCells();
			for (int i = 0; i < cells.size(); i++)
			{
				cells = cells.put(i, process(cells.get(i)));
			}
			elmevio.reportschema.document.RSTableRow upRow = row.setCells(cells);
			return upRow;
		}

		/// <summary>
		/// A table cell holds nested content, so the whole tree below a table is walked in the same
		/// scope; tables do no iterator lookup of their own.
		/// </summary>
		private elmevio.reportschema.document.RSTableCell process(elmevio.reportschema.document.RSTableCell cell)
		{
			elmevio.reportschema.document.RSCell rsCell = cell.getCell();
			elmevio.reportschema.document.RSTableCell upCell = cell.setCell(rsCell.setContent(process(rsCell.getContent())));
			return upCell;
		}


		/// <summary>
		/// Headers and footers are processed first with the current node, since they sit outside
		/// the grid's iteration. Only the columns are walked by a new instance bound to the matched
		/// iter's node.
		/// </summary>
		private elmevio.reportschema.document.RSGrid process(elmevio.reportschema.document.RSGrid grid)
		{
			grid = processHeaders(grid);

			elmevio.reportschema.document.IterRef iterRef = grid.getBaseRef();
			elmevio.odl.intf.types.query.QueryIter queryIter = tryGetQueryIter(node, iterRef.getIdent());
			if (queryIter == null)
			{
				throw err();
			}

			grid = grid.setBaseRef(update(queryIter.getExpr(), iterRef));
			grid = grid.setColumns(updateNode(grid.getColumns(), queryIter.getNode()));

			return grid;
		}

		/// <summary>
		/// Only each column's detail cell is rewritten; the other parts of the column are kept.
		/// </summary>
		private elmevio.reportschema.document.RSGridColumns process(elmevio.reportschema.document.RSGridColumns columns)
		{
			for (int i = 0; i < columns.size(); i++)
			{
				elmevio.reportschema.document.RSGridColumn column = columns.get(i);
				elmevio.reportschema.document.RSCell cell = column.getDetail();
				cell = cell.setContent(process(cell.getContent()));
				columns = columns.put(i, column.setDetail(cell));
			}

			return columns;
		}

		/// <summary>
		/// Each of the four optional parts is processed only when tryGet returns it; absent parts
		/// are left as they are.
		/// </summary>
		private elmevio.reportschema.document.RSGrid processHeaders(elmevio.reportschema.document.RSGrid grid)
		{
			if (grid.tryGetNormalHeader() != null)
				grid = grid.setNormalHeader(process(grid.tryGetNormalHeader()));

			if (grid.tryGetNormalFooter() != null)
				grid = grid.setNormalFooter(process(grid.tryGetNormalFooter()));

			if (grid.tryGetPageHeader() != null)
				grid = grid.setPageHeader(process(grid.tryGetPageHeader()));

			if (grid.tryGetPageFooter() != null)
				grid = grid.setPageFooter(process(grid.tryGetPageFooter()));

			return grid;
		}



		private elmevio.reportschema.document.RSGridHeader process(elmevio.reportschema.document.RSGridHeader header)
		{
			elmevio.reportschema.document.RSCells cells = header.getCells();
			for (int i = 0; i < cells.size(); i++)
			{
				elmevio.reportschema.document.RSCell cell = cells.get(i);
				cell = cell.setContent(process(cell.getContent()));
				cells = cells.put(i, cell);
			}

			return header.setCells(cells);
		}

		private elmevio.reportschema.document.RSGridPageHeader process(elmevio.reportschema.document.RSGridPageHeader header)
		{
			return header.setHeader(process(header.getHeader()));
		}

		/// <summary>
		/// Follows the same pattern as the grid. Iterator headers use the current scope, then the
		/// base ref is resolved, and the content is walked by a new instance bound to the matched
		/// iter's node.
		/// </summary>
		private elmevio.reportschema.document.RSIter process(elmevio.reportschema.document.RSIter iter)
		{
			iter = iter.setHeaders(process(iter.getHeaders()));

			elmevio.reportschema.document.IterRef iterRef = iter.getBaseRef();
			elmevio.odl.intf.types.query.QueryIter queryIter = tryGetQueryIter(node, iterRef.getIdent());
			if (queryIter == null)
			{
				throw err();
			}

			iter = iter.setBaseRef(update(queryIter.getExpr(), iterRef));
			iter = iter.setContent(updateNode(iter.getContent(), queryIter.getNode()));

			return iter;
		}

		/// <summary>
		/// Keeps the rest of the reference and its query, and replaces only the query's expression
		/// with the one from the matched QueryIter.
		/// </summary>
		private elmevio.reportschema.document.IterRef update(elmevio.odl.intf.types.query.OrderedForExpr expr, elmevio.reportschema.document.IterRef @ref)
		{
			elmevio.odl.intf.types.query.RSQueryBaseRef query = @ref.getQuery();
			query = query.setExpr(expr);
			elmevio.reportschema.document.IterRef updatedRef = @ref.setQuery(query);
			return updatedRef;
		}

		/// <summary>
		/// Searches the node's direct iterators by key. The first match wins, and null means none
		/// was found, which every caller turns into wrongData.
		/// </summary>
		private static elmevio.odl.intf.types.query.QueryIter tryGetQueryIter(elmevio.odl.intf.types.query.RSQueryNode node, string ident)
		{
			elmevio.odl.intf.types.query.QueryIters iters = node.getIters();
			for (int i = 0; i < iters.size(); i++)
				if (eq(iters.get(i).getKey(), ident))
				{
					return iters.get(i);
				}

			return null;
		}

		private elmevio.reportschema.document.RSIterHeaders process(elmevio.reportschema.document.RSIterHeaders headers)
		{
			headers = headers.setNormal(process(headers.getNormal()));
			headers = headers.setPage(process(headers.getPage()));

			return headers;
		}

		/// <summary>
		/// Footer and header are each optional. The footer is processed first, so an error there
		/// stops the walk before the header is reached.
		/// </summary>
		private elmevio.reportschema.document.RSHeaderFooter process(elmevio.reportschema.document.RSHeaderFooter footer)
		{
			if (footer.tryGetFooter() != null)
			{
				footer = footer.setFooter(process(footer.tryGetFooter()));
			}

			if (footer.tryGetHeader() != null)
			{
				footer = footer.setHeader(process(footer.tryGetHeader()));
			}
			return footer;
		}

		private elmevio.reportschema.document.RSPageHeaderFooter process(elmevio.reportschema.document.RSPageHeaderFooter footer)
		{
			if (footer.tryGetFooter() != null)
			{
				footer = footer.setFooter(process(footer.tryGetFooter()));
			}

			if (footer.tryGetHeader() != null)
			{
				footer = footer.setHeader(process(footer.tryGetHeader()));
			}
			return footer;
		}


		private elmevio.reportschema.document.RSPageHeader process(elmevio.reportschema.document.RSPageHeader header)
		{
			return header.setHeader(process(header.getHeader()));
		}
		/// <summary>
		/// A global ref is updated by its own ident, and local and error expressions need no query
		/// data. ExprWithId passes its id, so the variable is looked up by that id.
		/// </summary>
		private elmevio.reportschema.document.Expr process(elmevio.reportschema.document.Expr expr)
		{
			elmevio.reportschema.document.Expr newExpr;

			if (expr.isGlobal())
				newExpr = elmevio.reportschema.document.Expr.createGlobal(updateVarRef(expr.asGlobal()));
			else
				if (expr.isLocal())
					newExpr = expr;
				else
					if(expr.isError())
						newExpr = expr;
					else
						if (expr.isExprWithId())
							newExpr = elmevio.reportschema.document.Expr.createExprWithId(expr.asExprWithId().setExpr(process(expr.asExprWithId().getExpr(),expr.asExprWithId().getId())));
						else
							throw errM();
			

			return newExpr;
		}

		/// <summary>
		/// Applies the same rules as for Expr to the kind inside an ExprWithId, using the id
		/// supplied by the caller.
		/// </summary>
		private elmevio.reportschema.document.ExprKind process(elmevio.reportschema.document.ExprKind expr, String id)
		{
			elmevio.reportschema.document.ExprKind new_ExprKind;
			if (expr.isGlobal())
			{
				
				elmevio.odl.intf.types.query.RSQueryVarRef	refKey		= expr.asGlobal();
				refKey = updateVarRef(refKey, id);
				new_ExprKind =  elmevio.reportschema.document.ExprKind.createGlobal(refKey);
			}
			else
			{
				if (expr.isLocal())
				{
					new_ExprKind = expr;
				}
				else 
				{
					if (expr.isError())
					new_ExprKind = expr;
					else
					throw errM();
				}
			}
			return new_ExprKind;
		}

		/// <summary>
		/// Resolves id to a query variable and puts that variable's value expression inside the
		/// ref's text wrapper. For example, if id names a variable whose expression is a value
		/// expression V, the result's inner expression becomes V. A missing variable or an
		/// ident-expression variable raises wrongData; any other kind raises inconsistentSchema.
		/// </summary>
		private elmevio.odl.intf.types.query.RSQueryVarRef updateVarRef(elmevio.odl.intf.types.query.RSQueryVarRef @ref, String id)
		{
			elmevio.odl.intf.types.query.QueryVar queryVar = tryGetQueryVar(node, id);
			if (queryVar == null)
			{
				throw err();
			}
	
			elmevio.odl.intf.types.query.ValueExprWithText queryReference	= @ref.getExpr();
			elmevio.odl.intf.types.query.QueryVarExpr	queryVariableExpression = queryVar.getExpr();
			elmevio.odl.intf.types.query.RSQueryVarRef updatedRef;
			if	(queryVariableExpression.isValueExpr())
			{
				updatedRef = @ref.setExpr(queryReference.setExpr(queryVariableExpression.asValueExpr()));
			}
			else
			{
				if (queryVariableExpression.isIdentExpr())
				{
					throw err();
				}
				else
				{
					throw errM();
				}
			}
			
			return updatedRef;

		}

		/// <summary>
		/// Handles a full VarRef: the ref's own ident names the variable, and only its query part
		/// is replaced.
		/// </summary>
		private elmevio.reportschema.document.VarRef updateVarRef(elmevio.reportschema.document.VarRef @ref)
		{
			elmevio.odl.intf.types.query.RSQueryVarRef qref = updateVarRef(@ref.getQuery(), @ref.getIdent());
			elmevio.reportschema.document.VarRef newRef = @ref.setQuery(qref);
			return newRef;
		}

		/// <summary>
		/// Searches the node's own variables first, then the variables of each direct iterator's
		/// node, one level down only. The first key match wins, so a variable in the node shadows
		/// one with the same key in an iterator. For example, with node vars [a] and an iter whose
		/// node has [a, b], "a" returns the outer variable and "b" the inner one.
		/// </summary>
		private static elmevio.odl.intf.types.query.QueryVar tryGetQueryVar(elmevio.odl.intf.types.query.RSQueryNode node,
																		   string ident)
		{
			elmevio.odl.intf.types.query.QueryVars vars = node.getVars();
			for (int i = 0; i < vars.size(); i++)
			{
				elmevio.odl.intf.types.query.QueryVar var = vars.get(i);
				if (eq(var.getKey(), ident))
				{
					return var;
				}
			}

			for (int i = 0; i < node.getIters().size(); i++)
			{
				vars = node.getIters().get(i).getNode().getVars();
				for (int j = 0; j < vars.size(); j++)
				{
					elmevio.odl.intf.types.query.QueryVar var = vars.get(j);
					if (eq(var.getKey(), ident))
					{
						return var;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// string.Equals(string) compares ordinally and is case-sensitive; a null s1 throws
		/// NullReferenceException.
		/// </summary>
		private static bool eq(string s1, string s2)
		{
			return s1.Equals(s2);
		}

		/// <summary>
		/// Returns the error rather than throwing it, so callers write throw err(); it is used when
		/// a document ref finds no match in the query node.
		/// </summary>
		private static java.lang.Error err()
		{
			java.lang.Error e = elmevio.manip.impl.err.ManipErrors.wrongData();
			return e;
		}

		/// <summary>
		/// Used when a variant tag is none of the kinds the caller handles.
		/// </summary>
		private static java.lang.Error errM()
		{
			java.lang.Error e = elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			return e;
		}

		public new virtual Object MemberwiseClone()
		{
			Object clone = ((QueryUpdater)base.MemberwiseClone());
			return clone;
		}

		
		public override String ToString()
		{
			String toString = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return toString;
		}
	}
}

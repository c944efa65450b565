/*
 * Builds a query tree from a report schema by walking its content and collecting the global
 * expressions and iterations it references. Each extractor instance gathers variables and
 * iterations in its own fields, and getQT turns them into an RSQueryNode. Each nested grid,
 * iterator or chart is walked by a fresh instance. That instance's node becomes the children of a
 * QueryIter keyed by the element's base reference. A name already recorded at a level is not added
 * again there. Folio sums are kept apart and reach a result only through a grid's page footer.
 */
namespace elmevio.manip.impl.data
{
	using elmevio.manip.impl.err;
	using elmevio.odl.intf.types.query;
	using elmevio.odl.intf.types.misc;
	using elmevio.reportschema.document;

	public class QueryExtractor
	{
		/// <summary>
		/// Global variables found at this level, in the order they are first met.
		/// </summary>
		private QueryVars vars;
		private QueryIters iters;
		/// <summary>
		/// Shared by vars and iters, so a variable and an iteration with the same name cannot both
		/// be added at one level.
		/// </summary>
		private UniqueIdentDict idents;
		/// <summary>
		/// Filled only by folio sums; getQT does not read it, so these values leave the extractor
		/// only through doGetFolioVars.
		/// </summary>
		private QueryVars folioVars;

		public static RSQuery extractQuery(ReportSchema rs)
		{
			// Entity parameters are reduced to their references, value parameters pass through
			// unchanged, and the tree comes from the schema's top-level content.
			return RSQuery.create(QueryExtractor.extractRSQueryParams(rs.getEntityParams()), rs.getValueParams(), QueryExtractor.getQueryTree(rs));
		}

		public static RSQueryNode extractNode(RSContent content)
		{
			return QueryExtractor.getQueryTree(content);
		}

		private static RSQueryParams extractRSQueryParams(RSEntityParams @params)
		{
			// Folds each entry into the parameter set, starting from EMPTY, so a schema with no
			// entity parameters yields RSQueryParams.EMPTY.
			RSEntityParams.Entry[] entries = @params.getAll();
			RSQueryParams result = RSQueryParams.EMPTY;
			for (int i = 0; i < entries.Length; i++)
			{
				result = result.put(entries[i].key, entries[i].value.getRef());
			}
			return result;
		}

		private static RSQueryNode getQueryTree(ReportSchema rs)
		{
			// A new instance per tree keeps the collected names and lists of one level from
			// leaking into another.
			QueryExtractor qe = new QueryExtractor();
			return qe.doGetQueryTree(rs);
		}

		private static RSQueryNode getQueryTree(RSContent rs)
		{
			QueryExtractor qe = new QueryExtractor();
			return qe.doGetQueryTree(rs);
		}

		public static RSQueryNode extractNode(RSGrid grid)
		{
			QueryExtractor qe = new QueryExtractor();
			return qe.doGetQueryTree(grid, RSContentModifierArray.EMPTY);
		}

		public static RSQueryNode extractNode(RSIter iter)
		{
			QueryExtractor qe = new QueryExtractor();
			return qe.doGetQueryTree(iter);
		}

		private RSQueryNode doGetQueryTree(RSIter iter)
		{
			this.addQT(iter);
			return this.getQT();
		}

		private RSQueryNode doGetQueryTree(RSGrid grid, RSContentModifierArray gridModifiers)
		{
			this.addQT(grid, gridModifiers);
			return this.getQT();
		}

		/// <summary>
		/// Builds the child node for a grid's rows: column details first, then the cell modifiers,
		/// then folio sums from the footer passed in as gpfOrNull.
		/// </summary>
		private static RSQueryNode getQueryTree(RSGridColumns rs, RSContentModifierArray modifiers, RSGridPageHeader gpfOrNull)
		{
			QueryExtractor qe = new QueryExtractor();
			RSQueryNode result = qe.doGetQueryTree(rs, modifiers);
			if (gpfOrNull != null)
			{
				// A second extractor walks the footer so its ordinary variables stay out of this
				// node; only its folio sums are appended after the columns' variables.
				QueryExtractor qe2 = new QueryExtractor();
				QueryVars folioVars = qe2.doGetFolioVars(gpfOrNull);
				result = result.setVars(result.getVars().concat(folioVars));
			}
			return result;
		}

		private QueryExtractor()
		{
			this.vars = QueryVars.EMPTY;
			this.iters = QueryIters.EMPTY;
			this.idents = UniqueIdentDict.EMPTY;
			this.folioVars = QueryVars.EMPTY;
		}

		private RSQueryNode doGetQueryTree(ReportSchema rs)
		{
			this.addQT(rs.getContent());
			return this.getQT();
		}

		private RSQueryNode getQT()
		{
			return RSQueryNode.create(this.vars, this.iters);
		}

		private RSQueryNode doGetQueryTree(RSContent rs)
		{
			this.addQT(rs);
			return this.getQT();
		}

		private RSQueryNode doGetQueryTree(RSGridColumns rs, RSContentModifierArray modifiers)
		{
			this.addQT(rs);
			this.addQT(modifiers);
			return this.getQT();
		}

		private QueryVars doGetFolioVars(RSGridPageHeader gpf)
		{
			this.addQT(gpf.getHeader());
			return this.folioVars;
		}

		private void putVarRef(VarRef @ref)
		{
			this.putVarRef(@ref.getQuery(), @ref.getIdent());
		}

		/// <summary>
		/// The first reference to a name wins; a later reference with the same ident is ignored
		/// even if its expression differs.
		/// </summary>
		private void putVarRef(RSQueryVarRef @ref, string ident)
		{
			if (this.idents.tryGet(ident) != null)
			{
			}
			else
			{
				this.idents = this.idents.put(ident, ident);
				this.vars = this.vars.add(QueryVar.create(ident, QueryVarExpr.createValueExpr(@ref.getExpr().getExpr())));
			}
		}

		private void putIter(IterRef @ref, RSQueryNode children)
		{
			string ident = @ref.getIdent();
			if (this.idents.tryGet(ident) != null)
			{
			}
			else
			{
				this.idents = this.idents.put(ident, ident);
				// The children node was built beforehand by a separate extractor, so nested names
				// do not count against this level's idents.
				this.iters = this.iters.add(QueryIter.create(ident, @ref.getQuery().getExpr(), children));
			}
		}

		/// <summary>
		/// Modifiers aimed at grid cells are routed to the element at their position; all others
		/// are applied at this level after the elements.
		/// </summary>
		private void addQT(RSContent content)
		{
			RSContentElems elems = content.getElems();
			for (int i = 0; i < elems.size(); i++)
			{
				// For modifiers [A gridCells pos 0, B normal, C gridCells pos 1], element 0
				// receives [A], element 1 receives [C], and only [B] is added here.
				RSContentModifierArray gridCellModifiers = this.getGridCellModifiers(content.getContentModifiers(), i);
				this.addQT(elems.get(i), gridCellModifiers);
			}
			RSContentModifierArray mods = content.getContentModifiers();
			RSContentModifierArray filteredMods = RSContentModifierArray.EMPTY;
			for (int i = 0; i < mods.size(); i++)
			{
				if (!mods.get(i).getSelection().isGridCells())
				{
					filteredMods = filteredMods.add(mods.get(i));
				}
			}
			this.addQT(filteredMods);
			this.addQT(content.getLinks());
		}

		/// <summary>
		/// Picks the grid-cell modifiers whose position equals pos; grid, iterator, normal and
		/// table selections are skipped, and any other selection kind throws an inconsistent-schema
		/// error.
		/// </summary>
		private RSContentModifierArray getGridCellModifiers(RSContentModifierArray contentModifiers, int pos)
		{
			RSContentModifierArray result = RSContentModifierArray.EMPTY;
			for (int i = 0; i < contentModifiers.size(); i++)
			{
				RSContentModifier modifier = contentModifiers.get(i);
				RSCondSel cs = modifier.getSelection();
				if (cs.isGridCells())
				{
					if (cs.asGridCells().getPos() == pos)
					{
						result = result.add(modifier);
					}
				}
				else if (cs.isGrid() || cs.isIter() || cs.isNormal() || cs.isTable())
				{
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			return result;
		}

		private void addQT(RSContentLinks links)
		{
			for (int i = 0; i < links.size(); i++)
			{
				// Repository links contribute their parameters, external links their identified
				// expression; any other destination throws.
				RSContentLinkDest linkDest = links.get(i).getLinkDest();
				if (linkDest.isRepository())
				{
					this.addQT(linkDest.asRepository().getParams());
				}
				else if (linkDest.isExternal())
				{
					ExprWithId ewiExt = linkDest.asExternal();
					this.addQT(ewiExt.getExpr(), ewiExt.getId());
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
		}

		private void addQT(RSLinkParams @params)
		{
			for (int i = 0; i < @params.size(); i++)
			{
				RSLinkParam param = @params.get(i);
				RSLinkParamExpr lpe = param.getExpr();
				if (lpe.isIdentExpr())
				{
					// An identifier parameter becomes a variable named by the parameter id.
					this.putVarRef(param.getId(), lpe.asIdentExpr());
				}
				else if (lpe.isValueExpr())
				{
					// A value parameter is routed through the ExprKind overload, so only a global
					// expression adds a variable, named after the parameter.
					this.addQT(lpe.asValueExpr(), param.getId());
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
		}

		private void putVarRef(string ident, IdentExpr identExpr)
		{
			if (this.idents.tryGet(ident) != null)
			{
				ManipErrors.internalError();
			}
			else
			{
				this.idents = this.idents.put(ident, ident);
				this.vars = this.vars.add(QueryVar.create(ident, QueryVarExpr.createIdentExpr(identExpr)));
			}
		}

		private void addQT(RSContentModifierArray selections)
		{
			for (int i = 0; i < selections.size(); i++)
			{
				this.addQT(selections.get(i));
			}
		}

		private void addQT(RSContentModifier modifier)
		{
			this.addQT(modifier.getExpr());
		}

		/// <summary>
		/// gridModifiers are used only when the element is a grid; page breaks contribute nothing,
		/// and unknown element kinds throw.
		/// </summary>
		private void addQT(RSContentElem elem, RSContentModifierArray gridModifiers)
		{
			if (elem.isGrid())
			{
				this.addQT(elem.asGrid(), gridModifiers);
			}
			else if (elem.isIter())
			{
				this.addQT(elem.asIter());
			}
			else if (elem.isPageBr())
			{
			}
			else if (elem.isPar())
			{
				this.addQT(elem.asPar());
			}
			else if (elem.isTable())
			{
				this.addQT(elem.asTable());
			}
			else if (elem.isChart())
			{
				this.addQT(elem.asChart());
			}
			else
			{
				throw this.errM();
			}
		}

		private void addQT(RSChart chart)
		{
			IterRef baseRef = chart.getBaseRef();
			// The chart's x-labels and series expressions go into a child node under the chart's
			// base reference, not into this level.
			RSQueryNode children = QueryExtractor.getQueryTree(chart);
			this.putIter(baseRef, children);
		}

		private RSQueryNode doGetQueryTree(RSChart chart)
		{
			this.addQT(chart.getXLabels().getExpr());
			for (int i = 0; i < chart.getSeries().size(); i++)
			{
				this.addQT(chart.getSeries().get(i).getExpr());
			}
			return this.getQT();
		}

		private static RSQueryNode getQueryTree(RSChart chart)
		{
			QueryExtractor qe = new QueryExtractor();
			return qe.doGetQueryTree(chart);
		}

		private java.lang.Error errM()
		{
			return ManipErrors.inconsistentSchema();
		}

		private void addQT(RSGrid grid, RSContentModifierArray gridModifiers)
		{
			// Grid headers and footers lie outside the row iteration, so their expressions are
			// collected at the current level.
			if (grid.tryGetNormalHeader() != null)
			{
				this.addQT(grid.tryGetNormalHeader());
			}
			if (grid.tryGetNormalFooter() != null)
			{
				this.addQT(grid.tryGetNormalFooter());
			}
			if (grid.tryGetPageHeader() != null)
			{
				this.addQT(grid.tryGetPageHeader().getHeader());
			}
			if (grid.tryGetPageFooter() != null)
			{
				this.addQT(grid.tryGetPageFooter().getHeader());
			}
			IterRef baseRef = grid.getBaseRef();
			// Columns and the cell modifiers go into the child node; the page footer is passed
			// again so its folio sums reach that node.
			RSQueryNode children = QueryExtractor.getQueryTree(grid.getColumns(), gridModifiers, grid.tryGetPageFooter());
			this.putIter(baseRef, children);
		}

		private void addQT(RSGridHeader header)
		{
			RSCells cells = header.getCells();
			for (int i = 0; i < cells.size(); i++)
			{
				this.addQT(cells.get(i).getContent());
			}
		}

		private void addQT(RSGridColumns rs)
		{
			for (int i = 0; i < rs.size(); i++)
			{
				this.addQT(rs.get(i).getDetail().getContent());
			}
		}

		private void addQT(RSIter iter)
		{
			// Headers are added at this level before the content is nested under the iterator's
			// base reference.
			this.addQT(iter.getHeaders());
			IterRef baseRef = iter.getBaseRef();
			RSQueryNode children = QueryExtractor.getQueryTree(iter.getContent());
			this.putIter(baseRef, children);
		}

		private void addQT(RSIterHeaders headers)
		{
			this.addQT(headers.getNormal());
			this.addQT(headers.getPage());
		}

		private void addQT(RSPageHeaderFooter hf)
		{
			// Either part may be absent; a missing header or footer simply contributes nothing.
			RSPageHeader header = hf.tryGetHeader();
			if (header != null)
			{
				this.addQT(header);
			}
			RSPageHeader footer = hf.tryGetFooter();
			if (footer != null)
			{
				this.addQT(footer);
			}
		}

		private void addQT(RSPageHeader header)
		{
			this.addQT(header.getHeader());
		}

		private void addQT(RSHeaderFooter hf)
		{
			RSContent header = hf.tryGetHeader();
			if (header != null)
			{
				this.addQT(header);
			}
			RSContent footer = hf.tryGetFooter();
			if (footer != null)
			{
				this.addQT(footer);
			}
		}

		private void addQT(RSTable table)
		{
			RSTableRows rows = table.getRows();
			for (int i = 0; i < rows.size(); i++)
			{
				this.addQT(rows.get(i).getCells());
			}
		}

		private void addQT(RSTableCells cells)
		{
			for (int i = 0; i < cells.size(); i++)
			{
				this.addQT(cells.get(i).getCell().getContent());
			}
		}

		private void addQT(RSPar par)
		{
			RSParElems elems = par.getElems();
			for (int i = 0; i < elems.size(); i++)
			{
				this.addQT(elems.get(i));
			}
		}

		private void addQT(RSParElem elem)
		{
			// Only expression elements can reference query data; other paragraph elements are
			// skipped.
			if (elem.getKind().isExpr())
			{
				this.addQT(elem.getKind().asExpr());
			}
		}

		private void addQT(FormatExpr fmtExpr)
		{
			this.addQT(fmtExpr.getExpr());
		}

		private void addQT(Expr expr)
		{
			// Global expressions become variables, local ones may carry folio sums, error
			// expressions are ignored, and any other kind throws.
			if (expr.isGlobal())
			{
				this.putVarRef(expr.asGlobal());
			}
			else if (expr.isLocal())
			{
				this.addQT(expr.asLocal());
			}
			else if (expr.isError())
			{
			}
			else if (expr.isExprWithId())
			{
				ExprWithId ewi = expr.asExprWithId();
				// The wrapper's id, not the inner expression's own identifier, names the resulting
				// variable.
				this.addQT(ewi.getExpr(), ewi.getId());
			}
			else
			{
				throw this.errM();
			}
		}

		private void addQT(ExprKind expr, string id)
		{
			// Only global kinds add a variable; local and error kinds add nothing here, and any
			// other kind throws.
			if (expr.isGlobal())
			{
				this.putVarRef(expr.asGlobal(), id);
			}
			else if (expr.isLocal())
			{
			}
			else if (expr.isError())
			{
			}
			else
			{
				throw this.errM();
			}
		}

		private void addQT(LocalExpr expr)
		{
			LocalExprKind kind = expr.getKind();
			// Page and row numbers and counts need no query data; only folio sums are collected,
			// into folioVars.
			if (kind.isFolioSum())
			{
				this.addQT(kind.asFolioSum());
			}
			else if (kind.isPageNr() || kind.isPagesCount() || kind.isRowNr() || kind.isRowsCount())
			{
			}
		}

		private void addQT(FolioSum sum)
		{
			// Named by the sum expression's ident and appended without a check against idents, so
			// repeated folio sums each add an entry.
			this.folioVars = this.folioVars.add(QueryVar.create(sum.getExpr().getIdent(), QueryVarExpr.createValueExpr(sum.getExpr().getQuery().getExpr().getExpr())));
		}
	}
}

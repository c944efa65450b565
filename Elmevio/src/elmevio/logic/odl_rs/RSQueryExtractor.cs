/*
 * Walks a report schema document and builds a query tree of named variables and nested iterators
 * for it. extractQuery takes the starting environment and expression dictionary from
 * ExpressionHelper, and one extractor collects variables into vars and folioVars and child
 * iterators into iters. Each grid, iteration or chart starts a fresh extractor for its inner
 * content, whose finished node is attached to the parent through putIter. A stack of grid contexts
 * tracks whether the walk is inside a grid page header, a grid page footer or elsewhere, and that
 * decides whether folio sums are accepted. Identifiers are checked against idents, so the first
 * use of a name wins and later uses are logged and dropped.
 */
namespace elmevio.logic.odl_rs
{
	public class RSQueryExtractor
	{
		public virtual object MemberwiseClone()
		{
			return base.MemberwiseClone();
		}

		public override string ToString()
		{
			string str = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return str;
		}

		/// <summary>
		/// Error stored for a folio sum found while the top context is Other, that is, outside any
		/// grid page header or footer.
		/// </summary>
		private static readonly elmevio.odl.intf.types.datatypes.DataErrorInfo INCORRECT_FOLIO_USE = elmevio.odl.intf.types.datatypes.DataErrorInfo.createLocal(elmevio.odl.intf.types.datatypes.LocalErrorInfo.createFolioOnlyInsidePageHF());

		/// <summary>
		/// Error stored for a folio sum in a grid page header whose kind is current page or before
		/// next page; only the before-page kind is accepted there.
		/// </summary>
		private static readonly elmevio.odl.intf.types.datatypes.DataErrorInfo EXPECT_BEFORE_PAGE = elmevio.odl.intf.types.datatypes.DataErrorInfo.createLocal(elmevio.odl.intf.types.datatypes.LocalErrorInfo.createFolioBeforePageOnlyInsidePageH());

		/// <summary>
		/// Environment helper built from the schema; it extends an environment with the variable of
		/// an iteration's base query.
		/// </summary>
		private readonly elmevio.odl.intf.EnvUtilsIntf eu;

		private readonly elmevio.odl.intf.types.erschema.ERSchema schema;

		/// <summary>
		/// Variables gathered at this tree level: global expressions, identifier link parameters,
		/// wordy parts and error placeholders.
		/// </summary>
		private elmevio.odl.intf.types.query.QueryVars vars;

		/// <summary>
		/// Child iterators at this level, one per grid, iteration or chart that got a new
		/// identifier, each holding the node built by its child extractor.
		/// </summary>
		private elmevio.odl.intf.types.query.QueryIters iters;

		/// <summary>
		/// Folio-sum variables; addQT for grid page headers swaps this list out and back, so folio
		/// sums from a page header or footer go to the grid's column node and not to this level.
		/// </summary>
		private elmevio.odl.intf.types.query.QueryVars folioVars;

		/// <summary>
		/// Context stack whose top is index 0; pushCtx and popCtx must stay paired around each page
		/// header, page footer and grid walk.
		/// </summary>
		private elmevio.logic.types.GridCtxStack ctx;

		/// <summary>
		/// Identifiers already used; every put* method checks it first, so a duplicate name is
		/// logged once and produces no second variable or iterator.
		/// </summary>
		private elmevio.odl.intf.types.misc.UniqueIdentDict idents;

		/// <summary>
		/// Each extractor starts with empty collections and a single Other context, so folio sums
		/// are rejected until a grid page header or footer pushes its own context.
		/// </summary>
		private RSQueryExtractor(elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.odl.intf.types.misc.UniqueIdentDict idents)
		{
			vars = elmevio.odl.intf.types.query.QueryVars.EMPTY;
			iters = elmevio.odl.intf.types.query.QueryIters.EMPTY;
			folioVars = elmevio.odl.intf.types.query.QueryVars.EMPTY;
			ctx = elmevio.logic.types.GridCtxStack.EMPTY.add(elmevio.logic.types.GridCtx.createOther());
			this.schema = schema;
			eu = elmevio.odl.ODLFactory.createEnvUtils(schema);
			this.idents = idents;
		}

		/// <summary>
		/// The parameters come from the environment, the value parameters come from the schema
		/// document, and the root node comes from a single top-level extractor.
		/// </summary>
		public static elmevio.odl.intf.types.query.RSQuery extractQuery(elmevio.reportschema.document.ReportSchema rs, elmevio.odl.intf.types.erschema.ERSchema schema)
		{
			elmevio.odl.intf.types.query.QueryEnv env = elmevio.logic.odl_rs.ExpressionHelper.extractInitEnv(rs);
			elmevio.odl.intf.types.query.ExprDict exprs = elmevio.logic.odl_rs.ExpressionHelper.extractExprDict(rs, schema);
			elmevio.odl.intf.types.query.RSQuery all = elmevio.odl.intf.types.query.RSQuery.create(env.getParams(), rs.getValueParams(), getQueryTree(env, schema, rs, exprs));
			return all;
		}

		/// <summary>
		/// Root extractor, started with an empty identifier dictionary; the same environment is
		/// passed as both the global env and the folio env.
		/// </summary>
		private static elmevio.odl.intf.types.query.RSQueryNode getQueryTree(elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.erschema.ERSchema schema, elmevio.reportschema.document.ReportSchema rs, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			RSQueryExtractor extractor = new RSQueryExtractor(schema, elmevio.odl.intf.types.misc.UniqueIdentDict.EMPTY);
			elmevio.odl.intf.types.query.RSQueryNode qt = extractor.doGetQueryTree(env, env, rs, exprs);
			return qt;
		}

		/// <summary>
		/// Child extractor for an iteration's content. It starts from this extractor's current
		/// idents, but its put calls reassign only its own field, so this extractor's idents field
		/// is left as it was.
		/// </summary>
		private elmevio.odl.intf.types.query.RSQueryNode getQueryTree(elmevio.odl.intf.types.query.QueryEnv env, elmevio.reportschema.document.RSContent rs, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			RSQueryExtractor extractor = new RSQueryExtractor(schema, idents);
			elmevio.odl.intf.types.query.RSQueryNode qt = extractor.doGetQueryTree(env, env, rs, exprs);
			return qt;
		}

		/// <summary>
		/// Child extractor for grid columns; the grid-cell modifiers chosen for this grid are
		/// walked inside the child, so their variables land in the column node.
		/// </summary>
		private elmevio.odl.intf.types.query.RSQueryNode getQueryTree(elmevio.odl.intf.types.query.QueryEnv env, elmevio.reportschema.document.RSGridColumns rs, elmevio.reportschema.document.RSContentModifierArray modifiers, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			RSQueryExtractor extractor = new RSQueryExtractor(schema, idents);
			elmevio.odl.intf.types.query.RSQueryNode qt = extractor.doGetQueryTree(env, env, rs, modifiers, exprs);
			return qt;
		}

		/// <summary>
		/// Child extractor for a chart; its node holds the variables of the chart's labels and
		/// series.
		/// </summary>
		private elmevio.odl.intf.types.query.RSQueryNode getQueryTree(elmevio.odl.intf.types.query.QueryEnv env, elmevio.reportschema.document.RSChart chart, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			RSQueryExtractor extractor = new RSQueryExtractor(schema, idents);
			elmevio.odl.intf.types.query.RSQueryNode qt = extractor.doGetQueryTree(env, env, chart, exprs);
			return qt;
		}

		/// <summary>
		/// Body content is walked before the report headers, so when a name is duplicated, the
		/// body's variable is the one kept.
		/// </summary>
		private elmevio.odl.intf.types.query.RSQueryNode doGetQueryTree(elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.QueryEnv folioEnv, elmevio.reportschema.document.ReportSchema rs, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			addQT(env, folioEnv, rs.getContent(), exprs);
			addQT(env, folioEnv, rs.getHeaders(), exprs);
			elmevio.odl.intf.types.query.RSQueryNode qt = getQT();
			return qt;
		}

		/// <summary>
		/// The normal header and footer are always walked; the first-page and last-page variants
		/// are walked only when present.
		/// </summary>
		private void addQT(elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.QueryEnv folioEnv, elmevio.reportschema.document.RSReportHeaders headers, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			addQT(env, folioEnv, headers.getNormal(), exprs);
			if (headers.tryGetFirst() != null)
			{
				addQT(env, folioEnv, headers.tryGetFirst(), exprs);
			}
			if (headers.tryGetLast() != null)
			{
				addQT(env, folioEnv, headers.tryGetLast(), exprs);
			}
		}

		private void addQT(elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.QueryEnv folioEnv, elmevio.reportschema.document.HeaderFooter hf, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			addQT(env, folioEnv, hf.getHeader(), exprs);
			addQT(env, folioEnv, hf.getFooter(), exprs);
		}

		/// <summary>
		/// Folio variables are added after the ordinary variables, so folio sums also stored here
		/// (as error expressions when the context is Other) still reach the node.
		/// </summary>
		private elmevio.odl.intf.types.query.RSQueryNode getQT()
		{
			elmevio.odl.intf.types.query.RSQueryNode qt = elmevio.odl.intf.types.query.RSQueryNode.create(vars.concat(folioVars), iters);
			return qt;
		}

		private elmevio.odl.intf.types.query.RSQueryNode doGetQueryTree(elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.QueryEnv folioEnv, elmevio.reportschema.document.RSContent rs, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			addQT(env, folioEnv, rs, exprs);
			elmevio.odl.intf.types.query.RSQueryNode qt = getQT();
			return qt;
		}

		private elmevio.odl.intf.types.query.RSQueryNode doGetQueryTree(elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.QueryEnv folioEnv, elmevio.reportschema.document.RSGridColumns rs, elmevio.reportschema.document.RSContentModifierArray modifiers, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			addQT(env, folioEnv, rs, modifiers, exprs);
			elmevio.odl.intf.types.query.RSQueryNode qt = getQT();
			return qt;
		}

		/// <summary>
		/// Element i receives only the grid-cell modifiers whose position is i. Modifiers of any
		/// other selection kind are walked at this level once, after all elements, and links come
		/// last.
		/// </summary>
		private void addQT(elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.QueryEnv folioEnv, elmevio.reportschema.document.RSContent content, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			elmevio.reportschema.document.RSContentElems elems = content.getElems();
			for (int i = 0; i < elems.size(); i++)
			{
				elmevio.reportschema.document.RSContentModifierArray modifiers = getGridCellModifiers(content.getContentModifiers(), i);
				addQT(env, folioEnv, elems.get(i), exprs, modifiers);
			}
			elmevio.reportschema.document.RSContentModifierArray other = removeGridCells(content.getContentModifiers());
			addQT(env, folioEnv, other, exprs);
			addQT(env, folioEnv, content.getLinks(), exprs);
		}

		/// <summary>
		/// Keeps grid, iteration, normal and table selections in their original order and drops
		/// grid-cell selections; any other selection kind throws.
		/// </summary>
		private elmevio.reportschema.document.RSContentModifierArray removeGridCells(elmevio.reportschema.document.RSContentModifierArray contentModifiers)
		{
			elmevio.reportschema.document.RSContentModifierArray others = elmevio.reportschema.document.RSContentModifierArray.EMPTY;
			for (int i = 0; i < contentModifiers.size(); i++)
			{
				elmevio.reportschema.document.RSContentModifier mod = contentModifiers.get(i);
				elmevio.reportschema.document.RSCondSel sel = mod.getSelection();
				if (sel.isGridCells())
				{
					continue;
				}
				if (!sel.isGrid() && !sel.isIter() && !sel.isNormal() && !sel.isTable())
				{
					throw ocean.common.Err.errM(sel);
				}
				others = others.add(mod);
			}
			return others;
		}

		/// <summary>
		/// Picks the grid-cell modifiers for one element. For example, with cell modifiers at
		/// positions 0, 2 and 2, pos 2 returns the last two. Other allowed kinds are skipped and
		/// unknown kinds throw.
		/// </summary>
		private elmevio.reportschema.document.RSContentModifierArray getGridCellModifiers(elmevio.reportschema.document.RSContentModifierArray contentModifiers, int pos)
		{
			elmevio.reportschema.document.RSContentModifierArray modifiers = elmevio.reportschema.document.RSContentModifierArray.EMPTY;
			for (int i = 0; i < contentModifiers.size(); i++)
			{
				elmevio.reportschema.document.RSContentModifier mod = contentModifiers.get(i);
				elmevio.reportschema.document.RSCondSel sel = mod.getSelection();
				if (sel.isGridCells())
				{
					if (sel.asGridCells().getPos() == pos)
					{
						modifiers = modifiers.add(mod);
					}
					continue;
				}
				if (!sel.isGrid() && !sel.isIter() && !sel.isNormal() && !sel.isTable())
				{
					throw ocean.common.Err.errM(sel);
				}
			}
			return modifiers;
		}

		/// <summary>
		/// Each link destination must be a repository or external link; any other destination
		/// throws.
		/// </summary>
		private void addQT(elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.QueryEnv folioEnv, elmevio.reportschema.document.RSContentLinks links, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			for (int i = 0; i < links.size(); i++)
			{
				elmevio.reportschema.document.RSContentLinkDest dest = links.get(i).getLinkDest();
				if (dest.isRepository())
				{
					addQT(env, folioEnv, dest.asRepository(), exprs);
				}
				else
				{
					if (!dest.isExternal())
					{
						throw ocean.common.Err.errM(dest);
					}
					addQT(env, folioEnv, dest.asExternal(), exprs);
				}
			}
		}

		/// <summary>
		/// A parameter bound to an identifier becomes an identifier-expression variable under the
		/// parameter id. A parameter bound to a value expression is wrapped as an ExprWithId and
		/// handled like any other expression, and any other kind throws.
		/// </summary>
		private void addQT(elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.QueryEnv folioEnv, elmevio.reportschema.document.RepositoryLink link, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			elmevio.reportschema.document.RSLinkParams pars = link.getParams();
			for (int i = 0; i < pars.size(); i++)
			{
				elmevio.reportschema.document.RSLinkParam par = pars.get(i);
				elmevio.reportschema.document.RSLinkParamExpr expr = par.getExpr();
				if (expr.isIdentExpr())
				{
					putVarRef(par.getId(), expr.asIdentExpr());
				}
				else
				{
					if (!expr.isValueExpr())
					{
						throw ocean.common.Err.errM(expr);
					}
					addQT(env, folioEnv, elmevio.reportschema.document.ExprWithId.create(par.getId(), expr.asValueExpr()), exprs);
				}
			}
		}

		/// <summary>
		/// Stores the identifier expression as it is, without inlining, in contrast to the VarRef
		/// overload.
		/// </summary>
		private void putVarRef(string ident, elmevio.odl.intf.types.query.IdentExpr identExpr)
		{
			if (idents.tryGet(ident) != null)
			{
				ocean.common.Err.info("Non-unique report query identifier " + ident);
				return;
			}
			idents = idents.put(ident, ident);
			// The name is stored as both key and value; the dictionary is used only to detect
			// duplicates.
			vars = vars.add(elmevio.odl.intf.types.query.QueryVar.create(ident, elmevio.odl.intf.types.query.QueryVarExpr.createIdentExpr(identExpr)));
		}

		private void addQT(elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.QueryEnv folioEnv, elmevio.reportschema.document.RSContentModifierArray selections, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			for (int i = 0; i < selections.size(); i++)
			{
				addQT(env, folioEnv, selections.get(i), exprs);
			}
		}

		/// <summary>
		/// Only the modifier's expression matters for the query; the selection was already used to
		/// route the modifier.
		/// </summary>
		private void addQT(elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.QueryEnv folioEnv, elmevio.reportschema.document.RSContentModifier modifier, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			elmevio.reportschema.document.Expr expr = modifier.getExpr();
			addQT(env, folioEnv, expr, exprs);
		}

		/// <summary>
		/// Only an ExprWithId is accepted, because only it carries the id the variable is named by;
		/// every other expression throws.
		/// </summary>
		private void addQT(elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.QueryEnv folioEnv, elmevio.reportschema.document.Expr expr, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			if (expr.isExprWithId())
			{
				addQT(env, folioEnv, expr.asExprWithId(), exprs);
			}
			else
			{
				if (expr.isGlobal() || expr.isLocal() || expr.isError())
				{
					throw ocean.common.Err.err();
				}
				throw ocean.common.Err.err();
			}
		}

		/// <summary>
		/// Grids get the grid-cell modifiers picked for their position, iterations and grids use
		/// env and build their own folio env, and page breaks add nothing.
		/// </summary>
		private void addQT(elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.QueryEnv folioEnv, elmevio.reportschema.document.RSContentElem elem, elmevio.odl.intf.types.query.ExprDict exprs, elmevio.reportschema.document.RSContentModifierArray elemModifiers)
		{
			if (elem.isGrid())
			{
				// Only this branch passes elemModifiers on; for other element kinds they are not
				// used.
				addQT(env, elem.asGrid(), elemModifiers, exprs);
			}
			else
			{
				if (elem.isIter())
				{
					addQT(env, elem.asIter(), exprs);
				}
				else
				{
					if (elem.isPageBr())
					{
						return;
					}
					if (elem.isPar())
					{
						addQT(env, folioEnv, elem.asPar(), exprs);
					}
					else
					{
						if (elem.isTable())
						{
							addQT(env, folioEnv, elem.asTable(), exprs);
						}
						else
						{
							if (elem.isChart())
							{
								addQT(env, folioEnv, elem.asChart(), exprs);
							}
							else
							{
								throw ocean.common.Err.err();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// The chart's base iteration extends the environment for the chart's own expressions. If
		/// tryExtendEnv returns null, the unchanged env is used instead.
		/// </summary>
		private void addQT(elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.QueryEnv folioEnv, elmevio.reportschema.document.RSChart chart, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			elmevio.reportschema.document.IterRef @base = chart.getBaseRef();
			elmevio.odl.intf.types.query.QueryEnv extEnv = eu.tryExtendEnv(env, @base.getQuery().getExpr().getIter(), elmevio.odl.intf.types.query.EnvIdent.createIdent(@base.getIdent()));
			if (extEnv == null)
			{
				extEnv = env;
			}
			elmevio.odl.intf.types.query.RSQueryNode qt = getQueryTree(extEnv, chart, exprs);
			// The base query is inlined against the outer env, not extEnv, because the iteration
			// variable is defined by that query.
			putIter(env, @base, qt, exprs);
		}

		/// <summary>
		/// X labels come before series, so if a series reuses a label's id, the label's variable is
		/// kept.
		/// </summary>
		private elmevio.odl.intf.types.query.RSQueryNode doGetQueryTree(elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.QueryEnv folioEnv, elmevio.reportschema.document.RSChart chart, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			addQT(env, folioEnv, chart.getXLabels().getExpr(), exprs);
			for (int i = 0; i < chart.getSeries().size(); i++)
			{
				addQT(env, folioEnv, chart.getSeries().get(i).getExpr(), exprs);
			}
			elmevio.odl.intf.types.query.RSQueryNode q = getQT();
			return q;
		}

		/// <summary>
		/// The Other context pushed here stays on the stack beneath the page contexts pushed later,
		/// and is popped before putIter so the caller's context is back on top.
		/// </summary>
		private void addQT(elmevio.odl.intf.types.query.QueryEnv env, elmevio.reportschema.document.RSGrid grid, elmevio.reportschema.document.RSContentModifierArray gridModifiers, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			elmevio.odl.intf.types.query.QueryEnv gridEnv = updEnv(env, grid.getBaseRef());
			pushCtx(elmevio.logic.types.GridCtx.createOther());
			elmevio.odl.intf.types.query.RSQueryNode ct = addQT(env, gridEnv, grid, gridModifiers, exprs);
			popCtx();
			putIter(env, grid.getBaseRef(), ct, exprs);
		}

		/// <summary>
		/// Normal headers and footers go into this extractor's variables using gridEnv. Folio sums
		/// from the page header and footer are returned as scope and appended to the column node's
		/// variables after the column variables.
		/// </summary>
		private elmevio.odl.intf.types.query.RSQueryNode addQT(elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.QueryEnv gridEnv, elmevio.reportschema.document.RSGrid grid, elmevio.reportschema.document.RSContentModifierArray gridModifiers, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			if (grid.tryGetNormalHeader() != null)
			{
				addQT(env, gridEnv, grid.tryGetNormalHeader(), exprs);
			}
			if (grid.tryGetNormalFooter() != null)
			{
				addQT(env, gridEnv, grid.tryGetNormalFooter(), exprs);
			}
			elmevio.odl.intf.types.query.QueryVars scope = addQT(grid.tryGetPageHeader(), grid.tryGetPageFooter(), env, gridEnv, exprs);
			elmevio.odl.intf.types.query.RSQueryNode parent = getQueryTree(gridEnv, grid.getColumns(), gridModifiers, exprs);
			elmevio.odl.intf.types.query.RSQueryNode ct = parent.setVars(parent.getVars().concat(scope));
			return ct;
		}

		/// <summary>
		/// Returns env extended with the base iteration's variable, or env itself when the
		/// extension yields null.
		/// </summary>
		private elmevio.odl.intf.types.query.QueryEnv updEnv(elmevio.odl.intf.types.query.QueryEnv env, elmevio.reportschema.document.IterRef baseRef)
		{
			elmevio.odl.intf.types.query.QueryEnv ntr = eu.tryExtendEnv(env, baseRef.getQuery().getExpr().getIter(), elmevio.odl.intf.types.query.EnvIdent.createIdent(baseRef.getIdent()));
			elmevio.odl.intf.types.query.QueryEnv nenv = ((ntr != null) ? ntr : env);
			return nenv;
		}

		/// <summary>
		/// The old folioVars is saved and cleared, so the returned scope holds only this grid's
		/// folio sums. Ordinary variables in the page header and footer still go into vars.
		/// Example: if folioVars held one sum and the page header adds two, two are returned and
		/// the one is restored.
		/// </summary>
		private elmevio.odl.intf.types.query.QueryVars addQT(elmevio.reportschema.document.RSGridPageHeader pheaderOrNull, elmevio.reportschema.document.RSGridPageHeader pfooterOrNull, elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.QueryEnv folioEnv, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			elmevio.odl.intf.types.query.QueryVars oldScope = folioVars;
			folioVars = elmevio.odl.intf.types.query.QueryVars.EMPTY;
			// A folio sum with kind current page in this header gets EXPECT_BEFORE_PAGE; in the
			// footer, tryCheckFolioKind accepts any kind.
			pushCtx(elmevio.logic.types.GridCtx.createPageHeader());
			if (pheaderOrNull != null)
			{
				addQT(env, folioEnv, pheaderOrNull.getHeader(), exprs);
			}
			popCtx();
			pushCtx(elmevio.logic.types.GridCtx.createPageFooter());
			if (pfooterOrNull != null)
			{
				addQT(env, folioEnv, pfooterOrNull.getHeader(), exprs);
			}
			popCtx();
			elmevio.odl.intf.types.query.QueryVars scope = folioVars;
			folioVars = oldScope;
			return scope;
		}

		private void addQT(elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.QueryEnv folioEnv, elmevio.reportschema.document.RSGridHeader header, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			elmevio.reportschema.document.RSCells cells = header.getCells();
			for (int i = 0; i < cells.size(); i++)
			{
				addQT(env, folioEnv, cells.get(i).getContent(), exprs);
			}
		}

		/// <summary>
		/// Every column's detail content is walked before the grid-cell modifiers, so a column's
		/// variable wins over a modifier that reuses its id.
		/// </summary>
		private void addQT(elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.QueryEnv folioEnv, elmevio.reportschema.document.RSGridColumns rs, elmevio.reportschema.document.RSContentModifierArray modifiers, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			for (int i = 0; i < rs.size(); i++)
			{
				addQT(env, folioEnv, rs.get(i).getDetail().getContent(), exprs);
			}
			addQT(env, folioEnv, modifiers, exprs);
		}

		/// <summary>
		/// The header walk stays in this extractor, so header variables belong to the enclosing
		/// node, while the iteration body goes to a child node built with extEnv.
		/// </summary>
		private void addQT(elmevio.odl.intf.types.query.QueryEnv env, elmevio.reportschema.document.RSIter iter, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			elmevio.reportschema.document.IterRef @base = iter.getBaseRef();
			elmevio.odl.intf.types.query.QueryEnv extEnv = eu.tryExtendEnv(env, @base.getQuery().getExpr().getIter(), elmevio.odl.intf.types.query.EnvIdent.createIdent(@base.getIdent()));
			if (extEnv == null)
			{
				extEnv = env;
			}
			// Iteration headers are walked with extEnv as the folio environment, so local
			// expressions in them resolve against the iteration's row scope. Global expressions
			// still use the outer env.
			addQT(env, extEnv, iter.getHeaders(), exprs);
			elmevio.reportschema.document.IterRef baseRef = iter.getBaseRef();
			elmevio.odl.intf.types.query.RSQueryNode ct = getQueryTree(extEnv, iter.getContent(), exprs);
			putIter(env, baseRef, ct, exprs);
		}

		/// <summary>
		/// The normal headers are walked before the page headers.
		/// </summary>
		private void addQT(elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.QueryEnv folioEnv, elmevio.reportschema.document.RSIterHeaders headers, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			addQT(env, folioEnv, headers.getNormal(), exprs);
			addQT(env, folioEnv, headers.getPage(), exprs);
		}

		/// <summary>
		/// Header and footer are optional; a missing one contributes nothing.
		/// </summary>
		private void addQT(elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.QueryEnv folioEnv, elmevio.reportschema.document.RSPageHeaderFooter hf, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			elmevio.reportschema.document.RSPageHeader header = hf.tryGetHeader();
			if (header != null)
			{
				addQT(env, folioEnv, header, exprs);
			}
			elmevio.reportschema.document.RSPageHeader footer = hf.tryGetFooter();
			if (footer != null)
			{
				addQT(env, folioEnv, footer, exprs);
			}
		}

		private void addQT(elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.QueryEnv folioEnv, elmevio.reportschema.document.RSPageHeader header, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			addQT(env, folioEnv, header.getHeader(), exprs);
		}

		/// <summary>
		/// Both parts are optional content blocks and are walked with the same env pair.
		/// </summary>
		private void addQT(elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.QueryEnv folioEnv, elmevio.reportschema.document.RSHeaderFooter hf, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			elmevio.reportschema.document.RSContent header = hf.tryGetHeader();
			if (header != null)
			{
				addQT(env, folioEnv, header, exprs);
			}
			elmevio.reportschema.document.RSContent footer = hf.tryGetFooter();
			if (footer != null)
			{
				addQT(env, folioEnv, footer, exprs);
			}
		}

		/// <summary>
		/// Cells are walked row by row and left to right, which sets which duplicate name is kept.
		/// </summary>
		private void addQT(elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.QueryEnv folioEnv, elmevio.reportschema.document.RSTable table, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			elmevio.reportschema.document.RSTableRows rows = table.getRows();
			for (int i = 0; i < rows.size(); i++)
			{
				addQT(env, folioEnv, rows.get(i).getCells(), exprs);
			}
		}

		private void addQT(elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.QueryEnv folioEnv, elmevio.reportschema.document.RSTableCells cells, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			for (int i = 0; i < cells.size(); i++)
			{
				addQT(env, folioEnv, cells.get(i).getCell().getContent(), exprs);
			}
		}

		private void addQT(elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.QueryEnv folioEnv, elmevio.reportschema.document.RSPar par, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			elmevio.reportschema.document.RSParElems elems = par.getElems();
			for (int i = 0; i < elems.size(); i++)
			{
				addQT(env, folioEnv, elems.get(i), exprs);
			}
		}

		/// <summary>
		/// Only expression elements add variables; other paragraph elements are skipped.
		/// </summary>
		private void addQT(elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.QueryEnv folioEnv, elmevio.reportschema.document.RSParElem elem, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			if (elem.getKind().isExpr())
			{
				addQT(env, folioEnv, elem.getKind().asExpr(), exprs);
			}
		}

		private void addQT(elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.QueryEnv folioEnv, elmevio.reportschema.document.FormatExpr expr, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			elmevio.reportschema.document.Expr actualExpr = expr.getExpr();
			addQT(env, folioEnv, actualExpr, exprs);
		}

		/// <summary>
		/// Global expressions are inlined against env, while local expressions use folioEnv, which
		/// inside an iteration header or grid points at the iteration's row scope. Error
		/// expressions become parser-error placeholders, and any other kind throws.
		/// </summary>
		private void addQT(elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.QueryEnv folioEnv, elmevio.reportschema.document.ExprWithId exprWithId, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			elmevio.reportschema.document.ExprKind kind = exprWithId.getExpr();
			if (kind.isGlobal())
			{
				putVarRef(env, elmevio.reportschema.document.VarRef.create(exprWithId.getId(), kind.asGlobal()), exprs);
			}
			else
			{
				if (kind.isLocal())
				{
					addQT(folioEnv, kind.asLocal(), exprWithId.getId(), exprs);
				}
				else
				{
					if (kind.isError())
					{
						putError(exprWithId.getId(), kind.asError());
					}
					else
					{
						throw ocean.common.Err.errM(kind);
					}
				}
			}
		}

		/// <summary>
		/// Page number, page count, row number, row count, even row and odd row need no query
		/// variable and return without storing anything. Any unlisted kind throws.
		/// </summary>
		private void addQT(elmevio.odl.intf.types.query.QueryEnv env, elmevio.reportschema.document.NewLocalExpr expr, string id, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			elmevio.reportschema.document.NewLocalExprKind kind = expr.getKind();
			if (kind.isFolioSum())
			{
				addQT(env, id, kind.asFolioSum(), exprs);
			}
			else
			{
				if (kind.isWordy())
				{
					elmevio.reportschema.document.Wordy wordy = kind.asWordy();
					addWordy(wordy, env, exprs);
				}
				else
				{
					if (kind.isPageNr() || kind.isPagesCount())
					{
						return;
					}
					if (kind.isRowNr() || kind.isRowsCount() || kind.isEvenRow() || kind.isOddRow())
					{
						return;
					}
					throw ocean.common.Err.err();
				}
			}
		}

		/// <summary>
		/// The context is checked first; an expression is inlined and type-checked only when the
		/// context allows it. Either way, a variable is stored under id, holding an error
		/// expression when a check fails.
		/// </summary>
		private void addQT(elmevio.odl.intf.types.query.QueryEnv env, string id, elmevio.reportschema.document.NewFolioSum sum, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			elmevio.odl.intf.types.datatypes.DataErrorInfo err = tryCheckFolioKind(sum.getKind());
			elmevio.odl.intf.types.query.ValueExpr expr;
			if (err == null)
			{
				// The folio expression is inlined against the folio env before its type is
				// checked, so references resolve in the row scope.
				expr = sum.getExpr().getExpr().getExpr();
				expr = elmevio.logic.odl_rs.helpers.ExprInliner.inline(env, expr, exprs, schema);
				err = tryCheckFolioType(expr, env);
				if (err != null)
				{
					expr = elmevio.odl.intf.types.query.ValueExpr.createError(err);
				}
			}
			else
			{
				expr = elmevio.odl.intf.types.query.ValueExpr.createError(err);
			}
			putFolioVarRef(id, expr);
		}

		/// <summary>
		/// Resolves the inlined expression's type in env against the schema and accepts only what
		/// isNumberType accepts.
		/// </summary>
		private elmevio.odl.intf.types.datatypes.DataErrorInfo tryCheckFolioType(elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.query.QueryEnv env)
		{
			elmevio.odl.intf.types.datatypes.DataType type = elmevio.odl.ODLFactory.create().tryResolveType(expr, env, schema);
			bool test = isNumberType(type);
			elmevio.odl.intf.types.datatypes.DataErrorInfo err;
			if (test)
			{
				err = null;
			}
			else
			{
				err = elmevio.odl.intf.types.datatypes.DataErrorInfo.createLocal(elmevio.odl.intf.types.datatypes.LocalErrorInfo.createFolioOnlyForNumberExpr());
			}
			return err;
		}

		/// <summary>
		/// Integer, decimal and error types count as numeric; boolean, string and datetime do not.
		/// A null type is logged and treated as numeric, and any other type throws.
		/// </summary>
		private static bool isNumberType(elmevio.odl.intf.types.datatypes.DataType typeOrNull)
		{
			bool boolean;
			if (typeOrNull == null)
			{
				ocean.common.Err.info("such situation should not occure");
				boolean = true;
			}
			else
			if (typeOrNull.isInteger())
			{
				boolean = true;
			}
			else
			if (typeOrNull.isBoolean())
			{
				boolean = false;
			}
			else
			if (typeOrNull.isDecimal())
			{
				boolean = true;
			}
			else
			if (typeOrNull.isString())
			{
				boolean = false;
			}
			else
			if (typeOrNull.isDatetime())
			{
				boolean = false;
			}
			else
			if (typeOrNull.isError())
			{
				boolean = true;
			}
			else
			{
				throw ocean.common.Err.errM(typeOrNull);
			}
			return boolean;
		}

		/// <summary>
		/// Reads only the top of the context stack. For example, inside a grid the stack
		/// [PageHeader, Other, Other] with kind before page gives null, while kind current page
		/// gives EXPECT_BEFORE_PAGE.
		/// </summary>
		private elmevio.odl.intf.types.datatypes.DataErrorInfo tryCheckFolioKind(elmevio.reportschema.document.FolioSumKind kind)
		{
			elmevio.logic.types.GridCtx curGridCtx = peekCtx();
			elmevio.odl.intf.types.datatypes.DataErrorInfo err;
			if (curGridCtx.isPageHeader())
			{
				if (kind.isCurPage())
				{
					err = EXPECT_BEFORE_PAGE;
				}
				else if (kind.isBeforePage())
				{
					err = null;
				}
				else if (kind.isBeforeNextPage())
				{
					err = EXPECT_BEFORE_PAGE;
				}
				else
				{
					throw ocean.common.Err.errM(kind);
				}
			}
			else if (curGridCtx.isPageFooter())
			{
				err = null;
			}
			else if (curGridCtx.isOther())
			{
				err = INCORRECT_FOLIO_USE;
			}
			else
			{
				throw ocean.common.Err.errM(curGridCtx);
			}
			return err;
		}

		/// <summary>
		/// One ExtendedEnv serves all three checks. Each of value, major text and minor text is
		/// checked separately: a failing part becomes a types-fixer error variable under its own
		/// ident, and a passing part is inlined as a normal variable.
		/// </summary>
		private void addWordy(elmevio.reportschema.document.Wordy wordy, elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			elmevio.odl.intf.types.query.ExtendedEnv ext = elmevio.odl.intf.types.query.ExtendedEnv.create(env, exprs);
			// The value must pass the numeric check; the two text parts must pass the string
			// check.
			if (!elmevio.logic.odl_rs.helpers.WordyHelper.checkNumericExpr(ext, wordy.getValue().getQuery().getExpr().getExpr(), schema))
			{
				putError(wordy.getValue().getIdent());
			}
			else
			{
				putVarRef(env, elmevio.reportschema.document.VarRef.create(wordy.getValue().getIdent(), wordy.getValue().getQuery()), exprs);
			}
			if (!elmevio.logic.odl_rs.helpers.WordyHelper.checkStringExpr(ext, wordy.getMajorText().getQuery().getExpr().getExpr(), schema))
			{
				putError(wordy.getMajorText().getIdent());
			}
			else
			{
				putVarRef(env, elmevio.reportschema.document.VarRef.create(wordy.getMajorText().getIdent(), wordy.getMajorText().getQuery()), exprs);
			}
			if (!elmevio.logic.odl_rs.helpers.WordyHelper.checkStringExpr(ext, wordy.getMinorText().getQuery().getExpr().getExpr(), schema))
			{
				putError(wordy.getMinorText().getIdent());
			}
			else
			{
				putVarRef(env, elmevio.reportschema.document.VarRef.create(wordy.getMinorText().getIdent(), wordy.getMinorText().getQuery()), exprs);
			}
		}

		/// <summary>
		/// Works like putVarRef but adds to folioVars, so page header and footer sums can be moved
		/// into the grid's column scope.
		/// </summary>
		private void putFolioVarRef(string ident, elmevio.odl.intf.types.query.ValueExpr expr)
		{
			if (idents.tryGet(ident) != null)
			{
				ocean.common.Err.info("Non-unique report query identifier " + ident);
				return;
			}
			idents = idents.put(ident, ident);
			folioVars = folioVars.add(elmevio.odl.intf.types.query.QueryVar.create(ident, wrapValue(expr)));
		}

		/// <summary>
		/// Inlines the query's value expression against env and the expression dictionary before
		/// wrapping it as a value variable.
		/// </summary>
		private void putVarRef(elmevio.odl.intf.types.query.QueryEnv env, elmevio.reportschema.document.VarRef @ref, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			string ident = @ref.getIdent();
			if (idents.tryGet(ident) != null)
			{
				ocean.common.Err.info("Non-unique report query identifier " + ident);
				return;
			}
			idents = idents.put(ident, ident);
			vars = vars.add(elmevio.odl.intf.types.query.QueryVar.create(ident, wrapValue(elmevio.logic.odl_rs.helpers.ExprInliner.inline(env, @ref.getQuery().getExpr().getExpr(), exprs, schema))));
		}

		/// <summary>
		/// The iterator's query is inlined against the outer env, with its ident passed to the
		/// inliner, and stored with the child node built for its content.
		/// </summary>
		private void putIter(elmevio.odl.intf.types.query.QueryEnv env, elmevio.reportschema.document.IterRef @ref, elmevio.odl.intf.types.query.RSQueryNode children, elmevio.odl.intf.types.query.ExprDict exprs)
		{
			string ident = @ref.getIdent();
			if (idents.tryGet(ident) != null)
			{
				ocean.common.Err.info("Non-unique report query identifier " + ident);
				return;
			}
			idents = idents.put(ident, ident);
			iters = iters.add(elmevio.odl.intf.types.query.QueryIter.create(ident, elmevio.logic.odl_rs.helpers.ExprInliner.inline(env, @ref.getQuery().getExpr(), exprs, schema, ident), children));
		}

		/// <summary>
		/// Stores a parser-error value so the failing identifier still exists in the query.
		/// </summary>
		private void putError(string ident, string expr)
		{
			if (idents.tryGet(ident) != null)
			{
				ocean.common.Err.info("Non-unique report query identifier " + ident);
				return;
			}
			idents = idents.put(ident, ident);
			vars = vars.add(elmevio.odl.intf.types.query.QueryVar.create(ident, wrapValue(elmevio.odl.intf.types.query.ValueExpr.createError(elmevio.odl.intf.types.datatypes.DataErrorInfo.createParser()))));
		}

		/// <summary>
		/// Stores a fixer error for an incorrect type at expression location; addWordy uses it for
		/// a part that fails its type check.
		/// </summary>
		private void putError(string ident)
		{
			if (idents.tryGet(ident) != null)
			{
				ocean.common.Err.info("Non-unique report query identifier " + ident);
				return;
			}
			idents = idents.put(ident, ident);
			vars = vars.add(elmevio.odl.intf.types.query.QueryVar.create(ident, wrapValue(elmevio.odl.intf.types.query.ValueExpr.createError(elmevio.odl.intf.types.datatypes.DataErrorInfo.createFixer(elmevio.odl.intf.types.fixer.FixerErrorInfo.create(elmevio.odl.intf.types.fixer.QueryFixerMsg.createTypes(elmevio.odl.intf.types.fixer.TypesFixerMsgType.createIncorrect()), elmevio.odl.intf.types.fixer.FixerErrorLocation.createExpression()))))));
		}

		/// <summary>
		/// Puts a value expression in the variable-expression form that QueryVar.create takes.
		/// </summary>
		private static elmevio.odl.intf.types.query.QueryVarExpr wrapValue(elmevio.odl.intf.types.query.ValueExpr expr)
		{
			elmevio.odl.intf.types.query.QueryVarExpr vexpr = elmevio.odl.intf.types.query.QueryVarExpr.createValueExpr(expr);
			return vexpr;
		}

		/// <summary>
		/// Inserting at index 0 makes index 0 the top, which peekCtx reads and popCtx removes.
		/// </summary>
		private void pushCtx(elmevio.logic.types.GridCtx nctx)
		{
			ctx = ctx.insert(0, nctx);
		}

		/// <summary>
		/// Popping an empty stack logs an internal error and leaves the stack as it is instead of
		/// throwing.
		/// </summary>
		private void popCtx()
		{
			if (ctx.size() == 0)
			{
				ocean.common.Err.info("internal error");
				return;
			}
			ctx = ctx.remove(0);
		}

		/// <summary>
		/// An empty stack logs an internal error and falls back to Other, so folio sums are then
		/// rejected.
		/// </summary>
		private elmevio.logic.types.GridCtx peekCtx()
		{
			elmevio.logic.types.GridCtx ctx;
			if (this.ctx.size() == 0)
			{
				ocean.common.Err.info("internal error");
				ctx = elmevio.logic.types.GridCtx.createOther();
			}
			else
			{
				ctx = this.ctx.get(0);
			}
			return ctx;
		}
	}
}

/*
 * Finds, renames, reformats and replaces the expression that a report selection points at, and
 * builds clipboard content for a UF expression. Each public entry point dispatches on the
 * selection kind. A caret leads to an expression element inside a paragraph, located by getExprIx.
 * A grid or iter selection leads to the base reference of that element. Edits put the changed
 * element back with put and setElems, write the content back through ReportManip.changeRSContent,
 * and wrap the new report in a NewManipResult. Renaming and parameter renaming instead rewrite the
 * whole report with a DataWalker and a visitor.
 */
using System;
using com.ms.vjsharp.lang;
using elmevio.manip.impl.data;
using elmevio.manip.intf.types;
using elmevio.odl.helpers;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.ufn.intf.types;
using elmevio.reportschema;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;
using elmevio.reportschema.clipboard;
using elmevio.manip.impl;
using elmevio.manip.impl.common;
using elmevio.manip.impl.common.helpers;
using elmevio.manip.impl.common.visitors;
using elmevio.manip.impl.expr;
using elmevio.manip.impl.helpers;
using elmevio.manip.impl.structmanip;
using elmevio.manip.impl.types;
using elmevio.manip.impl.complex.common;

namespace elmevio.manip.impl.complex.text
{
	/// <summary>
	/// The class has no fields and every member is static, so each call depends only on its
	/// arguments, and callers may invoke the entry points in any order.
	/// </summary>
	public class ExprManip
	{
		/// <summary>
		/// Builds an ExprOption for the selection. A caret yields an expression only when its
		/// suffix is inside a paragraph and an expression element sits at or beside it. Normal and
		/// table selections yield none. Grid and iter selections yield their base reference. Any
		/// other selection kind throws inconsistentSchema.
		/// </summary>
		public static ExprOption getExprInfo(ERSchema er, ReportSchema report, RSSel sel)
		{
			ExprOption result;
			if (sel.isCaret())
			{
				RSCaret caret = sel.asCaret();
				RSContent content = ReportManip.getContent(report, caret.getPrefix());
				RSCaretPtr sufix = caret.getSufix();
				// The && short-circuits, so asInside is called only after isInside has been
				// confirmed. Before/after-element carets and empty content fall through to none
				// here and do not throw.
				result = 
					(sufix.isInside() && sufix.asInside().getElemPtr().isPar()) ? 
					getExprInfoFromPar(getExprPar(content, sufix.asInside()), sufix.asInside().getElemPtr().asPar(), er, report, sel) :
					ExprOption.createNone();
			}
			else if (sel.isNormal() || sel.isTable())
				result = ExprOption.createNone();
			else if (sel.isGrid())
			{
				RSGridSel gridSel = sel.asGrid();
				RSContent content = ReportManip.getContent(report, gridSel.getGridPtr().getContent());
				RSGrid grid = getGrid(content, gridSel.getGridPtr().getPos());
				result = createExprOption(grid.getBaseRef(), er, report, sel);
			}
			else if (sel.isIter())
			{
				RSIterSel iterSel = sel.asIter();
				RSContent content = ReportManip.getContent(report, iterSel.getIterPtr().getContent());
				RSIter iter = getIter(content, iterSel.getIterPtr().getPos());
				result = createExprOption(iter.getBaseRef(), er, report, sel);
			}
			else
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();

			return result;
		}

		/// <summary>
		/// Normal and table selections return an empty result over the unchanged report, so
		/// renaming there is a no-op rather than an error.
		/// </summary>
		public static NewManipResult changeExprId(String exprId, ReportSchema report, RSSel sel)
		{
			NewManipResult result;
			if (sel.isCaret())
				result = changeExprId(exprId, report, sel.asCaret());
			else if (sel.isGrid())
				result = changeExprId(exprId, report, sel.asGrid());
			else if (sel.isIter())
				result = changeExprId(exprId, report, sel.asIter());
			else if (sel.isNormal() || sel.isTable())
				result = ResultHelper.createEmpty(report);
			else
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();

			return result;
		}

		/// <summary>
		/// Renames the identifier of the iter's base reference across the whole report, not only
		/// inside the iter.
		/// </summary>
		private static NewManipResult changeExprId(String exprId, ReportSchema report, RSIterSel sel)
		{
			RSContent content = ReportManip.getContent(report, sel.getIterPtr().getContent());
			RSIter iter = getIter(content, sel.getIterPtr().getPos());
			String oldId = iter.getBaseRef().getIdent();
			String newId = tryGetNewId(exprId, oldId, report);
			// A null from tryGetNewId means the rename is skipped, and the same report object is
			// wrapped in the result.
			if (newId != null)
				report = changeExprId(report, oldId, newId);

			return ResultHelper.createEmpty(report);
		}

		/// <summary>
		/// Returns null when the name is unchanged or not a legal identifier. It returns the
		/// requested name when no expression in the report uses it. Otherwise it asks
		/// IdentGenerator for a similar unused name. For example, renaming "a" to "b" while "b"
		/// exists yields getSimilarIdent("b", dict), where dict no longer holds "a".
		/// </summary>
		private static String tryGetNewId(String newId, String oldId, ReportSchema report)
		{
			//      if exprId is equal to baseRef then no changes
			if (StringImpl.equals(newId, oldId))
				return null;
			//      if idText not legal than no changes            
			if (!IdHelper.isIdLegal(newId))
				return null;
			//      if idText is in use with access to current var then 
			//        generate such idText with 'idText'           
			NewExprDict exprDict = ExpressionExtractor.extract(report, null);
			if (!exprDict.hasKey(newId))
				return newId;

			// The expression being renamed gives up its old id, so that id is removed before
			// generating, and the generator does not count it as taken.
			exprDict = exprDict.remove(oldId);
			return IdentGenerator.getSimilarIdent(newId, exprDict);
		}

		/// <summary>
		/// Same flow as the iter overload, applied to the grid's base reference.
		/// </summary>
		private static NewManipResult changeExprId(String exprId, ReportSchema report, RSGridSel sel)
		{
			RSContent content = ReportManip.getContent(report, sel.getGridPtr().getContent());
			RSGrid grid = getGrid(content, sel.getGridPtr().getPos());
			String oldId = grid.getBaseRef().getIdent();
			String newId = tryGetNewId(exprId, oldId, report);
			if (newId != null)
				report = changeExprId(report, oldId, newId);

			return ResultHelper.createEmpty(report);
		}

		/// <summary>
		/// Renames the expression at a caret inside a paragraph. tryGetId throws wrongData when no
		/// expression is adjacent. When the expression carries no id, tryGetId yields null and the
		/// report is returned unchanged.
		/// </summary>
		private static NewManipResult changeExprId(String exprId, ReportSchema report, RSCaret caret)
		{
			RSContent content = ReportManip.getContent(report, caret.getPrefix());
			RSCaretPtr sufix = caret.getSufix();

			RSCaretElemPtr elemPtr;
			if (sufix.isInside())
				if ((elemPtr = sufix.asInside().getElemPtr()).isPar())
				{
					RSPar par = getExprPar(content, sufix.asInside());
					String oldId = tryGetId(par, elemPtr.asPar());
					if (oldId != null)
					{
						String newId = tryGetNewId(exprId, oldId, report);
						if (newId != null)
							report = changeExprId(report, oldId, newId);
					}
				}
				else if (elemPtr.isAfterElem() || elemPtr.isBeforeElem())
					throw elmevio.manip.impl.err.ManipErrors.wrongData();
				else
					throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			else if (sufix.isEmptyContent())
				throw elmevio.manip.impl.err.ManipErrors.wrongData();
			else
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();

			return ResultHelper.createEmpty(report);
		}

		/// <summary>
		/// Runs two passes over the report with one walker and one environment built from the
		/// report's entity and value parameters. The first pass only collects every expression. The
		/// second rewrites ids through IdChangeVisitor and returns the new report.
		/// visitor1.getResult() is read after the first walk, so the passes must stay in this
		/// order.
		/// </summary>
		private static ReportSchema changeExprId(ReportSchema report, String oldExprId, String newExprId)
		{
			DataWalker walker1 = new DataWalker(null);
			ExpressionExtractorVisitor visitor1 = new ExpressionExtractorVisitor();
			DataEnv env = DataEnvHelpers.createEmpty(report.getEntityParams(), report.getValueParams());
			walker1.walk(env, report, visitor1);

			// The map holds exactly one pair, so only oldExprId is renamed in this pass.
			IdDict idDict = IdDict.EMPTY.put(oldExprId, newExprId);
			
			IdChangeVisitor visitor2 = new IdChangeVisitor(idDict, visitor1.getResult());
			ReportSchema rep = walker1.walk(env, report, visitor2);
			return rep;
		}

		/// <summary>
		/// Renames entity and value parameters throughout the report in one walk. The result
		/// carries no caret or shape.
		/// </summary>
		public static NewManipResult changeParamsNames( ReportSchema report, NamesDict entNames, NamesDict valNames)
		{
			DataWalker walker = new DataWalker(null);
			ParamsNamesChangerVisitor visitor = new ParamsNamesChangerVisitor(entNames, valNames);
			DataEnv env = DataEnvHelpers.createEmpty(report.getEntityParams(), report.getValueParams());
			report = walker.walk(env, report, visitor);
			return ResultHelper.createEmpty(report);
		}

		/// <summary>
		/// Wraps a UF expression as clipboard content. The content is one paragraph holding one
		/// expression element, styled from elemStyle. Its id comes from the attribute key and is
		/// made unique against the report's expressions. The clipboard is built as a cut paragraph
		/// at the start of the main content, in a data context whose iterator stack follows the
		/// tail's root path.
		/// </summary>
		public static RSClipboard tryGetUFExprContent(UFExpr expr, EntityTail tail, ReportSchema report, ERSchema schema, NewElemStyle elemStyle)
		{
			NewExprDict exprDict = ExpressionExtractor.extract(report, schema);
			String ident = IdentGenerator.getIdent(expr.getAttr().getKey(), exprDict);
			// The expression becomes a global query-variable reference, with empty text paired
			// with the UF value expression.
			Expr newExpr = Expr.mkExprWithId(ident, ExprKind.createGlobal(RSQueryVarRef.create(ValueExprWithText.create("", expr.getExpr()))));
			// Default formatting is plain with no break symbol. It is replaced only when the UF
			// expression supplies its own format.
			elmevio.reportschema.document.ExprFormat format = elmevio.reportschema.document.ExprFormat.create(elmevio.reportschema.document.ExprFormatKind.createPlain(), elmevio.reportschema.document.BreakSymbolFormat.createNone());
			elmevio.ufn.intf.types.ExprFormat ufFormat = expr.tryGetFormat();
			if (ufFormat != null)
				format = ExprManipHelper.convert(ufFormat);
			RSParElem elem = RSParElem.create(elemStyle.getFont(), RSParElemKind.createExpr(FormatExpr.create(newExpr, Formatting.create(format))));
			RSPar par = RSPar.create(elemStyle.getFont(), RSHTabPosArray.EMPTY, elemStyle.getMargin(), elemStyle.getBorder(), elemStyle.getTextAlign(), elemStyle.getDirection(), elemStyle.getLineSpacing(), elemStyle.getIndent(), RSParElems.EMPTY.add(elem), elemStyle.getAddBorderThickness());
			RSContent content = ContentHelper.createWith(RSContentElem.createPar(par));

			RSReportContPtr ptr;
			ptr = RSReportContPtr.create(ReportElemPtr.createMainContent(), RSContentPtr.EMPTY);
			RSIterRefArray stack = getStack(schema, expr.getEntity(), tail.getRootPath());
			DataContext context = DataContext.create(report.getEntityParams(), report.getValueParams(), stack);
			RSClipboard result = RSClipboard.createContent(ClipboardMaker.createCutParClipboard(schema, context, content, report, ptr)); 
			return result;
		}

		/// <summary>
		/// Builds the iterator stack for the clipboard context. It starts with an iterator over all
		/// of the entity, then walks rootPath from its last link to its first, pushing one link
		/// iterator per step and moving to the related entity. It ends with an iterator over all of
		/// the last entity reached. With two resolvable links [L0, L1], the result is [all(E), link
		/// L1 to E1, link L0 to E2, all(E2)], which is size + 2 entries.
		/// </summary>
		private static RSIterRefArray getStack(ERSchema schema, EntityRef entity, LinkPath rootPath)
		{
			RSIterRefArray result = RSIterRefArray.EMPTY;
			RSIterRefArray stack = result.add(mkIterRef(DomainExpr.createAll(entity)));
			result = stack;
			int i = rootPath.size();
			for (int pos = i - 1; pos >= 0; pos--)
			{
				EntityRef nextEntity;
				// If a link's relationship cannot be resolved, the method returns stack, the array
				// captured right after the first push, rather than result.
				if ((nextEntity = tryGetNextEntity(schema, entity, rootPath.get(pos))) == null)
					return stack;

				// Each step is a domain reached by following a one-link path from a local
				// environment reference to the next entity.
				DomainExpr domExpr = DomainExpr.mkLink(EnvRef.create(EnvRefKind.mkLocal(0, 0), nextEntity), LinkPath.EMPTY.add(rootPath.get(pos)));
				result = result.add(mkIterRef(domExpr));
				entity = nextEntity;
			}

			return result.add(mkIterRef(DomainExpr.createAll(entity)));
		}

		/// <summary>
		/// Creates an unnamed iterator over the domain. Its filter is the constant boolean "true"
		/// and its sort order is empty, so every row of the domain passes in no particular order.
		/// </summary>
		private static IterRef mkIterRef(DomainExpr dExpr)
		{
			IterRef iterRef = IterRef.create("", RSQueryBaseRef.create(OrderedForExpr.create(ForExpr.mkForEntity(dExpr, ValueExprWithText.create("", ValueExpr.createConstVal(TypedValue.create("true", DataType.createBoolean())))), SortOrder.EMPTY)));
			return iterRef;
		}

		/// <summary>
		/// Returns null when the relationship named by the link is absent from the schema. A link
		/// with getForward false leads to the relationship's target entity, and a forward link
		/// leads to its source entity.
		/// </summary>
		private static EntityRef tryGetNextEntity(ERSchema schema, EntityRef entity, RelLink relLink)
		{
			Relationship relationship;
			if ((relationship = RelLinkHelper.tryGetRelationship(relLink, schema.getRels())) == null)
				return null;
			
			return (!relLink.getForward()) ? relationship.getEntTo() : relationship.getEntFrom();
		}

		/// <summary>
		/// Only a caret selection can change an expression's format. Grid, iter, normal and table
		/// selections return an empty result over the unchanged report.
		/// </summary>
		public static NewManipResult changeExprFromat(elmevio.reportschema.document.ExprFormat format, ReportSchema report, RSSel sel)
		{
			NewManipResult result;
			if (sel.isCaret())
				result = changeExprFormat(format, report, sel.asCaret());
			else if (sel.isGrid() || sel.isIter() || sel.isNormal() || sel.isTable())
				result = ResultHelper.createEmpty(report);
			else
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();

			return result;
		}

		/// <summary>
		/// Replaces the formatting of the expression at the caret. Empty content,
		/// before/after-element carets and carets with no adjacent expression are all no-ops. On
		/// success the result keeps the original caret, so the cursor stays in place.
		/// </summary>
		private static NewManipResult changeExprFormat(elmevio.reportschema.document.ExprFormat format, ReportSchema report, RSCaret caret)
		{
			RSContent content = ReportManip.getContent(report, caret.getPrefix());
			RSCaretPtr sufix = caret.getSufix();

			NewManipResult result;
			if (sufix.isEmptyContent())
				result = ResultHelper.createEmpty(report);
			else if (sufix.isInside())
			{
				RSCaretInsidePtr ptr = sufix.asInside();
				RSCaretElemPtr elemPtr = ptr.getElemPtr();
				if (elemPtr.isBeforeElem() || elemPtr.isAfterElem())
					result = ResultHelper.createEmpty(report);
				else if (elemPtr.isPar())
				{
					RSPar par = getExprPar(content, sufix.asInside());
					FormatExpr expr = tryGetFormatExpr(par, elemPtr.asPar());
					if (expr != null)
					{
						// The new Formatting is built only from format, so any previous formatting
						// of this expression is dropped entirely.
						expr = expr.setFormatting(Formatting.create(format));
						par = changeFormatExprInPar(par, elemPtr.asPar(), expr);

						// The paragraph must be written into its content and then into the report,
						// in that order, or the change is lost.
						content = setExprPar(content, sufix.asInside(), par);
						result = ResultHelper.createWithCaret(ReportManip.changeRSContent(report, caret.getPrefix(), content), ManipShape.EMPTY, caret);
					}
					else 
						result = ResultHelper.createEmpty(report);
				}
				else
					throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			else
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();

			return result;
		}

		/// <summary>
		/// Returns the expression element at or beside the caret, or null when getExprIx finds
		/// none. Unknown element kinds throw inconsistentSchema.
		/// </summary>
		private static FormatExpr tryGetFormatExpr(RSPar par, RSCaretParPtr ptr)
		{
			int ix = getExprIx(par, ptr);
			if (ix == -1)
				return null;

			RSParElemKind kind = par.getElems().get(ix).getKind();
			if (kind.isExpr())
				return kind.asExpr();
			else if (kind.isText() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage() || kind.isAnchor())
				return null;
			else
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
		}

		/// <summary>
		/// The two environment lookups differ only in the fourth argument. The last argument is
		/// true here, for paragraph expressions, and false in the base-reference overload. Only the
		/// first environment's expression list is kept in the option.
		/// </summary>
		private static ExprOption createExprOption(FormatExpr expr, ERSchema er, ReportSchema report, RSSel sel)
		{
			ExtendedEnv left = BaseRefFunctions.getCurrentExprEnv(er, report, sel, false, true);
			ExtendedEnv right = BaseRefFunctions.getCurrentExprEnv(er, report, sel, true, true);

			return ExprOption.createExpr(ExprWithEnvs.create(ExprHolder.createExpr(expr), left.getEnv(), right.getEnv(), left.getExprs()));
		}

		/// <summary>
		/// Same as the FormatExpr overload, but the expression holder wraps a base reference, and
		/// the last environment flag is false.
		/// </summary>
		private static ExprOption createExprOption(IterRef expr, ERSchema er, ReportSchema report, RSSel sel)
		{
			ExtendedEnv left = BaseRefFunctions.getCurrentExprEnv(er, report, sel, false, false);
			ExtendedEnv right = BaseRefFunctions.getCurrentExprEnv(er, report, sel, true, false);

			return ExprOption.createExpr(ExprWithEnvs.create(ExprHolder.createBaseRef(expr), left.getEnv(), right.getEnv(), left.getExprs()));
		}

		/// <summary>
		/// Returns the iter at pos. Any other known element kind throws internalError, because the
		/// selection pointer does not match the content. An unknown kind throws inconsistentSchema.
		/// </summary>
		private static RSIter getIter(RSContent content, int pos)
		{
			RSContentElem elem = content.getElems().get(pos);
			if (elem.isIter())
				return elem.asIter();

			if (elem.isPar() || elem.isTable() || elem.isGrid() || elem.isPageBr() || elem.isChart())
				throw elmevio.manip.impl.err.ManipErrors.internalError();

			throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
		}

		/// <summary>
		/// Grid counterpart of getIter, with the same error split.
		/// </summary>
		private static RSGrid getGrid(RSContent content, int pos)
		{
			RSContentElem elem = content.getElems().get(pos);
			if (elem.isGrid())
				return elem.asGrid();

			if (elem.isPar() || elem.isTable() || elem.isIter() || elem.isPageBr() || elem.isChart())
				throw elmevio.manip.impl.err.ManipErrors.internalError();

			throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
		}

		/// <summary>
		/// Normal and table selections leave the report unchanged. Unknown selection kinds throw
		/// inconsistentSchema.
		/// </summary>
		public static NewManipResult changeExpr(ERSchema schema, String expr, ReportSchema report, RSSel sel, UFNames ufn)
		{
			NewManipResult result;
			if (sel.isCaret())
				result = changeExpr(schema, expr, report, sel.asCaret(), ufn);
			else if (sel.isGrid())
				result = changeExpr(schema, expr, report, sel.asGrid(), ufn);
			else if (sel.isIter())
				result = changeExpr(schema, expr, report, sel.asIter(), ufn);
			else if (sel.isNormal() || sel.isTable())
				result = ResultHelper.createEmpty(report);
			else
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();

			return result;
		}

		/// <summary>
		/// Parses the new text in the grid's data context under the grid's existing id. If the
		/// result cannot act as an iterator, for example a constant or an aggregation, the report
		/// is returned unchanged. Otherwise only the iterator of the base reference's ordered query
		/// is replaced, and the grid is put back at the same position.
		/// </summary>
		private static NewManipResult changeExpr(ERSchema schema, String expr, ReportSchema report, RSGridSel sel, UFNames ufn)
		{
			RSContent content = ReportManip.getContent(report, sel.getGridPtr().getContent());
			RSReportContPtr context = sel.getGridPtr().getContent();
			RSGrid grid = getGrid(content, sel.getGridPtr().getPos());

			// The environment is derived from the data context at the grid's containing content,
			// so names visible at that point resolve.
			DataEnv initialEnv = DataContextUtil.createInitialEnv(schema, DataContextUtil.getDataContext(report, context));
			String idText = grid.getBaseRef().getIdent();
			Expr mainExpr = getExpr(expr, schema, initialEnv, report, ufn, context, idText);
			// tryGetForExpr throws wrongData when the parsed expression carries no id. It returns
			// null when the expression is local or an error.
			ForExpr forExpr = tryGetForExpr(mainExpr, schema, initialEnv, report, ufn, context);

			if (forExpr == null)
				return ResultHelper.createEmpty(report);
			else
			{
				IterRef ir = setBaseRef(grid.getBaseRef(), forExpr);
				grid = grid.setBaseRef(ir);
				RSContentElems elems = content.getElems();
				elems = elems.put(sel.getGridPtr().getPos(), RSContentElem.createGrid(grid));
				content = content.setElems(elems);
				return ResultHelper.createEmpty(ReportManip.changeRSContent(report, context, content));
			}
		}

		/// <summary>
		/// Iter counterpart of the grid overload, with the same parse, conversion and write-back
		/// steps.
		/// </summary>
		private static NewManipResult changeExpr(ERSchema schema, String expr, ReportSchema report, RSIterSel sel, UFNames ufn)
		{
			RSContent content = ReportManip.getContent(report, sel.getIterPtr().getContent());
			RSReportContPtr context = sel.getIterPtr().getContent();
			RSIter iter = getIter(content, sel.getIterPtr().getPos());

			DataEnv initialEnv = DataContextUtil.createInitialEnv(schema, DataContextUtil.getDataContext(report, context));
			String idText = iter.getBaseRef().getIdent();
			Expr mainExpr = getExpr(expr, schema, initialEnv, report, ufn, context, idText);
			ForExpr forExpr = tryGetForExpr(mainExpr, schema, initialEnv, report, ufn, context);

			if (forExpr == null)
				return ResultHelper.createEmpty(report);
			else
			{
				IterRef ir = setBaseRef(iter.getBaseRef(), forExpr);
				iter = iter.setBaseRef(ir);
				RSContentElems elems = content.getElems();
				elems = elems.put(sel.getIterPtr().getPos(), RSContentElem.createIter(iter));
				content = content.setElems(elems);
				return ResultHelper.createEmpty(ReportManip.changeRSContent(report, context, content));
			}
		}

		/// <summary>
		/// Replaces the expression element at a caret inside a paragraph with newly parsed text,
		/// keeping its formatting. Any other caret throws wrongData. tryGetId also throws wrongData
		/// when no expression is adjacent, so this path only replaces an existing expression
		/// element and never inserts one.
		/// </summary>
		private static NewManipResult changeExpr(ERSchema schema, String expr, ReportSchema report, RSCaret caret, UFNames ufn)
		{
			RSContent content = ReportManip.getContent(report, caret.getPrefix());
			RSCaretPtr sufix = caret.getSufix();

			if (sufix.isInside() && sufix.asInside().getElemPtr().isPar())
			{
				RSPar par = getExprPar(content, sufix.asInside());
				
				DataEnv initialEnv = DataContextUtil.createInitialEnv(schema, DataContextUtil.getDataContext(report, caret.getPrefix()));
				String idText = tryGetId(par, sufix.asInside().getElemPtr().asPar());
				bool isNew = false;
				// An expression without an id is parsed with an empty id, and a fresh id is
				// generated against the report's expressions afterwards.
				if (idText == null)
				{
					idText = "";
					isNew = true;
				}
				Expr newExpr = getExpr(expr, schema, initialEnv, report, ufn, caret.getPrefix(), idText);
				if (isNew)
				{
					NewExprDict exprDict = ExpressionExtractor.extract(report, schema);
					newExpr = ExprHelper.changeExprId(newExpr, exprDict);
				}
				par = changeExprInPar(par, sufix.asInside().getElemPtr().asPar(), newExpr);
				content = setExprPar(content, sufix.asInside(), par);
				
				return ResultHelper.createEmpty(ReportManip.changeRSContent(report, caret.getPrefix(), content));
			}
			else
				throw elmevio.manip.impl.err.ManipErrors.wrongData();
		}

		/// <summary>
		/// First collects every existing expression in the report with a walk in env. It then
		/// derives the grid environment for the context and parses the text with a parser that
		/// knows the schema, both environments, the UF names, the target id and the existing
		/// expressions. The parse result is unwrapped to its Expr.
		/// </summary>
		private static Expr getExpr(String expr, ERSchema schema, DataEnv env, ReportSchema report, UFNames ufn, RSReportContPtr context, String idText)
		{
			DataWalker walker = new DataWalker(null);
			ExpressionExtractorVisitor visitor1 = new ExpressionExtractorVisitor();
			walker.walk(env, report, visitor1);

			DataEnv gridEnv = GridEnvExtractor.getGridEnv(schema, env, report, context);
			ExprParser exprParser = new ExprParser(schema, env, gridEnv, ufn, idText, visitor1.getResult());

			Expr result = exprParser.parse(expr).getExpr();
			return result;
		}

		/// <summary>
		/// Uses a fresh parser with an empty id and an empty expression dictionary, only to turn an
		/// attribute reference into a ForExpr.
		/// </summary>
		private static ForExpr convertToForExpr(AttrValueExpr attr, ERSchema schema, DataEnv env, ReportSchema report, UFNames ufn, RSReportContPtr context)
		{
			DataEnv gridEnv = GridEnvExtractor.getGridEnv(schema, env, report, context);
			ExprParser parser = new ExprParser(schema, env, gridEnv, ufn, "", NewExprDict.EMPTY);
			return parser.convertToForExpr(attr);
		}

		private static ForExpr tryGetForExpr(Expr e, ERSchema schema, DataEnv env, ReportSchema report, UFNames ufn, RSReportContPtr context)
		{
			ForExpr result;
			if (e.isExprWithId())
				result = tryGetForExpr(e.asExprWithId().getExpr(), schema, env, report, ufn, context);
			else if (e.isGlobal() || e.isLocal() || e.isError())
				throw elmevio.manip.impl.err.ManipErrors.wrongData();
			else
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();

			return result;
		}

		/// <summary>
		/// A global expression is unwrapped twice: from its query-variable reference, then from its
		/// text pair, to reach the value expression.
		/// </summary>
		private static ForExpr tryGetForExpr(ExprKind expr, ERSchema schema, DataEnv env, ReportSchema report, UFNames ufn, RSReportContPtr context)
		{
			ForExpr result;
			if (expr.isGlobal())
				result = tryGetForExpr(expr.asGlobal().getExpr().getExpr(), schema, env, report, ufn, context);
			else if (expr.isLocal() || expr.isError())
				result = null;
			else
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();

			return result;
		}

		/// <summary>
		/// Only a ForExpr, returned as is, or an attribute, converted through the parser, can
		/// become an iterator. Every other listed kind yields null, and an unlisted kind throws
		/// inconsistentSchema.
		/// </summary>
		private static ForExpr tryGetForExpr(ValueExpr expr, ERSchema schema, DataEnv env, ReportSchema report, UFNames ufn, RSReportContPtr context)
		{
			ForExpr result;

			if (expr.isConstVal() || expr.isParentheses() || expr.isValueParam() || expr.isUnary() || expr.isBinaryExpr() || expr.isMultiExpr()
				||expr.isValueRef() || expr.isValueRef() || expr.isAggregation() || expr.isCmpMany() || expr.isExists() || expr.isCount()
				||expr.isExprRef() || expr.isError() || expr.isSpecialSql() || expr.isAggregationWithRef() || expr.isCmpManyWithRef()
				||expr.isExistsWithRef() || expr.isCountWithRef() || expr.isHierarchyExpr())
				result = null;
			else if (expr.isForExpr())
				result = expr.asForExpr();
			else if (expr.isAttribute())
			{
				AttrValueExpr attr = expr.asAttribute();
				result = convertToForExpr(attr, schema, env, report, ufn, context);
			}
			else
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();

			return result;
		}

		/// <summary>
		/// Keeps the existing ordered query, whose sort order is part of OrderedForExpr, and swaps
		/// only its iterator through setIter.
		/// </summary>
		private static IterRef setBaseRef(IterRef iterRef, ForExpr forExpr)
		{
			OrderedForExpr orderedForExpr = iterRef.getQuery().getExpr();
			orderedForExpr = orderedForExpr.setIter(forExpr);
			return iterRef.setQuery(RSQueryBaseRef.create(orderedForExpr));
		}

		/// <summary>
		/// Throws wrongData when no expression is adjacent to the caret. Otherwise it returns
		/// whatever IdHelper extracts from the expression, which may be null.
		/// </summary>
		private static String tryGetId(RSPar par, RSCaretParPtr ptr)
		{
			int exprIx = getExprIx(par, ptr);
			if (exprIx == -1)
				throw elmevio.manip.impl.err.ManipErrors.wrongData();

			RSParElems parElems = par.getElems();

			RSParElemKind kind = parElems.get(exprIx).getKind();
			if (kind.isExpr())
			{
				Expr expr = kind.asExpr().getExpr();
				return IdHelper.tryGetId(expr);
			}
			else if (kind.isText() || kind.isBr() || kind.isHTab() || kind.isNbsp() || kind.isImage() || kind.isAnchor())
				throw elmevio.manip.impl.err.ManipErrors.wrongData();
			else
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
		}

		/// <summary>
		/// Changes only the element's kind, through setKind on the existing element, so the
		/// element's other settings are not rebuilt here.
		/// </summary>
		private static RSPar changeFormatExprInPar(RSPar par, RSCaretParPtr ptr, FormatExpr expr)
		{
			int ix = getExprIx(par, ptr);
			if (ix == -1)
				throw elmevio.manip.impl.err.ManipErrors.wrongData();

			RSParElems elems = par.getElems();
			RSParElem elem = elems.get(ix);

			elems = elems.put(ix, elem.setKind(RSParElemKind.createExpr(expr)));
			RSPar retPar = par.setElems(elems);
			return retPar;
		}

		/// <summary>
		/// Keeps the element's current Formatting and swaps in the new expression. The element at
		/// the index must already be an expression, or wrongData is thrown.
		/// </summary>
		private static RSPar changeExprInPar(RSPar par, RSCaretParPtr ptr, Expr expr)
		{
			int ix = getExprIx(par, ptr);
			if (ix == -1)
				throw elmevio.manip.impl.err.ManipErrors.wrongData();

			RSParElems elems = par.getElems();
			RSParElem elem = elems.get(ix);

			if (!elem.getKind().isExpr())
				throw elmevio.manip.impl.err.ManipErrors.wrongData();

			Formatting frmt = elem.getKind().asExpr().getFormatting();

			elems = elems.put(ix, elem.setKind(RSParElemKind.createExpr(FormatExpr.create(expr, frmt))));
			RSPar retPar = par.setElems(elems);
			return retPar;
		}

		/// <summary>
		/// Overwrites the content element at the pointer's position with the paragraph. The pointer
		/// must address a paragraph, or internalError is thrown.
		/// </summary>
		private static RSContent setExprPar(RSContent content, RSCaretInsidePtr ptr, RSPar par)
		{
			if (!ptr.getElemPtr().isPar())
				throw elmevio.manip.impl.err.ManipErrors.internalError();

			RSContentElems elems = content.getElems();
			elems = elems.put(ptr.getPos(), RSContentElem.createPar(par));
			content = content.setElems(elems);

			return content;
		}

		/// <summary>
		/// Returns the content element at the pointer position as a paragraph. Before/after-element
		/// pointers are an internal error, because callers check isPar first.
		/// </summary>
		private static RSPar getExprPar(RSContent content, RSCaretInsidePtr ptr)
		{
			RSCaretElemPtr elemPtr = ptr.getElemPtr();
			if (elemPtr.isPar())
				return content.getElems().get(ptr.getPos()).asPar();
			else if (elemPtr.isAfterElem() || elemPtr.isBeforeElem())
				throw elmevio.manip.impl.err.ManipErrors.internalError();
			else
				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
		}

		/// <summary>
		/// Yields none when the caret touches no expression element.
		/// </summary>
		private static ExprOption getExprInfoFromPar(RSPar par, RSCaretParPtr ptr, ERSchema er, ReportSchema report, RSSel sel)
		{
			FormatExpr expr = tryGetFormatExpr(par, ptr);
			if (expr == null)
				return ExprOption.createNone();

			return createExprOption(expr, er, report, sel);
		}

		/// <summary>
		/// Maps a caret in a paragraph to the index of the expression element it is on or touching,
		/// or -1 if there is none. For elements [Text "ab", Expr, Text "cd"]: a caret at char 0,
		/// left side of "cd", gives 1. A caret at char 1, right side of "ab", gives 1. A caret at
		/// char 0, right side of "ab", gives -1.
		/// </summary>
		public static int getExprIx(RSPar par, RSCaretParPtr ptr)
		{
			RSParElems parElems = par.getElems();
			
			int parPos;
			if (ptr.isParEnd())
			{
				// At the paragraph end, only a trailing expression counts. An empty paragraph
				// gives -1.
				if (parElems.size() > 0 && parElems.get(parElems.size()-1).getKind().isExpr())
					parPos = parElems.size()-1;
				else
					parPos = -1;
			}
			else
			{
				RSCaretElemPar elemPar = ptr.asInside();
				parPos = elemPar.getParPos();
				RSParElem elem = parElems.get(parPos);

				// A caret placed on an expression element itself selects it, whatever its side.
				if (elem.getKind().isExpr())
					return parPos;

				// The caret counts as touching a neighbour only at a boundary. That means the left
				// side of a text's first character or of a non-text element, which steps back one
				// element. It also means the right side of a text's last character or of a
				// non-text element, which steps forward one element.
				if (((elem.getKind().isText()) && (elemPar.getParElemPtr().asTextPos().getCharPos() == 0) && 
					(elemPar.getParElemPtr().asTextPos().getSide().isLeft())) || 
						((!elem.getKind().isText()) && (elemPar.getParElemPtr().asOther().isLeft())))
					parPos += -1;
				else if (((elem.getKind().isText()) && (elemPar.getParElemPtr().asTextPos().getCharPos() == StringImpl.length(elem.getKind().asText()) - 1) && 
					(elemPar.getParElemPtr().asTextPos().getSide().isRight())) ||
						((!elem.getKind().isText()) && (elemPar.getParElemPtr().asOther().isRight())))
						parPos++;
				else
					return -1;

				// Stepping back from the first element or forward from the last element leaves the
				// paragraph, so -1 is returned.
				if (parPos < 0 || parPos > parElems.size() - 1)
					return -1;

				// The neighbour qualifies only if it is itself an expression element.
				elem = parElems.get(parPos);
				if (elem.getKind().isExpr())
					return parPos;

				return -1;
			}

			return parPos;
		}
	}
}

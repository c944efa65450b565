/*
 * Edits the list of conditional content modifiers on a report content element; each modifier pairs
 * a title, a parsed expression, a conditional selection and a style modifier. Each public method
 * finds the content through the selection and builds a new modifier list. It then writes the
 * content back into the report with ReportManip.changeRSContent and wraps the report with
 * ResultHelper.createEmpty. add and change parse expression text in the data and grid environment
 * of the content's location, while remove and move only drop or reorder existing entries. Indices
 * at or past a list's size, and selections that cannot become conditional, return the report
 * unchanged.
 */
using System;

using elmevio.odl.intf.types.erschema;
using elmevio.ufn.intf.types;
using Expr = elmevio.reportschema.document.Expr;
using FormatExpr = elmevio.reportschema.document.FormatExpr;
using NewManipResult = elmevio.manip.impl.types.NewManipResult;
using RSCondSel = elmevio.reportschema.document.RSCondSel;
using RSContent = elmevio.reportschema.document.RSContent;
using RSContentModifier = elmevio.reportschema.document.RSContentModifier;
using RSStyleModifier = elmevio.reportschema.document.RSStyleModifier;

namespace elmevio.manip.impl.complex
{
	/// <summary>
	/// Holds no state: every method is static and the only field is the constant used to name newly
	/// parsed modifier expressions.
	/// </summary>
	public class ContentModifiers
	{
		//-----Fields for module : ContentModifiers
		private const System.String COND_SEL_EXPR_NAME = "conditional_sel_expr_name";

		//-----Methods for module : ContentModifiers
		//-----Methods for use case : ContentModifiers.add
		/// <summary>
		/// Generated from method : add in file : ContentModifiers.til
		/// ([] out, [] inout, [] in)
		/// </summary>
		/// <param name="schema">IN</param>
		/// <param name="report">IN</param>
		/// <param name="title">IN</param>
		/// <param name="exprStr">IN</param>
		/// <param name="smod">IN</param>
		/// <param name="sel">IN</param>
		/// <param name="ufn">IN</param>
		/// <param name="gridCells">IN</param>
		public static NewManipResult add(ERSchema schema, elmevio.reportschema.document.ReportSchema report, System.String title, System.String exprStr, RSStyleModifier smod, elmevio.reportschema.selAndPtrs.RSSel sel, UFNames ufn, java.lang.Boolean gridCells)
		{
			NewManipResult result;

			// The do/while(false) block lets a break jump straight to the single return with
			// result already assigned.
			do
			{
				// A selection that cannot be turned into a conditional selection ends the
				// operation with the report unchanged.
				var _subject_1 = elmevio.manip.impl.helpers.SelHelper.tryConvertSelToCondSel(sel, gridCells);
				if ((_subject_1 == null))
				{
					result = elmevio.manip.impl.helpers.ResultHelper.createEmpty(report);

					break;
				}
				var condSel = _subject_1;
				// The content pointer comes from the original selection, not from condSel, and
				// serves both to find the content and to derive its data context.
				var ptr = ContentSel.getContentPtr(sel);
				var content = elmevio.manip.impl.structmanip.ReportManip.getContent(report, ptr);
				var initialEnv = elmevio.manip.impl.data.DataContextUtil.createInitialEnv(schema, elmevio.manip.impl.data.DataContextUtil.getDataContext(report, ptr));
				var exprDict = elmevio.manip.impl.common.ExpressionExtractor.extract(report, schema);
				var env = elmevio.manip.impl.data.GridEnvExtractor.getGridEnv(schema, initialEnv, report, ptr);
				// The parser gets the initial environment of the content's data context, the grid
				// environment at ptr and the report's existing expression dictionary; the empty
				// string is the id the new expression starts with.
				elmevio.manip.impl.expr.ExprParser exprParser = new elmevio.manip.impl.expr.ExprParser(schema, initialEnv, env, ufn, "", exprDict);
				FormatExpr format = exprParser.parse(exprStr);
				// The parsed expression is renamed from the empty id using COND_SEL_EXPR_NAME and
				// the report's expression dictionary; only the inner Expr of the FormatExpr is
				// stored in the modifier.
				format = elmevio.manip.impl.expr.ExprHelper.changeExprId(format, exprDict, COND_SEL_EXPR_NAME);
				Expr expr = format.getExpr();
				var contentModifier = RSContentModifier.create(title, expr, condSel, smod);
				// The new modifier is appended after the existing ones, so it ends up last in
				// order.
				content = content.setContentModifiers(content.getContentModifiers().add(contentModifier));

				// The updated content is written back at ptr, and the returned report, not the
				// caller's, goes into the result.
				report = elmevio.manip.impl.structmanip.ReportManip.changeRSContent(report, ptr, content);
				result = elmevio.manip.impl.helpers.ResultHelper.createEmpty(report);
			}
			while (false);


			return result;
		}
		//-----Methods for use case : ContentModifiers.remove
		/// <summary>
		/// Generated from method : remove in file : ContentModifiers.til
		/// ([] out, [] inout, [] in)
		/// </summary>
		/// <param name="report">IN</param>
		/// <param name="sel">IN</param>
		/// <param name="ix">IN</param>
		/// <param name="ixx">IN</param>
		public static NewManipResult remove(elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSSel sel, System.Int32 ix, System.Int32 ixx)
		{
			// contentArray holds content and pointer pairs for the selection; ixx picks one entry
			// and ix picks a modifier inside that entry's content.
			var contentArray = getContentArray(report, sel);
			// An ixx at or past the array's size skips the edit, and the report is returned as it
			// came in.
			if (ixx < contentArray.size())
			{
				var content = contentArray.get(ixx).getContent();
				var ptr = contentArray.get(ixx).getPtr();
				var modifiers = content.getContentModifiers();
				if (ix < modifiers.size())
				{
					// remove(ix) drops one modifier, and the rest keep their relative order.
					content = content.setContentModifiers(modifiers.remove(ix));

					report = elmevio.manip.impl.structmanip.ReportManip.changeRSContent(report, ptr, content);
				}
			}

			var result = elmevio.manip.impl.helpers.ResultHelper.createEmpty(report);


			return result;
		}
		//-----Methods for use case : ContentModifiers.move
		/// <summary>
		/// Generated from method : move in file : ContentModifiers.til
		/// ([] out, [] inout, [] in)
		/// </summary>
		/// <param name="report">IN</param>
		/// <param name="sel">IN</param>
		/// <param name="from">IN</param>
		/// <param name="to">IN</param>
		/// <param name="ixx">IN</param>
		public static NewManipResult move(elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSSel sel, System.Int32 from, System.Int32 to, System.Int32 ixx)
		{
			var contentArray = getContentArray(report, sel);
			if (ixx < contentArray.size())
			{
				var content = contentArray.get(ixx).getContent();
				var ptr = contentArray.get(ixx).getPtr();
				var modifiers = content.getContentModifiers();
				// Both indices must be below the current size, so with three modifiers from and to
				// can each be at most 2.
				if (from < modifiers.size() && to < modifiers.size())
				{
					// Example: [A,B,C] with from 2 and to 0 takes C, removes it to give [A,B],
					// then inserts it at 0 to give [C,A,B]; to counts positions in the shortened
					// list.
					var mod = modifiers.get(from);

					content = content.setContentModifiers(modifiers.remove(from).insert(to, mod));

					report = elmevio.manip.impl.structmanip.ReportManip.changeRSContent(report, ptr, content);
				}
			}

			var result = elmevio.manip.impl.helpers.ResultHelper.createEmpty(report);


			return result;
		}
		//-----Methods for use case : ContentModifiers.change
		/// <summary>
		/// Generated from method : change in file : ContentModifiers.til
		/// ([] out, [] inout, [] in)
		/// </summary>
		/// <param name="schema">IN</param>
		/// <param name="report">IN</param>
		/// <param name="sel">IN</param>
		/// <param name="ix">IN</param>
		/// <param name="ixx">IN</param>
		/// <param name="mod">IN</param>
		/// <param name="ufn">IN</param>
		public static NewManipResult change(ERSchema schema, elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSSel sel, System.Int32 ix, System.Int32 ixx, elmevio.reportschema.CondSelModifierInfo mod, UFNames ufn)
		{
			// Uses the same ixx and ix addressing as remove.
			var contentArray = getContentArray(report, sel);
			if (ixx < contentArray.size())
			{
				var content = contentArray.get(ixx).getContent();
				var ptr = contentArray.get(ixx).getPtr();
				var modifiers = content.getContentModifiers();
				if (ix < modifiers.size())
				{
					// Each part of the existing modifier is kept unless the matching getter on mod
					// returns non-null.
					var modif = modifiers.get(ix);
					System.String title = modif.getTitle();
					Expr expr = modif.getExpr();
					RSStyleModifier styleMod = modif.getModifier();
					if ((null) != mod.tryGetTitle())
					{
						title = mod.tryGetTitle();
					}
					if ((null) != mod.tryGetExpr())
					{
						var initialEnv = elmevio.manip.impl.data.DataContextUtil.createInitialEnv(schema, elmevio.manip.impl.data.DataContextUtil.getDataContext(report, ptr));
						// The existing expression's id is reused when it has one. Otherwise
						// parsing starts from the empty id and the result is renamed with
						// COND_SEL_EXPR_NAME, as in add.
						var xid = elmevio.manip.impl.common.helpers.IdHelper.tryGetId(content.getContentModifiers().get(ix).getExpr());
						System.Boolean changeId = false;
						if ((null) == xid)
						{
							xid = "";
							changeId = true;
						}
						// Unlike add, the parser's dictionary is collected by walking the report
						// from initialEnv with ExpressionExtractorVisitor.
						// ExpressionExtractor.extract is called only when a rename is needed.
						var exprDictVisitor = new elmevio.manip.impl.common.visitors.ExpressionExtractorVisitor();
						var dictWalker = new elmevio.manip.impl.common.DataWalker(null);
						dictWalker.walk(initialEnv, report, exprDictVisitor);
						var env = elmevio.manip.impl.data.GridEnvExtractor.getGridEnv(schema, initialEnv, report, ptr);
						elmevio.manip.impl.expr.ExprParser exprParser = new elmevio.manip.impl.expr.ExprParser(schema, initialEnv, env, ufn, xid, exprDictVisitor.getResult());
						FormatExpr formatExpr = exprParser.parse(mod.tryGetExpr());
						if (changeId)
						{
							var exprDict = elmevio.manip.impl.common.ExpressionExtractor.extract(report, schema);
							formatExpr = elmevio.manip.impl.expr.ExprHelper.changeExprId(formatExpr, exprDict, COND_SEL_EXPR_NAME);
						}
						expr = formatExpr.getExpr();
					}
					if (null != mod.tryGetModifier())
					{
						styleMod = mod.tryGetModifier();
					}
					// The selection is converted only when mod specifies gridCells; otherwise the
					// existing selection is reused.
					RSCondSel condSel = modif.getSelection();
					if ((null) != mod.tryGetGridCells())
					{
						condSel = changeGridCells(modif.getSelection(), mod.tryGetGridCells().booleanValue());
					}
					var xmodif = RSContentModifier.create(title, expr, condSel, styleMod);

					// put(ix, ...) replaces the modifier at its current position, so the order of
					// modifiers is kept.
					content = content.setContentModifiers(content.getContentModifiers().put(ix, xmodif));
					report = elmevio.manip.impl.structmanip.ReportManip.changeRSContent(report, ptr, content);
				}
			}

			var result = elmevio.manip.impl.helpers.ResultHelper.createEmpty(report);


			return result;
		}
		//-----Internal methods for module : ContentModifiers
		//-----internal method : ContentModifiers.changeGridCells
		private static RSCondSel changeGridCells(RSCondSel sel, System.Boolean gridCells)
		{
			// Switches a grid conditional selection between its whole-grid and per-cell forms:
			// grid becomes gridCells when gridCells is true, and gridCells becomes grid when it is
			// false. The other two grid combinations, and normal, iteration and table selections,
			// are returned as is. Any other kind throws inconsistentSchema.
			do
			{
				if (sel.isGrid())
				{
					if (gridCells)
					{
						return RSCondSel.createGridCells(sel.asGrid());
					}
					break;
				}
				if (sel.isGridCells())
				{
					if (!gridCells)
					{
						return RSCondSel.createGrid(sel.asGridCells());
					}
					break;
				}
				if (sel.isNormal() || sel.isIter() || sel.isTable())
				{
					break;
				}

				throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			}
			while (false);

			return sel;
		}
		//-----internal method : ContentModifiers.getContentArray
		private static elmevio.reportschema.selAndPtrs.RSContentStrArray getContentArray(elmevio.reportschema.document.ReportSchema report, elmevio.reportschema.selAndPtrs.RSSel sel)
		{
			// Delegates to ContentSel.getContentArray, which passes the report and selection to
			// ReportManip.getContentArray.
			var contentArray = ContentSel.getContentArray(report, sel);

			return contentArray;
		}
	} // CLASS : ContentModifiers 
} // PACKAGE : elmevio.manip.impl.complex

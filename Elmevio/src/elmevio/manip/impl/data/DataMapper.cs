/*
 * Remaps the data references in clipboard content, or in a single value expression, through a
 * SelectedRemapperArray. For content, a starting data environment is built from the report
 * position, and the content is walked twice with one DataWalker: first with an
 * ExpressionExtractorVisitor, then with a RemapperVisitor seeded by that extractor's result. A
 * paste then also gives the remapped content new identifiers. A lone value expression is wrapped
 * in a global expression so that the same two visitors can walk it, and it is unwrapped
 * afterwards.
 */
#region

using elmevio.manip.impl.common;
using elmevio.manip.impl.common.helpers;
using elmevio.manip.impl.common.visitors;
using elmevio.manip.impl.err;
using elmevio.manip.impl.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema;
using elmevio.reportschema.document;

#endregion

namespace elmevio.manip.impl.data
{
	public class DataMapper {
		public static RSContent mapClipboardContent(ERSchema schema, RSContent clipContent, SelectedRemapperArray remapper, ReportSchema report, elmevio.reportschema.selAndPtrs.RSReportContPtr ptr, bool isPaste) {
			// Passes null as the destination grid name, so IdentMaker gets no grid name when this
			// overload is used for a paste.
			RSContent retval = mapClipboardContent(schema, clipContent, remapper, report, ptr, isPaste, null);
			return retval;
		}

		public static RSContent mapClipboardContent(ERSchema schema, RSContent clipContent, SelectedRemapperArray remapper, ReportSchema report, elmevio.reportschema.selAndPtrs.RSReportContPtr ptr, bool isPaste, string destGridNameOrNull) {
			DataContext initDataContext = DataContextUtil.getDataContext(report, ptr);
			DataEnv initEnv = DataContextUtil.createInitialEnv(schema, initDataContext);
			DataWalker replacementsExtractor = new DataWalker(schema);
			ExpressionExtractorVisitor extractor = new ExpressionExtractorVisitor();
			// The clipboard content is walked first to collect its expressions. The remapper is
			// built from that result, so this walk must come before the remapping walk over the
			// clipboard content.
			replacementsExtractor.walk(initEnv, clipContent, extractor);
			// The remapper receives the stack depth of the starting environment and the
			// expressions gathered by the first walk, so it depends on both the walk order and the
			// shared starting environment.
			RemapperVisitor rv = new RemapperVisitor(schema, DataEnvHelpers.getStackSize(initEnv), remapper, extractor.getResult());
			// The second walk uses the same walker and starting environment, and its returned
			// content becomes the result.
			RSContent retval = replacementsExtractor.walk(initEnv, clipContent, rv);
			// Identifiers are made only for a paste; otherwise the remapped content is returned as
			// it is.
			if (isPaste) {
				retval = IdentMaker.makeIdents(retval, report, destGridNameOrNull);
			}
			return retval;
		}

		public static ValueExpr mapValueExpr(ERSchema schema, DataEnv env, ValueExpr vExpr, SelectedRemapperArray remapper) {
			ExpressionExtractorVisitor extractor = new ExpressionExtractorVisitor();
			// The value expression is nested in a query variable reference, then a global
			// expression kind, then an expression with an empty id, so the expression-level
			// walkers can visit it; getValueExpr reverses the wrapping.
			Expr global = Expr.createExprWithId(ExprWithId.create("", ExprKind.createGlobal(RSQueryVarRef.create(ValueExprWithText.create("deprecated", vExpr)))));
			extractor.walkExpr(env, env, global);
			RemapperVisitor rv = new RemapperVisitor(schema, DataEnvHelpers.getStackSize(env), remapper, extractor.getResult());
			global = rv.walkExpr(env, env, global);
			ValueExpr retval = getValueExpr(global);
			return retval;
		}

		/// <summary>
		/// The expression was created through createExprWithId, so only the ExprWithId branch is
		/// expected; global, local and error forms are internal errors and any other form means an
		/// inconsistent schema.
		/// </summary>
		private static ValueExpr getValueExpr(Expr expr) {
			ValueExpr retval;
			if (expr.isGlobal()) {
				throw ManipErrors.internalError();
			} else {
				if (expr.isLocal()) {
					throw ManipErrors.internalError();
				}
				if (expr.isError()) {
					throw ManipErrors.internalError();
				}
				if (expr.isExprWithId()) {
					retval = getValueExpr(expr.asExprWithId());
				} else {
					throw ManipErrors.inconsistentSchema();
				}
			}
			return retval;
		}

		/// <summary>
		/// A global kind is unwrapped through its nested getExpr calls back to the value
		/// expression; local and error kinds are internal errors.
		/// </summary>
		private static ValueExpr getValueExpr(ExprWithId expr) {
			ExprKind kind = expr.getExpr();
			ValueExpr retval;
			if (kind.isGlobal()) {
				retval = kind.asGlobal().getExpr().getExpr();
			} else {
				if (kind.isLocal() || kind.isError()) {
					throw ManipErrors.internalError();
				}
				throw ManipErrors.inconsistentSchema();
			}
			return retval;
		}
	}
}

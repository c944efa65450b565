/*
 * Walks report-schema data and rewrites the variable reference held by an expression, so that its
 * query has attribute reads inlined through UFExprInlineRefVisitor. Grids, iterators, charts and
 * identifier expressions are returned unchanged. Every rewrite goes through getNewVarRef. The
 * rewritten query is then written back into the expression, either as the global reference or at a
 * local slot index.
 */
using elmevio.reportschema.document;
using elmevio.odl.intf.types.erschema;
using elmevio.manip.impl.common.helpers;
using elmevio.manip.impl.common.visitors;
using elmevio.manip.impl.types;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using elmevio.ufn.intf.types;
using ocean.common;

using com.ms.vjsharp.lang;

namespace elmevio.manip.impl.common.visitors
{

	/// <summary>
	/// Vists all variable references and replaces them with
	/// the UFN associated with the variable reference.
	///
	/// Walk over a grid. This will establish a new variable reference for any data constructed. References to
	/// existing expressions will be replaced with the expression.
	/// </summary>
	public class UFExprInlineVisitor : elmevio.manip.impl.common.visitors.DataWalkerVisitor
	{

		private readonly elmevio.ufn.intf.types.UFExprs ufExprs;

		private readonly elmevio.odl.intf.types.erschema.ERSchema schema;

		public UFExprInlineVisitor(elmevio.ufn.intf.types.UFExprs ufExprs, elmevio.odl.intf.types.erschema.ERSchema schema)
		{
			this.ufExprs = ufExprs;
			this.schema = schema;
		} // UFExprInlineVisitor


		public virtual elmevio.reportschema.document.RSGrid walkGrid(elmevio.manip.impl.types.DataEnv env, elmevio.reportschema.document.RSGrid grid)
		{
			return grid;
		} // walkGrid

		public virtual elmevio.reportschema.document.RSIter walkIter(elmevio.manip.impl.types.DataEnv env, elmevio.reportschema.document.RSIter iter)
		{
			return iter;
		} // walkIter

		public virtual elmevio.reportschema.document.RSChart walkChart(elmevio.manip.impl.types.DataEnv env, elmevio.reportschema.document.RSChart chart)
		{
			return chart;
		} // walkChart

		private elmevio.reportschema.document.VarRef getNewVarRef(elmevio.reportschema.document.VarRef vRef, elmevio.manip.impl.types.DataEnv env)
		{
			// The dictionary holds only this identifier, mapped to an unsupported named expression
			// over the given environment's stack.
			NewExprDict dict = NewExprDict.EMPTY.put(vRef.getIdent(), NamedExpr.create(NamedExprKind.createUnsupported(), env.getEnv().getStack()));
			UFExprInlineRefVisitor visitor = new UFExprInlineRefVisitor(ufExprs, this.schema);
			// The walker gets no schema; only the reference visitor is given this.schema.
			VarRefWalker walker = new VarRefWalker(dict, visitor, (ERSchema) null);
			// A new VarRef with the same identifier and query is walked rather than vRef itself.
			// Callers use only the resulting query.
			VarRef result = walker.walk(VarRef.create(vRef.getIdent(), vRef.getQuery()), env);

			return result;
		} // getNewVarRef

		private elmevio.reportschema.document.Expr changeExprLocal(elmevio.reportschema.document.Expr expr, elmevio.reportschema.document.VarRef vRef, elmevio.manip.impl.types.DataEnv env, int ix)
		{
			// Rewrites one part of a multi-part reference and stores its query at slot ix, leaving
			// the expression's other slots as they were.
			VarRef cRef = this.getNewVarRef(vRef, env);
			expr = IdHelper.setVarRefForLocal(expr, cRef.getQuery(), ix);
			return expr;
		} // changeExprLocal

		public virtual elmevio.reportschema.document.Expr walkExpr(elmevio.manip.impl.types.DataEnv env, elmevio.manip.impl.types.DataEnv folioEnv, elmevio.reportschema.document.Expr expr)
		{
			// A null option means the expression carries no variable reference, so it is returned
			// as is.
			VarRefOption refOption = IdHelper.tryGetVarRefOption(expr);
			Expr result;
			if (refOption == null)
			{
				result = expr;
			}
			else
			{
				if (refOption.isGlobal())
				{
					VarRef vRef = refOption.asGlobal();
					VarRef nRef = this.getNewVarRef(vRef, env);
					expr = IdHelper.setVarRefForGlobal(expr, nRef.getQuery());
				}
				else if (refOption.isFolio())
				{
					// Folio references are left unchanged.
				}
				else if (refOption.isFolioNew())
				{
					VarRef vRef = refOption.asFolioNew();
					// Folio-new references are rewritten against folioEnv rather than env, and are
					// stored at the folio slot.
					VarRef nRef = this.getNewVarRef(vRef, folioEnv);
					expr = IdHelper.setVarRefForLocal(expr, nRef.getQuery(), IdHelper.FOLIO_EXPR_IX);
				}
				else if (refOption.isWordy())
				{
					VarRefWordyStruct wordyPair = refOption.asWordy();
					// Each call takes the expression returned by the previous one, so the value,
					// major-text and minor-text rewrites all end up in the final result. All three
					// use env.
					expr = this.changeExprLocal(expr, wordyPair.getValue(), env, IdHelper.WORDY_VALUE_IX);
					expr = this.changeExprLocal(expr, wordyPair.getMajor(), env, IdHelper.WORDY_MAJOR_TEXT_IX);
					expr = this.changeExprLocal(expr, wordyPair.getMinor(), env, IdHelper.WORDY_MINOR_TEXT_IX);
				}
				else if (refOption.isId())
				{
					// We do not care about these.
				}
				else
				{
					// Any option kind not matched above raises an error instead of being passed
					// through.
					throw Err.errM(refOption);
				}
				result = expr;
			}
			return result;
		} // walkExpr

		public virtual elmevio.odl.intf.types.query.IdentExpr walkExpr(elmevio.manip.impl.types.DataEnv env, string id, elmevio.odl.intf.types.query.IdentExpr expr)
		{
			return expr;
		}

		public virtual object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			object result = base.MemberwiseClone();
			return result;
		} // MemberwiseClone

		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}

	} // UFExprInlineVisitor


}

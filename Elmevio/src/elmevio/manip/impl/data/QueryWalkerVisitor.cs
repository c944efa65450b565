/*
 * Walks the query parts held inside report grids, iterators, charts and expressions. It passes
 * each query value expression and for-expression to the supplied QueryVisitor and stores the
 * returned results back into the report values. Before each call, the report data environment is
 * converted with DataEnvHelpers.toQueryEnv. For an iterator base reference, the ER schema is used
 * to push the for-expression onto the environment, so sort expressions are walked in a scope that
 * includes the iteration, while the for-expression itself is walked in the outer scope. Local and
 * error expressions pass through unchanged, and unhandled variants raise inconsistentSchema.
 */
using System;



namespace elmevio.manip.impl.data
{
	
	public class QueryWalkerVisitor : elmevio.manip.impl.common.visitors.DataWalkerVisitor
	{
		/// <summary>
		/// The ER schema is used only when an iterator is pushed onto the data environment.
		/// </summary>
		private readonly elmevio.odl.intf.types.erschema.ERSchema er;
		/// <summary>
		/// Receives every query expression this visitor finds; its results replace the originals.
		/// </summary>
		private readonly elmevio.odl.intf.QueryVisitor walker;

		public QueryWalkerVisitor(elmevio.odl.intf.QueryVisitor walker, elmevio.odl.intf.types.erschema.ERSchema er)
		{
			this.walker = walker;
			this.er = er;
		}

		/// <summary>
		/// Grids, iterators and charts differ only in where their base ref lives, and all three
		/// delegate to walkIterRef.
		/// </summary>
		public virtual elmevio.reportschema.document.RSGrid walkGrid(elmevio.manip.impl.types.DataEnv env, elmevio.reportschema.document.RSGrid grid)
		{
			elmevio.reportschema.document.RSGrid upGrid = grid.setBaseRef(walkIterRef(env, grid.getBaseRef()));
			return upGrid;
		}

		public virtual elmevio.reportschema.document.RSIter walkIter(elmevio.manip.impl.types.DataEnv env, elmevio.reportschema.document.RSIter iter)
		{
			elmevio.reportschema.document.RSIter upIter = iter.setBaseRef(walkIterRef(env, iter.getBaseRef()));
			return upIter;
		}
		
		public virtual elmevio.reportschema.document.RSChart walkChart(elmevio.manip.impl.types.DataEnv env, elmevio.reportschema.document.RSChart chart)
		{
			chart = chart.setBaseRef(walkIterRef(env, chart.getBaseRef()));
			return chart;
		}
		/// <summary>
		/// Unpacks ref, then query, then ordered for-expression, walks that expression under the
		/// ref's ident, and packs the result back into the same layers.
		/// </summary>
		private elmevio.reportschema.document.IterRef walkIterRef(elmevio.manip.impl.types.DataEnv env, elmevio.reportschema.document.IterRef baseRef)
		{
			elmevio.odl.intf.types.query.RSQueryBaseRef baseVar = baseRef.getQuery();
			elmevio.odl.intf.types.query.OrderedForExpr baseExpr = baseVar.getExpr();
			baseExpr = walkOrderedForExpr(env, baseExpr, baseRef.getIdent());
			elmevio.reportschema.document.IterRef updatedRef = baseRef.setQuery(baseVar.setExpr(baseExpr));
			return updatedRef;
		}

		/// <summary>
		/// iterEnv is pushed from the for-expression before that expression is walked, and only the
		/// sort order is walked in iterEnv. The for-expression itself is walked with the outer env.
		/// </summary>
		private elmevio.odl.intf.types.query.OrderedForExpr walkOrderedForExpr(elmevio.manip.impl.types.DataEnv env,
																			  elmevio.odl.intf.types.query.OrderedForExpr expr,
																			  string ident)
		{
			elmevio.odl.intf.types.query.ForExpr forExpr = expr.getIter();
			elmevio.manip.impl.types.DataEnv iterEnv = elmevio.manip.impl.common.helpers.DataEnvManip.push(er, env, forExpr, ident);
			elmevio.odl.intf.types.query.SortOrder updatedSortOrder = walkSortOrder(iterEnv, expr.getSortOrder());
			forExpr = walker.walkIter(elmevio.manip.impl.common.helpers.DataEnvHelpers.toQueryEnv(env), forExpr);
			elmevio.odl.intf.types.query.OrderedForExpr updatedExpr = expr.setIter(forExpr).setSortOrder(updatedSortOrder);

			return updatedExpr;
		}

		/// <summary>
		/// Walks each sort key's value expression by index, keeping its text wrapper and the rest
		/// of the order entry.
		/// </summary>
		private elmevio.odl.intf.types.query.SortOrder walkSortOrder(elmevio.manip.impl.types.DataEnv env,
																   elmevio.odl.intf.types.query.SortOrder items)
		{
			for (int i = 0; i < items.size(); i++)
			{
				elmevio.odl.intf.types.query.OrderExpr orderExpr = items.get(i);
				elmevio.odl.intf.types.query.ValueExprWithText textExpr = orderExpr.getExpr();
				elmevio.odl.intf.types.query.ValueExpr expr = textExpr.getExpr();
				expr = walker.walkExpr(elmevio.manip.impl.common.helpers.DataEnvHelpers.toQueryEnv(env), expr);
				items = items.put(i, orderExpr.setExpr(textExpr.setExpr(expr)));
			}
			return items;
		}

		/// <summary>
		/// For a global ref, only the query value expression inside it is walked. ExprWithId is
		/// delegated with both environments.
		/// </summary>
		public virtual elmevio.reportschema.document.Expr walkExpr(elmevio.manip.impl.types.DataEnv env, elmevio.manip.impl.types.DataEnv folioEnv, elmevio.reportschema.document.Expr expr)
		{
			elmevio.reportschema.document.Expr updatedExpr;

			if (expr.isGlobal())
			{
				elmevio.reportschema.document.VarRef @ref = expr.asGlobal();
				elmevio.odl.intf.types.query.RSQueryVarRef queryVarReferencea = @ref.getQuery();
				elmevio.odl.intf.types.query.ValueExprWithText queryValueExprWithText = queryVarReferencea.getExpr();
				elmevio.odl.intf.types.query.ValueExpr queryValueExpr = queryValueExprWithText.getExpr();
				queryValueExpr = walker.walkExpr(elmevio.manip.impl.common.helpers.DataEnvHelpers.toQueryEnv(env), queryValueExpr);
				@ref = @ref.setQuery(queryVarReferencea.setExpr(queryValueExprWithText.setExpr(queryValueExpr)));

				updatedExpr = elmevio.reportschema.document.Expr.createGlobal(@ref);
			}
			else
				if (expr.isLocal())
					updatedExpr = expr;
				else
					if(expr.isError())
						updatedExpr = expr;
					else
						if (expr.isExprWithId())
							updatedExpr =  elmevio.reportschema.document.Expr.createExprWithId(walkExprWithId(env,folioEnv,expr.asExprWithId()));
						else
							throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
			return updatedExpr;

		}

		/// <summary>
		/// Performs the same walk for the kind inside an ExprWithId. Local and error kinds pass
		/// through unchanged, and the id is kept.
		/// </summary>
		private elmevio.reportschema.document.ExprWithId walkExprWithId(elmevio.manip.impl.types.DataEnv env,
																	   elmevio.manip.impl.types.DataEnv folioEnv
																	   ,elmevio.reportschema.document.ExprWithId exprId)
		{
		
			elmevio.reportschema.document.ExprKind expr = exprId.getExpr();
			if (expr.isGlobal())
			{
				elmevio.odl.intf.types.query.RSQueryVarRef queryVarReferencea = expr.asGlobal();
				elmevio.odl.intf.types.query.ValueExprWithText queryValueExprWithText = queryVarReferencea.getExpr();
				elmevio.odl.intf.types.query.ValueExpr queryValueExpr = queryValueExprWithText.getExpr();
				queryValueExpr = walker.walkExpr(elmevio.manip.impl.common.helpers.DataEnvHelpers.toQueryEnv(env), queryValueExpr);
				queryVarReferencea = queryVarReferencea.setExpr(queryValueExprWithText.setExpr(queryValueExpr));
				expr = elmevio.reportschema.document.ExprKind.createGlobal(queryVarReferencea);
			}
			else
			{	
				if (expr.isLocal())
					{}
				else
				{
					if (expr.isError())
						{}
					else
					throw elmevio.manip.impl.err.ManipErrors.inconsistentSchema();
				}
			}
			elmevio.reportschema.document.ExprWithId newExprId = exprId.setExpr(expr);
			return newExprId;
		}
		/// <summary>
		/// Ident expressions are returned as given.
		/// </summary>
		public virtual elmevio.odl.intf.types.query.IdentExpr walkExpr(elmevio.manip.impl.types.DataEnv env,
														   String id,
														   elmevio.odl.intf.types.query.IdentExpr expr)
		{
			
			return expr;
		}
		
		public new virtual Object MemberwiseClone()
		{
			Object clone = ((QueryWalkerVisitor)base.MemberwiseClone());
			return clone;
		}

		
		public override String ToString()
		{
			String toString = com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
			return toString;
		}
	}
}

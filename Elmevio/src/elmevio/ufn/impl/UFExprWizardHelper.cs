/*
 * Walks a query tree and collects candidate expressions, each paired with its resolved data type.
 * It starts from the root environment of the query. At each node it first handles the node's
 * variable expressions in the current environment. It then recurses into each iterator's child
 * node with the environment extended by that iterator. Value expressions are kept only when both
 * extraction and type resolution succeed. Identifier expressions are skipped, and the final list
 * is deduplicated by each expression's text form.
 */
using elmevio.odl;
using elmevio.odl.intf;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.ufn.intf.types;
using ocean.common;

namespace elmevio.ufn.impl
{
	public class UFExprWizardHelper
	{
		private readonly ERSchema er;
		private readonly RSQuery query;
		private readonly TrustedEnvUtilsIntf trusted;

		/// <summary>
		/// Accumulates candidates across all recursive process calls; it is set to empty only in
		/// the constructor, so extractPotExprs builds a fresh helper for every query.
		/// </summary>
		private UFPotExprs pots;

		private UFExprWizardHelper(ERSchema er, RSQuery query)
		{
			pots = UFPotExprs.EMPTY;
			this.er = er;
			this.trusted = ODLFactory.createTrustedEnvUtils(er);
			this.query = query;
		}

		public static UFPotExprs extractPotExprs(RSQuery query, ERSchema er)
		{
			UFExprWizardHelper helper = new UFExprWizardHelper(er, query);
			UFPotExprs exprs = helper.doExtract(query);
			exprs = makeUnique(exprs);
			return exprs;
		}

		/// <summary>
		/// Keys each candidate by the ToString of its expression, so candidates with identical text
		/// end up under one dictionary key. The result is rebuilt from the dictionary's values
		/// rather than from the input list.
		/// </summary>
		private static UFPotExprs makeUnique(UFPotExprs exprs)
		{
			UFPotExprsDict dict = UFPotExprsDict.EMPTY;
			int size = exprs.size();
			for (int i = 0; i < size; ++i)
			{
				UFPotExpr expr = exprs.get(i);
				dict = dict.put(expr.getExpr().ToString(), expr);
			}

			UFPotExpr[] values = dict.getAllValues();
			size = values.Length;
			exprs = UFPotExprs.EMPTY;
			for (int i = 0; i < size; ++i)
			{
				exprs = exprs.add(values[i]);
			}

			return exprs;
		}

		private UFPotExprs doExtract(RSQuery query)
		{
			QueryEnv env = ODLFactory.createEnvHelpers().mkRootEnv(query);
			process(query.getRoot(), env);
			return pots;
		}

		private void process(RSQueryNode node, QueryEnv env)
		{
			//
			// process all input variables, should be kept in oldEnv as they
			// were defined in the very same enviroment.
			//
			QueryVars vars = node.getVars();
			for (int i = 0; i < vars.size(); ++i)
			{
				this.process(vars.get(i).getExpr(), env);
			}

			//
			// now extend env with iters and process them as well
			//
			QueryIters iters = node.getIters();
			for (int i = 0; i < iters.size(); ++i)
			{
				QueryIter iter = iters.get(i);
				// Each child node gets its own environment, extended with this iterator's
				// expression under the iterator's key, so expressions inside that subtree can
				// refer to it. Sibling iterators do not see each other's extensions.
				this.process(
					iter.getNode(),
					trusted.extendEnv(env, iter.getExpr().getIter(), EnvIdent.createIdent(iter.getKey())));
			}
		}

		private void process(QueryVarExpr expr, QueryEnv env)
		{
			if (expr.isValueExpr())
			{
				process(expr.asValueExpr(), env);
			}
			else if (expr.isIdentExpr())
			{
				// A bare identifier produces no candidate.
				return;
			}
			else
			{
				// Any expression kind other than value or identifier is treated as an error.
				throw Err.errM(expr);
			}
		}

		private void process(ValueExpr expr, QueryEnv env)
		{
			tryAdd(expr, env);
		}

		private void tryAdd(ValueExpr expr, QueryEnv env)
		{
			UFPotExpr ufe = tryExtractUFPotExpr(expr, env);
			DataType dt = ODLFactory.create().tryResolveType(expr, env, er);

			// A candidate is dropped silently if either extraction or type resolution returns
			// null; only typed candidates are accumulated.
			if (dt != null && ufe != null)
			{
				ufe = ufe.setType(dt);
				pots = pots.add(ufe);
			}
		}

		private UFPotExpr tryExtractUFPotExpr(ValueExpr expr, QueryEnv env)
		{
			UFPotExpr ufe = new UFPotExprExtractor(er).tryExtract(expr, env);
			return ufe;
		}
	}
}

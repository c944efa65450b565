/*
 * Decides whether two RSQuery trees are structurally equal by walking them side by side. eq
 * compares the query parameters, then the value parameters, then the root node. checkRoot compares
 * a node's variables and iterators, and checkIters recurses into each iterator's nested node.
 * checkExpr dispatches on the first expression's kind, requires the second to be the same kind,
 * and recurses into sub-expressions, for-expressions, aggregations and comparisons. Variables and
 * iterators are matched by key, so their order does not matter; sort entries, group items and
 * expression lists are matched by position. Each check stops at the first difference, and a kind
 * that no branch handles throws through ocean.common.Err.errM.
 */
using System;

using elmevio.ui.appLogic.mgrs.types;
using elmevio.odl.intf.types;
using elmevio.odl.intf.types.query;

namespace elmevio.ui.appLogic.mgrs.helpers
{
    public class RSQueryHelper
    {
			
		
		/// <summary>
		/// Entry point and the only public member. Null is accepted only here: two nulls, or the
		/// same instance twice, compare equal, and exactly one null compares unequal. Past that,
		/// the else-if chain runs the cheaper parameter checks before the recursive root walk, and
		/// it stops at the first false.
		/// </summary>
		public static bool eq(RSQuery query1OrNull, RSQuery query2OrNull)
		{
			bool result;
			
			if(query1OrNull == query2OrNull)
			{
				result = true;
			}
			else if(query1OrNull == null || query2OrNull == null)
			{
				result = false;
			}
			else if(!checkParams(query1OrNull.getParams(), query2OrNull.getParams()))
			{
				result = false;
			}
			else if(!checkVParams(query1OrNull.getValueParams(), query2OrNull.getValueParams()))
			{
				result = false;
			}
			else if(!checkRoot(query1OrNull.getRoot(), query2OrNull.getRoot()))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			
			return result;
		}
		
		
		/// <summary>
		/// Delegates to RSQueryParams.eq. params1 is dereferenced without a null check.
		/// </summary>
		private static bool checkParams(RSQueryParams params1, RSQueryParams params2)
		{
			bool result;
			
			result = params1.eq(params2);
			
			return result;
		}
		
		
		/// <summary>
		/// Same delegation as checkParams, but for the value parameters.
		/// </summary>
		private static bool checkVParams(RSQueryValueParams valueParams1, RSQueryValueParams valueParams2)
		{
			bool result;
			
			result = valueParams1.eq(valueParams2);
			
			return result;
		}
		
		
		/// <summary>
		/// Compares one query node, which eq reaches as the root and checkIters reaches as nested
		/// nodes. Variables are checked before iterators, so the cheaper flat comparison can end
		/// the work before the recursion starts.
		/// </summary>
		private static bool checkRoot(RSQueryNode root1, RSQueryNode root2)
		{
			bool result;
			
			if(!checkVars(root1.getVars(), root2.getVars()))
			{
				result = false;
			}
			else if(!checkIters(root1.getIters(), root2.getIters()))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			
			return result;
		}
		
		
		/// <summary>
		/// Compares two iterator sets without regard to order. The same instance, or both null,
		/// short-circuits to true. After the size check, iters2 is indexed by key once, and each
		/// iterator of iters1 must find its key there with a matching ordered expression and a
		/// matching nested node. Example: keys [a, b] against [b, a] are equal when the bodies
		/// under a and under b match.
		/// </summary>
		private static bool checkIters(QueryIters iters1, QueryIters iters2)
		{
			bool result;
			
			if(iters1 == iters2)
			{
				result = true;
			}
			else if(iters1.size() != iters2.size())
			{
				result = false;
			}
			else
			{
				// Building the dictionary once makes each lookup a keyed probe instead of a scan
				// of iters2 for every element of iters1.
				QueryIterDict iters2Dict = getQueryItersDict(iters2);
				
				result = true;
				
				int i=0;
				// The loop also tests result, so it ends at the first mismatch instead of walking
				// the remaining iterators.
				while(result && i < iters1.size())
				{
					QueryIter iter1 = iters1.get(i);
					// A missing key is reported as null rather than thrown, and the next line
					// relies on that.
					QueryIterItem iter2Item = iters2Dict.tryGet(iter1.getKey());
					if(iter2Item == null)
					{
						result = false;
					}
					else if(!checkOrdered(iter1.getExpr(), iter2Item.getExpr()))
					{
						result = false;
					}
					else if(!checkRoot(iter1.getNode(), iter2Item.getNode()))
					{
						result = false;
					}
					i++;
				}
			}
			
			return result;
		}
		
		
		/// <summary>
		/// An ordered for-expression matches when its iteration source matches and its sort order
		/// matches. The same instance short-circuits to true.
		/// </summary>
		private static bool checkOrdered(OrderedForExpr expr1, OrderedForExpr expr2)
		{
			bool result;
			
			if(expr1 == expr2)
			{
				result = true;
			}
			else if(!checkForExpr(expr1.getIter(), expr2.getIter()))
			{
				result = false;
			}
			else if(!checkSort(expr1.getSortOrder(), expr2.getSortOrder()))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			
			return result;
		}
		
		
		/// <summary>
		/// Sort order is positional because the order of sort keys changes the result. Example: (x
		/// asc, y desc) against (y desc, x asc) fails at index 0. For each entry, the direction
		/// flag is checked before the wrapped expression.
		/// </summary>
		private static bool checkSort(SortOrder sort1, SortOrder sort2)
		{
			bool result;
			
			if(sort1.size() != sort2.size())
			{
				result = false;
			}
			else
			{
				result = true;
				
				int i=0;
				while(result && i < sort1.size())
				{
					OrderExpr expr1 = sort1.get(i);
					OrderExpr expr2 = sort2.get(i);
					if(expr1.getAscending() != expr2.getAscending())
					{
						result = false;
					}
					else if(!checkExpr(expr1.getExpr().getExpr(), expr2.getExpr().getExpr()))
					{
						result = false;
					}
					i++;
				}
			}
			
			return result;
		}
		
		
		/// <summary>
		/// Dispatches on the kind of iter1, and each branch requires iter2 to be the same kind. Two
		/// error kinds compare equal no matter what they hold. A kind that no branch covers throws.
		/// </summary>
		private static bool checkForExpr(ForExpr iter1, ForExpr iter2)
		{
			bool result;
			
			if(iter1.isForEntity())
			{
				if(iter2.isForEntity())
				{
					result = checkForEntity(iter1.asForEntity(), iter2.asForEntity());
				}
				else
				{
					result = false;
				}
			}
			else if(iter1.isForJoin())
			{
				ocean.common.Err.info("not implemented");
				result = false;
			}
			else if(iter1.isGroupBy())
			{
				if(iter2.isGroupBy())
				{
					result = checkGroupBy(iter1.asGroupBy(), iter2.asGroupBy());
				}
				else
				{
					result = false;
				}
			}
			else if(iter1.isIterGroup())
			{
				if(iter2.isIterGroup())
				{
					result = checkIterGroup(iter1.asIterGroup(), iter2.asIterGroup());
				}
				else
				{
					result = false;
				}
			}
			else if(iter1.isError())
			{
				if(iter2.isError())
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			else
			{
				throw ocean.common.Err.errM(iter1);
			}
			
			return result;
		}
		
		
		/// <summary>
		/// A group-by matches when its source iteration, its group items in order, and its filter
		/// all match, and the checks run in that order.
		/// </summary>
		private static bool checkGroupBy(GroupByExpr expr1, GroupByExpr expr2)
		{
			bool result;
			
			if(!checkGroupIter(expr1.getIter(), expr2.getIter()))
			{
				result = false;
			}
			else if(!checkGoupItems(expr1.getGroupItems(), expr2.getGroupItems()))
			{
				result = false;
			}
			else if(!checkExpr(expr1.getFilter(), expr2.getFilter()))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			
			return result;
		}
		
		
		/// <summary>
		/// Compares the two item lists position by position after checking their sizes, and stops
		/// at the first item that differs.
		/// </summary>
		private static bool checkGoupItems(GroupItems items1, GroupItems items2)
		{
			bool result;
			
			if(items1.size() != items2.size())
			{
				result = false;
			}
			else
			{
				result = true;
				
				int i=0;
				while(result && i < items1.size())
				{
					if(!checkGroupItem(items1.get(i), items2.get(i)))
					{
						result = false;
					}
					
					i++;
				}
			}
			
			return result;
		}
		
		
		/// <summary>
		/// A group item is either an expression, which is compared recursively, or an entity, which
		/// is compared with its own eq. Items of different kinds never match, and any other kind
		/// throws.
		/// </summary>
		private static bool checkGroupItem(GroupItem item1, GroupItem item2)
		{
			bool result;
			
			if(item1.isExpr())
			{
				if(item2.isExpr())
				{
					result = checkExpr(item1.asExpr(), item2.asExpr());
				}
				else
				{
					result = false;
				}
			}
			else if(item1.isEntity())
			{
				if(item2.isEntity())
				{
					result = item1.asEntity().eq(item2.asEntity());
				}
				else
				{
					result = false;
				}
			}
			else
			{
				throw ocean.common.Err.errM(item1);
			}
			
			return result;
		}
		
		
		/// <summary>
		/// Same dispatch as checkForExpr, but limited to the two kinds a group-by source may have:
		/// entity or iter group.
		/// </summary>
		private static bool checkGroupIter(GroupByForExpr iter1, GroupByForExpr iter2)
		{
			bool result;
			
			if(iter1.isForEntity())
			{
				if(iter2.isForEntity())
				{
					result = checkForEntity(iter1.asForEntity(), iter2.asForEntity());
				}
				else
				{
					result = false;
				}
			}
			else if(iter1.isIterGroup())
			{
				if(iter2.isIterGroup())
				{
					result = checkIterGroup(iter1.asIterGroup(), iter2.asIterGroup());
				}
				else
				{
					result = false;
				}
			}
			else
			{
				throw ocean.common.Err.errM(iter1);
			}
			
			return result;
		}
		
		
		/// <summary>
		/// References are compared with the != operator before the filters are compared
		/// recursively.
		/// </summary>
		private static bool checkIterGroup(IterGroupExpr expr1, IterGroupExpr expr2)
		{
			bool result;
			
			if(expr1.getRef() != expr2.getRef())
			{
				result = false;
			}
			else if(!checkExpr(expr1.getFilter(), expr2.getFilter()))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			
			return result;
		}
		
		
		/// <summary>
		/// The filter wraps its expression, so the inner ValueExpr is unwrapped before checkExpr.
		/// The domain is compared after the filter.
		/// </summary>
		private static bool checkForEntity(ForEntity entity1, ForEntity entity2)
		{
			bool result;
			
			if(!checkExpr(entity1.getFilter().getExpr(), entity2.getFilter().getExpr()))
			{
				result = false;
			}
			else if(!checkDomain(entity1.getDomain(), entity2.getDomain()))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			
			return result;
		}
		
		
		/// <summary>
		/// Link domains are compared through checkLink. The all, where and user-function domains
		/// use their own eq. Mismatched kinds give false, and an unknown kind throws.
		/// </summary>
		private static bool checkDomain(DomainExpr domain1, DomainExpr domain2)
		{
			bool result;
			
			if(domain1.isLink())
			{
				if(domain2.isLink())
				{
					result = checkLink(domain1.asLink(), domain2.asLink());
				}
				else
				{
					result = false;
				}
			}
			else if(domain1.isAll())
			{
				if(domain2.isAll())
				{
					result = domain1.asAll().eq(domain2.asAll());
				}
				else
				{
					result = false;
				}
			}
			else if(domain1.isWhere())
			{
				if(domain2.isWhere())
				{
					result = domain1.asWhere().eq(domain2.asWhere());
				}
				else
				{
					result = false;
				}
			}
			else if(domain1.isUserFunct())
			{
				if(domain2.isUserFunct())
				{
					result = domain1.asUserFunct().eq(domain2.asUserFunct());
				}
				else
				{
					result = false;
				}
			}
			else
			{
				throw ocean.common.Err.errM(domain1);
			}
			
			return result;
		}
		
		
		/// <summary>
		/// A link matches when the environment reference matches and the link path matches.
		/// </summary>
		private static bool checkLink(LinkExpr expr1, LinkExpr expr2)
		{
			bool result;
			
			if(!checkEnvRef(expr1.getEnvRef(), expr2.getEnvRef()))
			{
				result = false;
			}
			else if(!expr1.getLinkPath().eq(expr2.getLinkPath()))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			
			return result;
		}
		
		
		/// <summary>
		/// Compares only the inner reference of the EnvRef. checkLink, checkAttribute and
		/// checkHierarchy all reuse it.
		/// </summary>
		private static bool checkEnvRef(EnvRef envRef1, EnvRef envRef2)
		{
			bool result;
			
			result = envRef1.getRef().eq(envRef2.getRef());
			
			return result;
		}
		
		
		/// <summary>
		/// Mirrors checkIters: a reference or both-null shortcut, then a size check, then keyed
		/// lookups into a dictionary built from vars2, so declaration order does not matter.
		/// </summary>
		private static bool checkVars(QueryVars vars1, QueryVars vars2)
		{
			bool result;
			
			if(vars1 == vars2)
			{
				result = true;
			}
			else if(vars1.size() != vars2.size())
			{
				result = false;
			}
			else
			{
				QueryVarDict vars2Dict = getQueryVarDict(vars2);
				
				result = true;
				
				int i=0;
				while(result && i < vars1.size())
				{
					QueryVar var1 = vars1.get(i);
					QueryVarItem var2Item = vars2Dict.tryGet(var1.getKey());
					if(var2Item == null)
					{
						result = false;
					}
					else if(!checkVar(var1.getExpr(), var2Item.getExpr()))
					{
						result = false;
					}
					i++;
				}
			}
			
			return result;
		}
		
		
		/// <summary>
		/// A variable is bound either to a value expression, compared recursively, or to an
		/// identifier, compared with IdentExpr.eq. Mixed kinds are unequal, and any other kind
		/// throws.
		/// </summary>
		private static bool checkVar(QueryVarExpr expr1, QueryVarExpr expr2)
		{
			bool result;
			
			if(expr1.isValueExpr())
			{
				ValueExpr value1 = expr1.asValueExpr();
				
				if(expr2.isValueExpr())
				{
					result = checkExpr(value1, expr2.asValueExpr());
				}
				else
				{
					result = false;
				}
			}
			else if(expr1.isIdentExpr())
			{
				IdentExpr ident1 = expr1.asIdentExpr();

				if(expr2.isIdentExpr())
				{
					result = ident1.eq(expr2.asIdentExpr());
				}
				else
				{
					result = false;
				}
			}
			else
			{
				throw ocean.common.Err.errM(expr1);
			}
			
			return result;
		}
		
		
		/// <summary>
		/// Central recursive comparison. The same instance, or both null, returns true at once.
		/// Otherwise the first matching is-test on expr1 picks the branch, and that branch needs
		/// expr2 to pass the same test. Plain forms and their WithRef forms have separate branches,
		/// so for example an aggregation never matches an aggregation-with-ref. Value parameters,
		/// expression references and special SQL are compared as strings with String.Equals.
		/// </summary>
		private static bool checkExpr(ValueExpr expr1, ValueExpr expr2)
		{
			bool result;
			
			if(expr1 == expr2)
			{
				result = true;
			}
			else if(expr1.isConstVal())
			{
				if(expr2.isConstVal())
				{
					result = expr1.asConstVal().eq(expr2.asConstVal());
				}
				else
				{
					result = false;
				}
			}
			else if(expr1.isParentheses())
			{
				if(expr2.isParentheses())
				{
					// asParentheses yields a ValueExpr, so parentheses are compared by recursing
					// on their contents.
					result = checkExpr(expr1.asParentheses(), expr2.asParentheses());
				}
				else
				{
					result = false;
				}
			}
			else if(expr1.isValueParam())
			{
				if(expr2.isValueParam())
				{
					result = String.Equals(expr1.asValueParam(), expr2.asValueParam());
				}
				else
				{
					result = false;
				}
			}
			else if(expr1.isUnary())
			{
				if(expr2.isUnary())
				{
					result = checkUnaryExpr(expr1.asUnary(), expr2.asUnary());
				}
				else
				{
					result = false;
				}
			}
			else if(expr1.isBinaryExpr())
			{
				if(expr2.isBinaryExpr())
				{
					result = checkBinaryExpr(expr1.asBinaryExpr(), expr2.asBinaryExpr());
				}
				else
				{
					result = false;
				}
			}
			else if(expr1.isMultiExpr())
			{
				if(expr2.isMultiExpr())
				{
					result = checkMultiExpr(expr1.asMultiExpr(), expr2.asMultiExpr());
				}
				else
				{
					result = false;
				}
			}
			else if(expr1.isAttribute())
			{
				if(expr2.isAttribute())
				{
					result = checkAttribute(expr1.asAttribute(), expr2.asAttribute());
				}
				else
				{
					result = false;
				}
			}
			else if(expr1.isValueRef())
			{
				if(expr2.isValueRef())
				{
					result = expr1.asValueRef().eq(expr2.asValueRef());
				}
				else
				{
					result = false;
				}
			}
			else if(expr1.isAggregation())
			{
				if(expr2.isAggregation())
				{
					result = checkAggregation(expr1.asAggregation(), expr2.asAggregation());
				}
				else
				{
					result = false;
				}
			}
			else if(expr1.isCmpMany())
			{
				if(expr2.isCmpMany())
				{
					result = checkCmpMany(expr1.asCmpMany(), expr2.asCmpMany());
				}
				else
				{
					result = false;
				}
			}
			else if(expr1.isExists())
			{
				if(expr2.isExists())
				{
					// Exists and count wrap a for-expression, so they reuse checkForExpr.
					result = checkForExpr(expr1.asExists(), expr2.asExists());
				}
				else
				{
					result = false;
				}
			}
			else if(expr1.isCount())
			{
				if(expr2.isCount())
				{
					result = checkForExpr(expr1.asCount(), expr2.asCount());
				}
				else
				{
					result = false;
				}
			}
			else if(expr1.isExprRef())
			{
				if(expr2.isExprRef())
				{
					result = String.Equals(expr1.asExprRef(), expr2.asExprRef());
				}
				else
				{
					result = false;
				}
			}
			else if(expr1.isError())
			{
				if(expr2.isError())
				{
					result = expr1.asError().eq(expr2.asError());
				}
				else
				{
					result = false;
				}
			}
			else if(expr1.isSpecialSql())
			{
				if(expr2.isSpecialSql())
				{
					result = String.Equals(expr1.asSpecialSql(), expr2.asSpecialSql());
				}
				else
				{
					result = false;
				}
			}
			else if(expr1.isForExpr())
			{
				if(expr2.isForExpr())
				{
					result = checkForExpr(expr1.asForExpr(), expr2.asForExpr());
				}
				else
				{
					result = false;
				}
			}
			else if(expr1.isAggregationWithRef())
			{
				if(expr2.isAggregationWithRef())
				{
					result = checkAggregation(expr1.asAggregationWithRef(), expr2.asAggregationWithRef());
				}
				else
				{
					result = false;
				}
			}
			else if(expr1.isCmpManyWithRef())
			{
				if(expr2.isCmpManyWithRef())
				{
					result = checkCmpMany(expr1.asCmpManyWithRef(), expr2.asCmpManyWithRef());
				}
				else
				{
					result = false;
				}
			}
			else if(expr1.isExistsWithRef())
			{
				if(expr2.isExistsWithRef())
				{
					// The WithRef variants hold a ForExprVal, which may be an inline
					// for-expression or a named reference, so they go through checkForExprVal.
					result = checkForExprVal(expr1.asExistsWithRef(), expr2.asExistsWithRef());
				}
				else
				{
					result = false;
				}
			}
			else if(expr1.isCountWithRef())
			{
				if(expr2.isCountWithRef())
				{
					result = checkForExprVal(expr1.asCountWithRef(), expr2.asCountWithRef());
				}
				else
				{
					result = false;
				}
			}
			else if(expr1.isHierarchyExpr())
			{
				if(expr2.isHierarchyExpr())
				{
					result = checkHierarchy(expr1.asHierarchyExpr(), expr2.asHierarchyExpr());
				}
				else
				{
					result = false;
				}
			}
			else
			{
				throw ocean.common.Err.errM(expr1);
			}
			
			return result;
		}
		
		
		/// <summary>
		/// Operand first, then operator kind.
		/// </summary>
		private static bool checkUnaryExpr(UnaryValueExpr expr1, UnaryValueExpr expr2)
		{
			bool result;
			
			if(!checkExpr(expr1.getExpr(), expr2.getExpr()))
			{
				result = false;
			}
			else if(!expr1.getKind().eq(expr2.getKind()))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			
			return result;
		}
		
		
		/// <summary>
		/// Operands are compared in order, E1 with E1 and E2 with E2, so a swapped commutative
		/// expression such as a+b against b+a counts as different.
		/// </summary>
		private static bool checkBinaryExpr(BinaryValueExpr expr1, BinaryValueExpr expr2)
		{
			bool result;
			
			if(!checkExpr(expr1.getE1(), expr2.getE1()))
			{
				result = false;
			}
			else if(!checkExpr(expr1.getE2(), expr2.getE2()))
			{
				result = false;
			}
			else if(!expr1.getKind().eq(expr2.getKind()))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			
			return result;
		}
		
		
		/// <summary>
		/// The operand lists are compared before the operator kind.
		/// </summary>
		private static bool checkMultiExpr(MultiValueExpr expr1, MultiValueExpr expr2)
		{
			bool result;
			
			if(!checkExprs(expr1.getExprs(), expr2.getExprs()))
			{
				result = false;
			}
			else if(!expr1.getKind().eq(expr2.getKind()))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			
			return result;
		}
		
		
		/// <summary>
		/// Positional comparison of expression lists after the size check, stopping at the first
		/// mismatch.
		/// </summary>
		private static bool checkExprs(ValueExprs exprs1, ValueExprs exprs2)
		{
			bool result;
			
			if(exprs1.size() != exprs2.size())
			{
				result = false;
			}
			else
			{
				result = true;
				
				int i=0;
				while(result && i < exprs1.size())
				{
					if(!checkExpr(exprs1.get(i), exprs2.get(i)))
					{
						result = false;
					}
					
					i++;
				}
			}
			
			return result;
		}
		
		
		/// <summary>
		/// An attribute access matches only when environment, attribute reference, link path and
		/// type all match.
		/// </summary>
		private static bool checkAttribute(AttrValueExpr expr1, AttrValueExpr expr2)
		{
			bool result;
			
			if(!checkEnvRef(expr1.getEnvRef(), expr2.getEnvRef()))
			{
				result = false;
			}
			else if(!expr1.getAttrRef().eq(expr2.getAttrRef()))
			{
				result = false;
			}
			else if(!expr1.getLinkPath().eq(expr2.getLinkPath()))
			{
				result = false;
			}
			else if(!expr1.getType().eq(expr2.getType()))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			
			return result;
		}
		
		
		/// <summary>
		/// Wraps each plain aggregation into the WithRef form, with its iterator turned into a
		/// ForExprVal through val, so both aggregation kinds share one comparison. The wrappers are
		/// temporary and are used only for this call.
		/// </summary>
		private static bool checkAggregation(AggregationExpr expr1, AggregationExpr expr2)
		{
			AggregationWithRefExpr withRef1 = AggregationWithRefExpr.create(val(expr1.getIter()), expr1.getExpr(), expr1.getAggrFunc());
			AggregationWithRefExpr withRef2 = AggregationWithRefExpr.create(val(expr2.getIter()), expr2.getExpr(), expr2.getAggrFunc());
			
			bool result;
			
			result = checkAggregation(withRef1, withRef2);
			
			return result;
		}

		
		/// <summary>
		/// Iteration source first, then the aggregated expression, then the aggregate function.
		/// </summary>
		private static bool checkAggregation(AggregationWithRefExpr aggr1, AggregationWithRefExpr aggr2)
		{
			bool result;
			
			if(!checkForExprVal(aggr1.getIter(), aggr2.getIter()))
			{
				result = false;
			}
			else if(!checkExpr(aggr1.getExpr(), aggr2.getExpr()))
			{
				result = false;
			}
			else if(!aggr1.getAggrFunc().eq(aggr2.getAggrFunc()))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			
			return result;
		}
		
		
		/// <summary>
		/// Same wrapping approach as the plain checkAggregation: each plain comparison is rebuilt
		/// as a CmpManyWithRefExpr so one method compares both forms.
		/// </summary>
		private static bool checkCmpMany(CmpManyExpr expr1, CmpManyExpr expr2)
		{
			CmpManyWithRefExpr withRef1 = CmpManyWithRefExpr.create(expr1.getValueExpr(), val(expr1.getIter()), expr1.getExpr(), expr1.getCmpKind(), expr1.getKind());
			CmpManyWithRefExpr withRef2 = CmpManyWithRefExpr.create(expr2.getValueExpr(), val(expr2.getIter()), expr2.getExpr(), expr2.getCmpKind(), expr2.getKind());
			
			bool result;
			
			result = checkCmpMany(withRef1, withRef2);
			
			return result;
		}
		
		
		/// <summary>
		/// All five parts must match: the compared value, the iteration source, the inner
		/// expression, the comparison kind and the quantifier kind.
		/// </summary>
		private static bool checkCmpMany(CmpManyWithRefExpr cmp1, CmpManyWithRefExpr cmp2)
		{
			bool result;
			
			if(!checkExpr(cmp1.getValueExpr(), cmp2.getValueExpr()))
			{
				result = false;
			}
			else if(!checkForExprVal(cmp1.getIter(), cmp2.getIter()))
			{
				result = false;
			}
			else if(!checkExpr(cmp1.getExpr(), cmp2.getExpr()))
			{
				result = false;
			}
			else if(!cmp1.getCmpKind().eq(cmp2.getCmpKind()))
			{
				result = false;
			}
			else if(!cmp1.getKind().eq(cmp2.getKind()))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			
			return result;
		}
		
		
		/// <summary>
		/// A hierarchy expression matches when environment reference and kind match.
		/// </summary>
		private static bool checkHierarchy(HierarchyExpr expr1, HierarchyExpr expr2)
		{
			bool result;
			
			if(!checkEnvRef(expr1.getEnvRef(), expr2.getEnvRef()))
			{
				result = false;
			}
			else if(!expr1.getKind().eq(expr2.getKind()))
			{
				result = false;
			}
			else
			{
				result = true;
			}
			
			return result;
		}
		
		
		/// <summary>
		/// Lifts an inline ForExpr into the ForExprVal union so the plain aggregation and
		/// comparison forms can use the WithRef comparisons.
		/// </summary>
		private static ForExprVal val(ForExpr iter)
		{
			ForExprVal result;
			
			result = ForExprVal.createForExpr(iter);
			
			return result;
		}
		
		
		/// <summary>
		/// An inline for-expression is compared structurally, while a named reference is compared
		/// as a string. An inline expression and a reference never match, even if the reference
		/// would resolve to the same iteration.
		/// </summary>
		private static bool checkForExprVal(ForExprVal iter1, ForExprVal iter2)
		{
			bool result;
			
			if(iter1.isForExpr())
			{
				if(iter2.isForExpr())
				{
					result = checkForExpr(iter1.asForExpr(), iter2.asForExpr());
				}
				else
				{
					result = false;
				}
			}
			else if(iter1.isRef())
			{
				if(iter2.isRef())
				{
					result = String.Equals(iter1.asRef(), iter2.asRef());
				}
				else
				{
					result = false;
				}
			}
			else
			{
				throw ocean.common.Err.errM(iter1);
			}
			
			return result;
		}
		
		
		/// <summary>
		/// Builds a key lookup from EMPTY by reassigning result to what put returns. checkVars
		/// calls it only after the sizes match.
		/// </summary>
		private static QueryVarDict getQueryVarDict(QueryVars vars)
		{
			QueryVarDict result = QueryVarDict.EMPTY;
			
			for(int i=0; i < vars.size(); i++)
			{
				QueryVar var = vars.get(i);
				
				result = result.put(QueryVarItem.create(var.getKey(), var.getExpr()));
			}
			
			return result;
		}
		
		
		/// <summary>
		/// Same construction as getQueryVarDict, but each item also carries the iterator's nested
		/// node so checkIters can recurse into it.
		/// </summary>
		private static QueryIterDict getQueryItersDict(QueryIters iters)
		{
			QueryIterDict result = QueryIterDict.EMPTY;
			
			for(int i=0; i < iters.size(); i++)
			{
				QueryIter iter = iters.get(i);
				
				result = result.put(QueryIterItem.create(iter.getKey(), iter.getExpr(), iter.getNode()));
			}
			
			return result;
		}
    }
}

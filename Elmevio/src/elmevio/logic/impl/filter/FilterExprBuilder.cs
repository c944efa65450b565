/*
 * Turns a query's boolean value expression into a filter that holds a list of recognised basic
 * filters and a list of leftover extended expressions. buildFilter splits the expression at every
 * AND and passes each conjunct to addFilterMember. That method tries the patterns in turn: a
 * parenthesised range, NOT of a boolean, a typed comparison, date-part equality, a string prefix,
 * suffix or contains test, or a bare boolean field. A match goes into the basic list and anything
 * else goes into the extended list unchanged. Each static entry point builds a fresh builder
 * holding the schema, the named-expression dictionary and environment utilities made from that
 * schema. Operands are turned into filter fields through tryMatchFilterArg, which
 * tryExtractBasicFilter also calls on its own.
 */
using ocean.common;
using elmevio.logic.intf.types;
using elmevio.odl;
using elmevio.odl.impl;
using elmevio.odl.intf;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.helpers;
namespace elmevio.logic.impl.filter
{
	public class FilterExprBuilder
	{
		/// <summary>
		/// Starting accumulator with empty basic and extended lists; every call of
		/// extractValueExprForFilter begins from this one shared instance.
		/// </summary>
		private static readonly elmevio.logic.intf.types.FilterExpr EMPTY = elmevio.logic.intf.types.FilterExpr.create(elmevio.logic.intf.types.BasicFilterExprs.EMPTY, elmevio.odl.intf.types.query.ValueExprs.EMPTY);
		private readonly elmevio.odl.intf.types.erschema.ERSchema er;
		private readonly elmevio.odl.intf.types.query.ExprDict dict;
		private readonly elmevio.odl.intf.EnvUtilsIntf eu;
		/// <summary>
		/// The environment is not stored on the builder; each method takes it as a parameter,
		/// because named references switch to the environment stack saved with their dictionary
		/// entry.
		/// </summary>
		private FilterExprBuilder(elmevio.odl.intf.types.erschema.ERSchema er, elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.ExprDict dict)
		{
			this.er = er;
			this.dict = dict;
			// Used to resolve which entity an attribute belongs to and to extend an environment
			// with an iteration.
			eu = elmevio.odl.ODLFactory.createEnvUtils(er);
		}
		/// <summary>
		/// Example: "(p &gt;= 1 AND p &lt;= 5) AND b" gives two basic filters, a between on p and
		/// an IS TRUE on b if b is a boolean field. Any conjunct that matches no pattern is kept as
		/// an extended expression.
		/// </summary>
		public static elmevio.logic.intf.types.FilterExpr extractValueExprForFilter(elmevio.odl.intf.types.erschema.ERSchema er, elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.ExprDict dict, elmevio.odl.intf.types.query.ValueExpr expr)
		{
			var builder = new elmevio.logic.impl.filter.FilterExprBuilder(er, env, dict);
			var result = builder.buildFilter(expr, EMPTY, env);
			return result;
		}
		/// <summary>
		/// Resolves only the field part of a filter, such as an attribute, named reference, exists,
		/// count or aggregation. Returns null for any other shape.
		/// </summary>
		public static elmevio.logic.intf.types.BasicFilterField tryExtractBasicFilter(elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.erschema.ERSchema er, elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.ExprDict dict)
		{
			var builder = new elmevio.logic.impl.filter.FilterExprBuilder(er, env, dict);
			var result = builder.tryMatchFilterArg(expr, env);
			return result;
		}

		/// <summary>
		/// Recursive over AND only, so the conjuncts reach the lists from left to right. For
		/// example, ((A AND B) AND C) appends A, then B, then C. OR and all other binary kinds are
		/// treated as a single member.
		/// </summary>
		private elmevio.logic.intf.types.FilterExpr buildFilter(elmevio.odl.intf.types.query.ValueExpr expr, elmevio.logic.intf.types.FilterExpr res, elmevio.odl.intf.types.query.QueryEnv env)
		{
			var binary = ValueExprHelper.tryAsBinary(expr);
			elmevio.logic.intf.types.FilterExpr result;
			if (binary != null)
			{
				if (ValueExprHelper.isAnd(binary.getKind()))
				{
					// The left side's result is fed into the right side, so both sides add to the
					// same accumulated filter.
					res = this.buildFilter(binary.getE1(), res, env);
					result = this.buildFilter(binary.getE2(), res, env);
				}
				else
				{
					result = this.addFilterMember(expr, res, env);
				}
			}
			else
			{
				// A constant TRUE adds nothing. A whole expression of TRUE therefore returns the
				// accumulator unchanged, which is EMPTY at the top level.
				if (ValueExprHelper.isTrueExpr(expr))
				{
					result = res;
				}
				else
				{
					result = this.addFilterMember(expr, res, env);
				}
			}
			return result;
		}

		private elmevio.logic.intf.types.FilterExpr addFilterMember(elmevio.odl.intf.types.query.ValueExpr e, elmevio.logic.intf.types.FilterExpr res, elmevio.odl.intf.types.query.QueryEnv env)
		{
			var vexpr = elmevio.odl.helpers.VExprHelper.toVExpr(e);
			var basic = this.tryGetBasicFilterExpr(e, env, vexpr);
			// An unmatched member is converted back from its VExpr form and stored as it is.
			var result = basic == null ? addExtendedFilter(res, vexpr) : addBasicFilter(res, basic);
			return result;
		}

		/// <summary>
		/// Only parenthesised, unary and binary expressions are checked against specific patterns
		/// here; the other listed kinds skip that step. Every kind then gets the boolean-field
		/// fallback below. A kind not in the list throws.
		/// </summary>
		private elmevio.logic.intf.types.BasicFilterExpr tryGetBasicFilterExpr(elmevio.odl.intf.types.query.ValueExpr e, elmevio.odl.intf.types.query.QueryEnv env, elmevio.odl.intf.types.query.VExpr expr)
		{
			elmevio.logic.intf.types.BasicFilterExpr basic = null;
			if (expr.isConstVal())
			{
				
			}
			else if (expr.isParentheses())
			{
				// Between is only seen inside parentheses, because buildFilter has already split
				// any unparenthesised AND into separate conjuncts.
				basic = this.tryMatchBetween(expr.asParentheses(), env);
			}
			else if (expr.isValueParam())
			{
			}
			else if (expr.isUnary())
			{
				basic = this.tryMatchUnaryFilterMember(expr.asUnary(), env);
			}
			else if (expr.isBinaryExpr())
			{
				basic = this.tryMatchBinaryFilterMember(expr.asBinaryExpr(), env);
			}
			else if (expr.isMultiExpr())
			{
			}
			else if (expr.isAttribute())
			{
			}
			else if (expr.isValueRef())
			{
			}
			else if (expr.isAggregation())
			{
			}
			else if (expr.isCmpMany())
			{
			}
			else if (expr.isExists())
			{
			}
			else if (expr.isCount())
			{
			}
			else if (expr.isExprRef())
			{
			}
			else if (expr.isError())
			{
			}
			else if (expr.isSpecialSql())
			{
			}
			else if (expr.isHierarchyExpr())
			{
			}
			else
			{
				throw ocean.common.Err.err();
			}
			// Also reached when the pattern for a parenthesised, unary or binary expression
			// failed. An expression that is itself a boolean field becomes an IS TRUE filter;
			// otherwise the result stays null and the member becomes extended.
			if (basic == null)
			{
				basic = this.tryMatchIsTrueFilterMember(e, env);
			}
			return basic;
		}
		/// <summary>
		/// Expects the inside of a parenthesis; anything other than a single AND returns null.
		/// </summary>
		private elmevio.logic.intf.types.BasicFilterExpr tryMatchBetween(elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.query.QueryEnv env)
		{
			var binary = ValueExprHelper.tryAsBinary(expr);
			elmevio.logic.intf.types.BasicFilterExpr result;
			if (binary == null)
			{
				result = null;
			}
			else
			{
				if (!ValueExprHelper.isAnd(binary.getKind()))
				{
					result = null;
				}
				else
				{
					result = this.tryMatchBetween(binary.getE1(), binary.getE2(), env);
				}
			}
			return result;
		}

		/// <summary>
		/// The first conjunct must be a &gt;= and the second a &lt;=, both with the same left
		/// operand, for example (p &gt;= 10 AND p &lt;= 20). Reversed forms such as (p &lt;= 20 AND
		/// p &gt;= 10) or (10 &lt;= p AND ...) return null.
		/// </summary>
		private elmevio.logic.intf.types.BasicFilterExpr tryMatchBetween(elmevio.odl.intf.types.query.ValueExpr gtEq, elmevio.odl.intf.types.query.ValueExpr ltEq, elmevio.odl.intf.types.query.QueryEnv env)
		{
			var lower = ValueExprHelper.tryAsBinary(gtEq);
			var upper = ValueExprHelper.tryAsBinary(ltEq);
			elmevio.logic.intf.types.BasicFilterExpr result;
			if (lower == null || upper == null || !ValueExprHelper.isGeq(lower.getKind()) || !ValueExprHelper.isLeq(upper.getKind()) || !lower.getE1().eq(upper.getE1()))
			{
				result = null;
			}
			else
			{
				var field = this.tryMatchFilterArg(lower.getE1(), env);
				if (field == null)
				{
					result = null;
				}
				else
				{
					// The two right-hand operands become the lower and upper bounds.
					result = this.tryMatchBetween(field, lower.getE2(), upper.getE2());
				}
			}
			return result;
		}

		private elmevio.logic.intf.types.BasicFilterExpr tryMatchBetween(elmevio.logic.intf.types.BasicFilterField arg, elmevio.odl.intf.types.query.ValueExpr e1, elmevio.odl.intf.types.query.ValueExpr e2)
		{
			// The factory can refuse the field or bounds, in which case no between filter is
			// produced.
			var op = elmevio.logic.impl.filter.FilterExprOpFactory.tryCreateBetweenFilterOp(arg, e1, e2);
			var result = op != null ? elmevio.logic.intf.types.BasicFilterExpr.create(arg, op) : null;
			return result;
		}

		/// <summary>
		/// Only exists, named-reference, attribute, aggregation and count expressions can be filter
		/// fields. Constants, compound expressions and the other listed kinds return null, and an
		/// unlisted kind throws.
		/// </summary>
		private elmevio.logic.intf.types.BasicFilterField tryMatchFilterArg(elmevio.odl.intf.types.query.ValueExpr e, elmevio.odl.intf.types.query.QueryEnv env)
		{
			var vexpr = elmevio.odl.helpers.VExprHelper.toVExpr(e);
			elmevio.logic.intf.types.BasicFilterField result;
			if (vexpr.isConstVal() || vexpr.isParentheses() || vexpr.isValueParam() || vexpr.isUnary() || vexpr.isBinaryExpr() || (vexpr.isMultiExpr() || vexpr.isValueRef()) || (vexpr.isCmpMany() || vexpr.isError()) || (vexpr.isSpecialSql() || vexpr.isHierarchyExpr()))
			{
				result = null;
			}
			else if (vexpr.isExists())
			{
				var existsExpr = this.tryMatchFilterForExprArg(vexpr.asExists());
				result = existsExpr != null ? elmevio.logic.intf.types.BasicFilterField.createExist(existsExpr) : null;
			}
			else if (vexpr.isExprRef() || vexpr.isAttribute())
			{
				// Passes the original expression rather than the VExpr, because
				// tryMatchValueRefExpr converts it again itself.
				var refExpr = this.tryMatchValueRefExpr(e, env);
				result = refExpr != null ? elmevio.logic.intf.types.BasicFilterField.createRefExpr(refExpr) : null;
			}
			else if (vexpr.isAggregation())
			{
				result = this.tryMatchFilterAggrArg(vexpr.asAggregation(), env);
			}
			else if (vexpr.isCount())
			{
				var countExpr = this.tryMatchFilterForExprArg(vexpr.asCount());
				result = countExpr != null ? elmevio.logic.intf.types.BasicFilterField.createCount(countExpr) : null;
			}
			else
			{
				throw ocean.common.Err.err();
			}
			return result;
		}

		/// <summary>
		/// An attribute becomes an attribute reference directly. A named reference is looked up by
		/// its id in the dictionary through the string overload. All other kinds give null.
		/// </summary>
		private elmevio.logic.intf.types.ValueRefExpr tryMatchValueRefExpr(elmevio.odl.intf.types.query.ValueExpr e, elmevio.odl.intf.types.query.QueryEnv env)
		{
			var vexpr = elmevio.odl.helpers.VExprHelper.toVExpr(e);
			elmevio.logic.intf.types.ValueRefExpr result;
			if (vexpr.isConstVal() || vexpr.isParentheses() || vexpr.isValueParam() || vexpr.isUnary() || vexpr.isBinaryExpr() || (vexpr.isMultiExpr() || vexpr.isValueRef()) || (vexpr.isCmpMany() || vexpr.isError()) || (vexpr.isSpecialSql() || vexpr.isExists()) || (vexpr.isAggregation() || vexpr.isCount() || vexpr.isHierarchyExpr()))
			{
				result = null;
			}
			else if (vexpr.isExprRef())
			{
				result = this.tryMatchValueRefExpr(vexpr.asExprRef(), env);
			}
			else if (vexpr.isAttribute())
			{
				var attrRef = this.tryMatchAttrRefExpr(vexpr.asAttribute(), env);
				result = attrRef != null ? elmevio.logic.intf.types.ValueRefExpr.createAttrRefExpr(attrRef) : null;
			}
			else
			{
				throw ocean.common.Err.err();
			}
			return result;
		}

		/// <summary>
		/// All of these must hold: the attribute's entity resolves, the attribute is addressed
		/// through local index 0, its data type resolves, and the entity option is a concrete
		/// entity. A reference through any other local index, or a non-local one, returns null.
		/// </summary>
		private elmevio.logic.intf.types.AttrRefExpr tryMatchAttrRefExpr(elmevio.odl.intf.types.query.AttrValueExpr arg, elmevio.odl.intf.types.query.QueryEnv queryEnv)
		{
			var entityType = eu.tryResolveAttrEntity(arg, queryEnv);
			var local = ValueExprHelper.tryAsLocal(arg.getEnvRef().getRef());
			var type = this.tryResolveType(elmevio.odl.intf.types.query.ValueExpr.createAttribute(arg), queryEnv);
			elmevio.logic.intf.types.AttrRefExpr result;
			if (entityType == null || local == null || local.intValue() != 0 || type == null)
			{
				result = null;
			}
			else
			{
				var entity = elmevio.logic.impl.filter.FilterExprBuilder.tryAsEntity(entityType.getEntity());
				if (entity == null)
				{
					result = null;
				}
				else
				{
					// The id is left null here; the named-reference path later sets it with setId.
					result = elmevio.logic.intf.types.AttrRefExpr.create((string)null, elmevio.logic.intf.types.AttrExpr.createAttrValueExpr(arg), entity, type);
				}
			}
			return result;
		}

		/// <summary>
		/// A concrete entity is returned, an unknown entity gives null, and any other option throws
		/// with the option attached.
		/// </summary>
		private static elmevio.odl.intf.types.erschema.EntityRef tryAsEntity(elmevio.odl.intf.types.query.EntityRefOption entOpt)
		{
			elmevio.odl.intf.types.erschema.EntityRef result;
			if (entOpt.isEntity())
			{
				result = entOpt.asEntity();
			}
			else if (entOpt.isUnknown())
			{
				result = null;
			}
			else
			{
				throw ocean.common.Err.errM(entOpt);
			}
			return result;
		}

		/// <summary>
		/// Unsupported and base references cannot act as values and give null. A variable reference
		/// is resolved against its own expression, using the environment stack stored with the
		/// dictionary entry, so attributes inside it resolve in that context.
		/// </summary>
		private elmevio.logic.intf.types.ValueRefExpr tryMatchValueRefExpr(string refId, elmevio.odl.intf.types.query.QueryEnv env)
		{
			var named = dict.tryGet(refId);
			elmevio.logic.intf.types.ValueRefExpr result;
			if (named == null)
			{
				result = null;
			}
			else
			{
				var kind = named.getKind();
				if (kind.isUnsupported() || kind.isBaseRef())
				{
					result = null;
				}
				else if (kind.isVarRef())
				{
					var varExpr = kind.asVarRef().getExpr().getExpr();
					var varEnv = env.setStack(named.getEnv());
					var type = this.tryResolveType(varExpr, varEnv);
					if (type == null)
					{
						result = null;
					}
					else
					{
						// If the variable is a plain attribute, the result is an attribute
						// reference tagged with the reference id. Any other typed expression
						// becomes an opaque typed reference carrying only the id.
						var attrExpr = ValueExprHelper.tryAsAttrValueExpr(varExpr);
						if (attrExpr == null)
						{
							result = elmevio.logic.intf.types.ValueRefExpr.mkRefExpr(refId, type);
						}
						else
						{
							var attrRef = this.tryMatchAttrRefExpr(attrExpr, varEnv);
							result = attrRef != null ? elmevio.logic.intf.types.ValueRefExpr.createAttrRefExpr(attrRef.setId(refId)) : null;
						}
					}
				}
				else
				{
					throw ocean.common.Err.errM(kind);
				}
			}
			return result;
		}

		/// <summary>
		/// An inline for-expression must reduce to a simple entity iteration or the result is null.
		/// A reference id is passed through without a dictionary lookup.
		/// </summary>
		private elmevio.logic.intf.types.ForExprFilterExpr tryMatchFilterForExprArg(elmevio.odl.intf.types.query.ForExprVal expr)
		{
			elmevio.odl.intf.types.query.ForEntity forEntity;
			elmevio.logic.intf.types.ForExprFilterExpr result;
			if (expr.isForExpr())
			{
				forEntity = elmevio.logic.impl.filter.FilterExprHelper.tryAsForEntity(expr.asForExpr());
				result = forEntity != null ? elmevio.logic.intf.types.ForExprFilterExpr.createForEntity(forEntity) : null;
			}
			else if (expr.isRef())
			{
				result = elmevio.logic.intf.types.ForExprFilterExpr.createExprId(expr.asRef());
			}
			else
			{
				throw ocean.common.Err.err();
			}
			return result;
		}

		/// <summary>
		/// The aggregated expression is resolved in the environment extended by the iteration, so
		/// it can refer to the iterated rows. The iteration, the extended environment and the value
		/// reference must all succeed.
		/// </summary>
		private elmevio.logic.intf.types.BasicFilterField tryMatchFilterAggrArg(elmevio.odl.intf.types.query.AggregationWithRefExpr expr, elmevio.odl.intf.types.query.QueryEnv env)
		{
			var iter = this.tryMatchFilterForExprArg(expr.getIter());
			var extEnv = this.tryExtendEnv(expr.getIter(), env);
			elmevio.logic.intf.types.BasicFilterField result;
			if (extEnv == null)
			{
				result = null;
			}
			else
			{
				var valueRef = this.tryMatchValueRefExpr(expr.getExpr(), extEnv);
				if (iter == null || valueRef == null)
				{
					result = null;
				}
				else
				{
					var aggrArg = elmevio.logic.intf.types.AggregationFilterArg.create(iter, valueRef);
					result = elmevio.logic.intf.types.BasicFilterField.mkAggregation(aggrArg, expr.getAggrFunc());
				}
			}
			return result;
		}

		/// <summary>
		/// An inline for-expression extends the environment directly. A reference must name a base
		/// reference in the dictionary, the opposite of value references where base references are
		/// refused. The stack is switched to the entry's environment before extending.
		/// </summary>
		private elmevio.odl.intf.types.query.QueryEnv tryExtendEnv(elmevio.odl.intf.types.query.ForExprVal val, elmevio.odl.intf.types.query.QueryEnv env)
		{
			elmevio.odl.intf.types.query.QueryEnv result;
			if (val.isForExpr())
			{
				result = eu.tryExtendEnv(env, val.asForExpr(), elmevio.odl.intf.types.query.EnvIdent.createUnknown());
			}
			else if (val.isRef())
			{
				var named = dict.tryGet(val.asRef());
				if (named == null)
				{
					result = null;
				}
				else
				{
					var kind = named.getKind();
					if (kind.isUnsupported() || kind.isVarRef())
					{
						result = null;
					}
					else if (kind.isBaseRef())
					{
						var stackEnv = env.setStack(named.getEnv());
						result = eu.tryExtendEnv(stackEnv, kind.asBaseRef(), elmevio.odl.intf.types.query.EnvIdent.createUnknown());
					}
					else
					{
						throw ocean.common.Err.errM(kind);
					}
				}
			}
			else
			{
				throw ocean.common.Err.errM(val);
			}
			return result;
		}

		/// <summary>
		/// Requires a resolvable data type, a boolean type and an expression that is itself a
		/// filter field. For example, an attribute b of boolean type gives "b IS TRUE", while a
		/// boolean comparison gives null because a binary expression is never a field.
		/// </summary>
		private elmevio.logic.intf.types.BasicFilterExpr tryMatchIsTrueFilterMember(elmevio.odl.intf.types.query.ValueExpr e, elmevio.odl.intf.types.query.QueryEnv env)
		{
			var type = this.tryResolveType(e, env);
			elmevio.logic.intf.types.BasicFilterExpr result;
			if (type == null)
			{
				result = null;
			}
			else
			{
				var field = this.tryMatchFilterArg(e, env);
				if (field == null || !elmevio.logic.impl.filter.FilterExprHelper.isBoolean(type))
				{
					result = null;
				}
				else
				{
					result = elmevio.logic.intf.types.BasicFilterExpr.create(field, elmevio.logic.impl.filter.FilterExprOpFactory.createIsTrue());
				}
			}
			return result;
		}

		/// <summary>
		/// Only NOT is handled here. NOT x reuses the IS TRUE match on x and swaps its operator for
		/// IS FALSE. Date-part unaries are only recognised on the left of a comparison.
		/// </summary>
		private elmevio.logic.intf.types.BasicFilterExpr tryMatchUnaryFilterMember(elmevio.odl.intf.types.query.UnaryValueExpr expr, elmevio.odl.intf.types.query.QueryEnv env)
		{
			elmevio.logic.intf.types.BasicFilterExpr result;
			if (!ValueExprHelper.isNot(expr.getKind()))
			{
				result = null;
			}
			else
			{
				var isTrue = this.tryMatchIsTrueFilterMember(expr.getExpr(), env);
				result = isTrue != null ? isTrue.setOperator(elmevio.logic.impl.filter.FilterExprOpFactory.createIsFalse()) : null;
			}
			return result;
		}

		private elmevio.logic.intf.types.BasicFilterExpr tryMatchBinaryFilterMember(elmevio.odl.intf.types.query.BinaryValueExpr expr, elmevio.odl.intf.types.query.QueryEnv env)
		{
			// Non-comparison binaries, such as arithmetic, give null and the member becomes
			// extended.
			var cmp = ValueExprHelper.tryAsCmp(expr.getKind());
			var result = cmp != null ? this.tryMatchCmpFilter(cmp, expr.getE1(), expr.getE2(), env) : null;
			return result;
		}

		/// <summary>
		/// The pattern is chosen by the shape of the left operand; the right operand is taken as
		/// the comparison value whatever its shape. A comparison with a constant on the left, such
		/// as 5 &lt; p, is not recognised.
		/// </summary>
		private elmevio.logic.intf.types.BasicFilterExpr tryMatchCmpFilter(elmevio.odl.intf.types.query.CmpExprKind kind, elmevio.odl.intf.types.query.ValueExpr lexpr, elmevio.odl.intf.types.query.ValueExpr re, elmevio.odl.intf.types.query.QueryEnv env)
		{
			var vexpr = elmevio.odl.helpers.VExprHelper.toVExpr(lexpr);
			elmevio.logic.intf.types.BasicFilterExpr result;
			if (vexpr.isUnary())
			{
				// A unary on the left is only expected to be a date-part extraction.
				result = this.tryMatchDatePartFilter(kind, vexpr.asUnary(), re, env);
			}
			else if (vexpr.isAttribute() || vexpr.isCount() || vexpr.isAggregation() || vexpr.isExprRef())
			{
				var field = this.tryMatchFilterArg(lexpr, env);
				var type = this.tryResolveType(lexpr, env);
				if (field == null || type == null)
				{
					result = null;
				}
				else
				{
					result = this.tryMatchRCmpFilter(kind, field, re, type);
				}
			}
			else if (vexpr.isBinaryExpr())
			{
				// A binary on the left is only expected to be a string prefix, suffix or position
				// test.
				result = this.tryMatchStringAffix(kind, vexpr.asBinaryExpr(), re, env);
			}
			else if (vexpr.isConstVal() || vexpr.isParentheses() || vexpr.isValueParam() || vexpr.isMultiExpr() || vexpr.isValueRef() || vexpr.isCmpMany() || vexpr.isExists() || vexpr.isError() || vexpr.isSpecialSql() || vexpr.isHierarchyExpr())
			{
				result = null;
			}
			else
			{
				throw ocean.common.Err.err();
			}
			return result;
		}

		/// <summary>
		/// Only equality on the year or month of a date-typed field is recognised. For example,
		/// YEAR(d) = y gives a year filter on field d with value y. Every other date part returns
		/// null, and an unknown part throws.
		/// </summary>
		private elmevio.logic.intf.types.BasicFilterExpr tryMatchDatePartFilter(elmevio.odl.intf.types.query.CmpExprKind kind, elmevio.odl.intf.types.query.UnaryValueExpr expr, elmevio.odl.intf.types.query.ValueExpr re, elmevio.odl.intf.types.query.QueryEnv env)
		{
			elmevio.logic.intf.types.BasicFilterExpr result;
			if (!ValueExprHelper.isEq(kind))
			{
				result = null;
			}
			else
			{
				var type = this.tryResolveType(expr.getExpr(), env);
				var field = this.tryMatchFilterArg(expr.getExpr(), env);
				var datePart = ValueExprHelper.tryAsDataPart(expr.getKind());
				if (type == null || !elmevio.logic.impl.filter.FilterExprHelper.isDate(type) || field == null || datePart == null)
				{
					result = null;
				}
				else if (datePart.isYear())
				{
					result = elmevio.logic.intf.types.BasicFilterExpr.create(field, elmevio.logic.impl.filter.FilterExprOpFactory.createYear(re));
				}
				else if (datePart.isMonth())
				{
					result = elmevio.logic.intf.types.BasicFilterExpr.create(field, elmevio.logic.impl.filter.FilterExprOpFactory.createMonth(re));
				}
				else if (datePart.isDayofyear() || datePart.isQuarter() || datePart.isDay() || datePart.isWeek() || datePart.isHour() || datePart.isMinute() || datePart.isSecond() || datePart.isMilis())
				{
					result = null;
				}
				else
				{
					throw ocean.common.Err.err();
				}
			}
			return result;
		}

		/// <summary>
		/// The operator is chosen by the data type of the left operand. Integer and decimal both
		/// use the numeric operators. Boolean and error types give null, and an unknown type
		/// throws.
		/// </summary>
		private elmevio.logic.intf.types.FilterExprOp tryGetfilterExprOp(elmevio.odl.intf.types.query.CmpExprKind kind, elmevio.odl.intf.types.query.ValueExpr re, elmevio.odl.intf.types.datatypes.DataType type)
		{
			elmevio.logic.intf.types.FilterExprOp result;
			if (type.isInteger())
			{
				result = elmevio.logic.impl.filter.FilterExprBuilder.createNumberCmpFilterOp(kind, re);
			}
			else if (type.isBoolean())
			{
				result = null;
			}
			else if (type.isDecimal())
			{
				result = elmevio.logic.impl.filter.FilterExprBuilder.createNumberCmpFilterOp(kind, re);
			}
			else if (type.isString())
			{
				result = elmevio.logic.impl.filter.FilterExprBuilder.createStringCmpFilterOp(kind, re);
			}
			else if (type.isDatetime())
			{
				result = tryCreateDateCmpFilterOp(kind, re);
			}
			else if (type.isError())
			{
				result = null;
			}
			else
			{
				throw ocean.common.Err.err();
			}
			return result;
		}

		private elmevio.logic.intf.types.BasicFilterExpr tryMatchRCmpFilter(elmevio.odl.intf.types.query.CmpExprKind kind, elmevio.logic.intf.types.BasicFilterField arg, elmevio.odl.intf.types.query.ValueExpr re, elmevio.odl.intf.types.datatypes.DataType type)
		{
			var op = this.tryGetfilterExprOp(kind, re, type);
			var result = op != null ? elmevio.logic.intf.types.BasicFilterExpr.create(arg, op) : null;
			return result;
		}

		/// <summary>
		/// &gt;= and &lt;= have no date operator here. They return null, so such a comparison ends
		/// up in the extended list.
		/// </summary>
		private static elmevio.logic.intf.types.FilterExprOp tryCreateDateCmpFilterOp(elmevio.odl.intf.types.query.CmpExprKind kind, elmevio.odl.intf.types.query.ValueExpr e)
		{
			elmevio.logic.intf.types.FilterExprOp result;
			if (kind.isEq())
			{
				result = elmevio.logic.impl.filter.FilterExprOpFactory.createDateEq(e);
			}
			else if (kind.isNeq())
			{
				result = elmevio.logic.impl.filter.FilterExprOpFactory.createDateNeq(e);
			}
			else if (kind.isGt())
			{
				result = elmevio.logic.impl.filter.FilterExprOpFactory.createDateAfter(e);
			}
			else if (kind.isLt())
			{
				result = elmevio.logic.impl.filter.FilterExprOpFactory.createDateBefore(e);
			}
			else if (kind.isGeq() || kind.isLeq())
			{
				result = null;
			}
			else
			{
				throw ocean.common.Err.err();
			}
			return result;
		}

		/// <summary>
		/// Every one of the six comparison kinds has a string operator, so this never returns null
		/// for a known kind.
		/// </summary>
		private static elmevio.logic.intf.types.FilterExprOp createStringCmpFilterOp(elmevio.odl.intf.types.query.CmpExprKind kind, elmevio.odl.intf.types.query.ValueExpr e)
		{
			elmevio.logic.intf.types.FilterExprOp result;
			if (kind.isEq())
			{
				result = elmevio.logic.impl.filter.FilterExprOpFactory.createStringEq(e);
			}
			else if (kind.isNeq())
			{
				result = elmevio.logic.impl.filter.FilterExprOpFactory.createStringNeq(e);
			}
			else if (kind.isGt())
			{
				result = elmevio.logic.impl.filter.FilterExprOpFactory.createStringGt(e);
			}
			else if (kind.isLt())
			{
				result = elmevio.logic.impl.filter.FilterExprOpFactory.createStringLt(e);
			}
			else if (kind.isGeq())
			{
				result = elmevio.logic.impl.filter.FilterExprOpFactory.createStringGeq(e);
			}
			else if (kind.isLeq())
			{
				result = elmevio.logic.impl.filter.FilterExprOpFactory.createStringLeq(e);
			}
			else
			{
				throw ocean.common.Err.err();
			}
			return result;
		}

		/// <summary>
		/// Comparisons against a constant zero use sign operators: x = 0 gives Zero, x &gt; 0 gives
		/// Positive and x &lt; 0 gives Negative. &lt;&gt;, &gt;= and &lt;= against zero still use
		/// the general numeric operators.
		/// </summary>
		private static elmevio.logic.intf.types.FilterExprOp createNumberCmpFilterOp(elmevio.odl.intf.types.query.CmpExprKind kind, elmevio.odl.intf.types.query.ValueExpr re)
		{
			elmevio.logic.intf.types.FilterExprOp result;
			if (kind.isEq())
			{
				if (ValueExprHelper.isConstZero(re))
				{
					result = elmevio.logic.impl.filter.FilterExprOpFactory.createZero();
				}
				else
				{
					result = elmevio.logic.impl.filter.FilterExprOpFactory.createNumberEq(re);
				}
			}
			else if (kind.isNeq())
			{
				result = elmevio.logic.impl.filter.FilterExprOpFactory.createNumberNeq(re);
			}
			else if (kind.isGt())
			{
				if (ValueExprHelper.isConstZero(re))
				{
					result = elmevio.logic.impl.filter.FilterExprOpFactory.createPositive();
				}
				else
				{
					result = elmevio.logic.impl.filter.FilterExprOpFactory.createNumberGt(re);
				}
			}
			else if (kind.isLt())
			{
				if (ValueExprHelper.isConstZero(re))
				{
					result = elmevio.logic.impl.filter.FilterExprOpFactory.createNegative();
				}
				else
				{
					result = elmevio.logic.impl.filter.FilterExprOpFactory.createNumberLt(re);
				}
			}
			else if (kind.isGeq())
			{
				result = elmevio.logic.impl.filter.FilterExprOpFactory.createNumberGeq(re);
			}
			else if (kind.isLeq())
			{
				result = elmevio.logic.impl.filter.FilterExprOpFactory.createNumberLeq(re);
			}
			else
			{
				throw ocean.common.Err.err();
			}
			return result;
		}

		/// <summary>
		/// Starts-with and ends-with are tried before contains. The field sits in the first operand
		/// of the left side for those two and in the second operand for contains.
		/// </summary>
		private elmevio.logic.intf.types.BasicFilterExpr tryMatchStringAffix(elmevio.odl.intf.types.query.CmpExprKind kind, elmevio.odl.intf.types.query.BinaryValueExpr le, elmevio.odl.intf.types.query.ValueExpr re, elmevio.odl.intf.types.query.QueryEnv env)
		{
			var affix = this.tryMatchStartsOrEndsWith(kind, le, re, env);
			var result = affix == null ? this.tryMatchContains(kind, le, re, env) : affix;
			return result;
		}

		/// <summary>
		/// Matches an equality whose left side takes the prefix or suffix of the field, with a
		/// length equal to the string length of the compared value. For example, PREFIX(f, LEN(v))
		/// = v gives StartsWith(v). The length argument must be structurally equal to the
		/// right-hand value.
		/// </summary>
		private elmevio.logic.intf.types.BasicFilterExpr tryMatchStartsOrEndsWith(elmevio.odl.intf.types.query.CmpExprKind kind, elmevio.odl.intf.types.query.BinaryValueExpr le, elmevio.odl.intf.types.query.ValueExpr re, elmevio.odl.intf.types.query.QueryEnv env)
		{
			var field = this.tryMatchFilterArg(le.getE1(), env);
			elmevio.logic.intf.types.BasicFilterExpr result;
			if (field == null || !ValueExprHelper.isEq(kind))
			{
				result = null;
			}
			else
			{
				if (!ValueExprHelper.isStrPrefix(le.getKind()) && !ValueExprHelper.isStrSuffix(le.getKind()))
				{
					result = null;
				}
				else
				{
					var lenExpr = ValueExprHelper.tryAsUnary(le.getE2());
					if (lenExpr == null || !ValueExprHelper.isStrLen(lenExpr.getKind()) || !re.eq(lenExpr.getExpr()))
					{
						result = null;
					}
					else
					{
						if (ValueExprHelper.isStrPrefix(le.getKind()))
						{
							result = elmevio.logic.intf.types.BasicFilterExpr.create(field, elmevio.logic.impl.filter.FilterExprOpFactory.createStartsWith(re));
						}
						else
						{
							if (ValueExprHelper.isStrSuffix(le.getKind()))
							{
								result = elmevio.logic.intf.types.BasicFilterExpr.create(field, elmevio.logic.impl.filter.FilterExprOpFactory.createEndsWith(re));
							}
							else
							{
								result = null;
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Matches a position test that is unequal to a constant zero. For example, POS(s, f)
		/// &lt;&gt; 0 gives a Contains(s) filter on field f. The searched-for value is the first
		/// operand of the left side.
		/// </summary>
		private elmevio.logic.intf.types.BasicFilterExpr tryMatchContains(elmevio.odl.intf.types.query.CmpExprKind kind, elmevio.odl.intf.types.query.BinaryValueExpr le, elmevio.odl.intf.types.query.ValueExpr re, elmevio.odl.intf.types.query.QueryEnv env)
		{
			var field = this.tryMatchFilterArg(le.getE2(), env);
			elmevio.logic.intf.types.BasicFilterExpr result;
			if (field == null || !ValueExprHelper.isNeq(kind) || !ValueExprHelper.isStrPos(le.getKind()) || !ValueExprHelper.isConstZero(re))
			{
				result = null;
			}
			else
			{
				result = elmevio.logic.intf.types.BasicFilterExpr.create(field, elmevio.logic.impl.filter.FilterExprOpFactory.createContains(le.getE1()));
			}
			return result;
		}

		private static elmevio.logic.intf.types.FilterExpr addBasicFilter(elmevio.logic.intf.types.FilterExpr res, elmevio.logic.intf.types.BasicFilterExpr basic)
		{
			// Appends the basic filter to a copy of the accumulated filter rather than to a fresh
			// list, so earlier conjuncts are kept.
			var result = res.setBasic(res.getBasic().add(basic));
			return result;
		}

		private static elmevio.logic.intf.types.FilterExpr addExtendedFilter(elmevio.logic.intf.types.FilterExpr res, elmevio.odl.intf.types.query.VExpr expr)
		{
			var result = res.setExtended(res.getExtended().add(elmevio.odl.helpers.VExprHelper.toValueExpr(expr)));
			return result;
		}

		/// <summary>
		/// Types are resolved with the query environment combined with this builder's dictionary,
		/// so named references inside the expression can also be typed.
		/// </summary>
		private elmevio.odl.intf.types.datatypes.DataType tryResolveType(elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.query.QueryEnv qEnv)
		{
			var result = elmevio.logic.impl.filter.FilterExprHelper.tryResolveType(expr, elmevio.odl.intf.types.query.ExtendedEnv.create(qEnv, dict), er);
			return result;
		}
	}
}

/*
 * Converts a filter definition into one query ValueExpr. Each basic condition becomes a tree of
 * comparisons, unary or string operations, chosen first by the field kind (reference, aggregation,
 * count, exists) and then by the operator kind (string, date, number, boolean); extended
 * expressions are already ValueExprs and are used as they are. All parts are joined left to right
 * with AND, and an empty filter yields a constant true. A variant that no branch handles throws
 * through Err. All members are static and hold no shared state.
 */
using System;
using com.ms.vjsharp.lang;
using elmevio.logic.intf.types;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;
using ocean.common;
namespace elmevio.logic.impl.filter
{
	public class FilterExprParser : System.Object
	{		
		/// <summary>
		/// Basic and extended parts are each folded first, then joined basic AND extended, so
		/// basics [a, b] with extended [c] give (a AND b) AND c. If only one part exists it is
		/// returned alone, and if both are empty the constant true is returned, so the result is
		/// never null.
		/// </summary>
		public static ValueExpr parse(FilterExpr fe)
		{
			var basic = tryParseBasics(fe.getBasic());
			var ext = tryParseExtended(fe.getExtended());
			if(basic == null) 
			{
				if(ext == null) ext = mkTrueValueExpr();
				return ext;
			}
			if(ext != null) basic = createAnd(basic, ext);
			return basic;
		}
		
		/// <summary>
		/// Returns null for an empty list so parse can tell an absent part from a present one.
		/// Three items x, y, z fold to (x AND y) AND z, with no parentheses node added.
		/// </summary>
		private static ValueExpr tryParseExtended(ValueExprs extended)
		{
			var size = extended.size();
			if(size == 0) return null;
			ValueExpr result = extended.get(0);
			for(var i = 1; i < size; i++) 
			{
				result = createAnd(result, extended.get(i));
			}
			return result;
		}
		
		/// <summary>
		/// Same left fold as tryParseExtended, but each item is converted through toValueExpr
		/// first.
		/// </summary>
		private static ValueExpr tryParseBasics(BasicFilterExprs basic)
		{
			var size = basic.size();
			if(size == 0) return null;
			ValueExpr result = toValueExpr(basic.get(0));
			for(var i = 1; i < size; i++) 
			{
				var nextExpr = toValueExpr(basic.get(i));
				result = createAnd(result, nextExpr);
			}
			return result;
		}
		
		/// <summary>
		/// The field's type is read separately from its converted expression, because only number
		/// operators need it, to build a zero of the matching type. Operator kinds are checked in
		/// the order string, date, number, boolean.
		/// </summary>
		private static ValueExpr toValueExpr(BasicFilterExpr expr)
		{
			var op = expr.getOperator();
			var vExpr = toValueExpr(expr.getExpr());
			var type = getType(expr.getExpr());
			
			if(op.isStringOp()) return toValueExpr(vExpr, op.asStringOp());
			if(op.isDateOp()) return toValueExpr(vExpr, op.asDateOp());
			if(op.isNumberOp()) return toValueExpr(vExpr, op.asNumberOp(), type);
			if(op.isBooleanOp()) return toValueExpr(vExpr, op.asBooleanOp());
			
			throw Err.err();
		}
		
		/// <summary>
		/// An aggregation takes the type of the attribute it aggregates, so an aggregate over a
		/// decimal attribute is decimal. Count is always integer and exists is always boolean.
		/// </summary>
		public static DataType getType(BasicFilterField arg)
		{	
			if(arg.isRefExpr()) return getType(arg.asRefExpr());
			if(arg.isAggregation()) return getType(arg.asAggregation().getAttr().getExpr());
			if(arg.isCount()) return DataType.createInteger();
			if(arg.isExist()) return DataType.createBoolean();
			throw Err.err();
		}
		
		private static DataType getType(ValueRefExpr expr)
		{
			if(expr.isRefExpr()) return expr.asRefExpr().getType();
			if(expr.isAttrRefExpr()) return expr.asAttrRefExpr().getType();
			throw Err.errM(expr);
		}
		
		/// <summary>
		/// For an attribute reference, an id from tryGetId wins over the attribute's own
		/// expression, giving an expression reference instead of an inlined attribute or user
		/// expression.
		/// </summary>
		private static ValueExpr toValueExpr(BasicFilterField expr)
		{
			if(expr.isRefExpr())
			{
				var valueRef = expr.asRefExpr();
				if(valueRef.isRefExpr())
				{
					return ValueExpr.createExprRef(valueRef.asRefExpr().getId());
				}
				else if(valueRef.isAttrRefExpr()) 
				{
					var attrExpr = valueRef.asAttrRefExpr();
					var tmpId = attrExpr.tryGetId();
					if(tmpId != null) return ValueExpr.createExprRef(tmpId);
					
					var tExpr = attrExpr.getAttrExpr();
					if(tExpr.isAttrValueExpr()) return toValueExpr(tExpr.asAttrValueExpr());
					if(tExpr.isUserExpr()) return tExpr.asUserExpr().getExpr();
					throw Err.errM(tExpr);
				}
				else throw Err.errM(valueRef);
			}
			if(expr.isAggregation()) return toValueExpr(expr.asAggregation());
			if(expr.isCount()) return toCountValueExpr(expr.asCount());
			if(expr.isExist()) return toExistValueExpr(expr.asExist());
			
			throw Err.err();
		}
		
		/// <summary>
		/// Either builds a new ForExpr over the entity or refers to an existing expression by its
		/// id.
		/// </summary>
		private static ForExprVal createForExprVal(ForExprFilterExpr expr)
		{
			if(expr.isForEntity()) return createForExpr(expr.asForEntity());
			if(expr.isExprId()) return ForExprVal.createRef(expr.asExprId());
			throw Err.errM(expr);
			
		}
		
		private static ForExprVal createForExpr(ForEntity entity)
		{
			return ForExprVal.createForExpr(ForExpr.createForEntity(entity));
		}
		
		private static ValueExpr toExistValueExpr(ForExprFilterExpr expr)
		{
			return ValueExpr.createExistsWithRef(createForExprVal(expr));
		}
		
		private static ValueExpr toCountValueExpr(ForExprFilterExpr expr)
		{
			return ValueExpr.createCountWithRef(createForExprVal(expr));
		}
		
		/// <summary>
		/// The aggregate is built from the entity iteration of the attribute, its value expression
		/// and the function taken from the filter.
		/// </summary>
		private static ValueExpr toValueExpr(AggregationFilterExp exp)
		{
			var attr = exp.getAttr();
			var vExpr = getValueExpr(attr.getExpr());
			var agg = ValueExpr.createAggregationWithRef(
				AggregationWithRefExpr.create(createForExprVal(attr.getForEntity()), vExpr, exp.getFun()));
			return agg;
		}
		
		/// <summary>
		/// Unlike the reference branch of toValueExpr(BasicFilterField), this never consults
		/// tryGetId, so the aggregated attribute is always inlined.
		/// </summary>
		private static ValueExpr getValueExpr(ValueRefExpr expr)
		{
			if(expr.isRefExpr()) return ValueExpr.createExprRef(expr.asRefExpr().getId());
			if(expr.isAttrRefExpr()) 
			{
				var attrRef = expr.asAttrRefExpr();
				var innerExpr = attrRef.getAttrExpr();
				if(innerExpr.isAttrValueExpr()) return toValueExpr(innerExpr.asAttrValueExpr());
				if(innerExpr.isUserExpr()) return innerExpr.asUserExpr().getExpr();
				throw Err.errM(innerExpr);
			}
			throw Err.errM(expr);
		}
		
		
		/// <summary>
		/// IsTrue keeps the expression unchanged, and IsFalse wraps it in a NOT unary.
		/// </summary>
		private static ValueExpr toValueExpr(ValueExpr expr, BooleanExprOp op)
		{
			if(op.isIsTrue()) return expr;
			if(op.isIsFalse()) return ValueExpr.createUnary(UnaryValueExpr.create(expr, UnaryExprKind.createNot()));
			throw Err.err();
		}
		
		/// <summary>
		/// Positive, negative and zero compare against mkZero of the field type, so an integer
		/// field with Positive becomes expr &gt; "0", and a decimal field becomes expr &gt; "0.0".
		/// </summary>
		private static ValueExpr toValueExpr(ValueExpr expr, NumberExprOp op, DataType type)
		{
			if(op.isPositive()) return mkCmp(CmpExprKind.createGt(), expr, mkZero(type));
			if(op.isNegative()) return mkCmp(CmpExprKind.createLt(), expr, mkZero(type));
			if(op.isZero()) return mkCmp(CmpExprKind.createEq(), expr, mkZero(type));
			if(op.isBetween()) return mkBetween(expr, op.asBetween());
			if(op.isEqual()) return mkCmp(CmpExprKind.createEq(), expr, op.asEqual());
			if(op.isGt()) return mkCmp(CmpExprKind.createGt(), expr, op.asGt());
			if(op.isLt()) return mkCmp(CmpExprKind.createLt(), expr, op.asLt());
			if(op.isGtEqual()) return mkCmp(CmpExprKind.createGeq(), expr, op.asGtEqual());
			if(op.isLtEqual()) return mkCmp(CmpExprKind.createLeq(), expr, op.asLtEqual());
			if(op.isNotEqual()) return mkCmp(CmpExprKind.createNeq(), expr, op.asNotEqual());
			throw Err.err();
		}

		
		/// <summary>
		/// After and Before are strict (&gt; and &lt;). Year and Month extract that part of the
		/// date and compare it for equality with the operand.
		/// </summary>
		private static ValueExpr toValueExpr(ValueExpr vExpr, DateExprOp op)
		{
			if(op.isBetween()) return mkBetween(vExpr, op.asBetween());
			if(op.isAfter()) return mkCmp(CmpExprKind.createGt(), vExpr, op.asAfter());
			if(op.isBefore()) return mkCmp(CmpExprKind.createLt(), vExpr, op.asBefore());
			if(op.isYear()) return mkIsData(DatePart.createYear(), vExpr, op.asYear());
			if(op.isMonth()) return mkIsData(DatePart.createMonth(), vExpr, op.asMonth());
			if(op.isEqual()) return mkCmp(CmpExprKind.createEq(), vExpr, op.asEqual());
			if(op.isNotEqual()) return mkCmp(CmpExprKind.createNeq(), vExpr, op.asNotEqual());
			throw Err.err();
		}
		
		/// <summary>
		/// Inclusive on both ends: first &lt;= expr &lt;= second. The parentheses node keeps the
		/// pair grouped when the result is later joined with other conditions.
		/// </summary>
		private static ValueExpr mkBetween(ValueExpr expr, OperandPair pair)
		{
			var leftExpr = mkCmp(CmpExprKind.createGeq(), expr, pair.getFirst());
			var rightExpr = mkCmp(CmpExprKind.createLeq(), expr, pair.getSecond());
			var andExpr = ValueExpr.createParentheses(ValueExpr.createBinaryExpr(BinaryValueExpr.create(leftExpr, rightExpr, BinaryExprKind.createAnd())));
			return andExpr;
		}
		
		/// <summary>
		/// Builds datepart(expr) = expr2.
		/// </summary>
		private static ValueExpr mkIsData(DatePart part, ValueExpr expr, ValueExpr expr2)
		{
			var newExpr = ValueExpr.createUnary(UnaryValueExpr.create(expr, UnaryExprKind.createDatePart(part)));
			var res = mkCmp(CmpExprKind.createEq(), newExpr, expr2);
			return res;
		}
		
		private static ValueExpr toValueExpr(ValueExpr expr, StringExprOp op)
		{
			var toOp = op.getOperator();
			if(toOp.isEqual()) return mkCmp(CmpExprKind.createEq(), expr, op.getValue());
			if(toOp.isStartsWith()) return mkStartsWith(expr, op.getValue());
			if(toOp.isEndsWith()) return mkEndsWith(expr, op.getValue());
			if(toOp.isContains()) return mkContains(expr, op.getValue());
			if(toOp.isGt()) return mkCmp(CmpExprKind.createGt(), expr, op.getValue());
			if(toOp.isGtEqual()) return mkCmp(CmpExprKind.createGeq(), expr, op.getValue());
			if(toOp.isLt()) return mkCmp(CmpExprKind.createLt(), expr, op.getValue());
			if(toOp.isLtEqual()) return mkCmp(CmpExprKind.createLeq(), expr, op.getValue());
			if(toOp.isNotEqual()) return mkCmp(CmpExprKind.createNeq(), expr, op.getValue());
			
			throw Err.err();
		}
		 
		/// <summary>
		/// Takes a StrPrefix of arg with the length of value and compares it with value, e.g. arg
		/// "abcdef" and value "abc" give a prefix of length 3, "abc", which equals "abc".
		/// </summary>
		private static ValueExpr mkStartsWith(ValueExpr arg, ValueExpr value)
		{
			var temp = ValueExpr.createUnary(UnaryValueExpr.create(value, UnaryExprKind.createStrLen()));
			temp = ValueExpr.createBinaryExpr(BinaryValueExpr.create(arg, temp, BinaryExprKind.createStrPrefix()));
			var fin = mkCmp(CmpExprKind.createEq(), temp, value);
			return fin;
		}

		
		/// <summary>
		/// Mirrors mkStartsWith with StrSuffix, so "abcdef" ends with "def" when its last 3
		/// characters equal "def".
		/// </summary>
		private static ValueExpr mkEndsWith(ValueExpr arg, ValueExpr value)
		{
			var temp = ValueExpr.createUnary(UnaryValueExpr.create(value, UnaryExprKind.createStrLen()));
			temp = ValueExpr.createBinaryExpr(BinaryValueExpr.create(arg, temp, BinaryExprKind.createStrSuffix()));
			var fin = mkCmp(CmpExprKind.createEq(), temp, value);
			return fin;
		}
		
		/// <summary>
		/// StrPos gets value as its first operand and arg as its second. The condition holds
		/// whenever that position differs from the integer 0.
		/// </summary>
		private static ValueExpr mkContains(ValueExpr arg, ValueExpr value)
		{
			var strPos = ValueExpr.createBinaryExpr(BinaryValueExpr.create(value, arg, BinaryExprKind.createStrPos()));
			var zero = ValueExpr.createConstVal(TypedValue.create("0", DataType.createInteger()));
			var fin = mkCmp(CmpExprKind.createNeq(), strPos, zero);
			return fin;
		}
		
		/// <summary>
		/// Every comparison is a binary expression whose kind carries the CmpExprKind.
		/// </summary>
		private static ValueExpr mkCmp(CmpExprKind kind, ValueExpr e1, ValueExpr e2)
		{
			var res = ValueExpr.createBinaryExpr(BinaryValueExpr.create(e1, e2, BinaryExprKind.createCmp(kind)));
			return res;
		}
		
		private static ValueExpr toValueExpr(AttrValueExpr expr)
		{
			var res = ValueExpr.createAttribute(expr);
			return res;
		}
		
		private static ValueExpr createAnd(ValueExpr basic, ValueExpr ext)
		{
			var res = ValueExpr.createBinaryExpr(BinaryValueExpr.create(basic, ext, BinaryExprKind.createAnd()));
			return res;
		}
		/// <summary>
		/// Only integer and decimal types get a zero, written as the text "0" or "0.0" with the
		/// same type; every other type throws.
		/// </summary>
		private static ValueExpr mkZero(DataType type)
		{
			if(type.isInteger()) return ValueExpr.createConstVal(TypedValue.create("0", type));
			if(type.isDecimal()) return ValueExpr.createConstVal(TypedValue.create("0.0", type));
			if(type.isString() || type.isDatetime() || type.isError() || type.isBoolean()) throw Err.err(); // some type that can't be compared to zero
			throw Err.err();
		}
		/// <summary>
		/// Fallback used by parse for an empty filter.
		/// </summary>
		private static ValueExpr mkTrueValueExpr()
		{
			var res = ValueExpr.createConstVal(TypedValue.create("true", DataType.createBoolean()));
			return res;
		}
		
		public FilterExprParser()
		{
		}
		/// <summary>
		/// Calls ObjectImpl.clone for its effect, ignoring its return value, then returns the base
		/// shallow copy.
		/// </summary>
		virtual public System.Object MemberwiseClone()
		{
			ObjectImpl.clone(this);
			System.Object o = base.MemberwiseClone();
			return o;
		}
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	}
}

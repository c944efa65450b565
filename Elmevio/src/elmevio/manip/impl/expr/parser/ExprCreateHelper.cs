/*
 * Turns pieces recognized by the expression parser into result objects. Each result carries a
 * source position. Binary operators become arithmetic, logical or comparison expressions, while
 * string concatenation is flattened into a single multi-operand expression. Successes and failures
 * are wrapped in option types, and failures carry an error descriptor with the expression text,
 * position and error type. Date-part keywords are matched against a fixed lowercase set. All
 * helpers are static and keep no shared state.
 */
using System;
using elmevio.odl.intf.types.query;
using elmevio.manip.impl.err;
using elmevio.manip.impl.types;
using elmevio.manip.impl.expr.common;
using elmevio.manip.intf.types;
using elmevio.reportschema.document;

namespace elmevio.manip.impl.expr.parser
{
	
	public class ExprCreateHelper
	{
		/// <summary>
		/// The six comparison operators map to a comparison kind wrapping the matching CmpExprKind,
		/// and other operators map to their own binary kind. Concatenation is routed to
		/// createConcatExpr by createExprWithPos, so reaching here with concatenation, negation or
		/// not throws an internal error. Any operator not tested throws an inconsistent-schema
		/// error.
		/// </summary>
		private static BinaryExprKind createBinaryKind(ExprOperator op)
		{
			if (op.isConcat()) {
				throw ManipErrors.internalError();
			} else if (op.isNeg()) {
				throw ManipErrors.internalError();
			} else if (op.isAdd()) {
				return BinaryExprKind.createAdd();
			} else if (op.isAnd()) {
				return BinaryExprKind.createAnd();
			} else if (op.isDiv()) {
				return BinaryExprKind.createDiv();
			} else if (op.isEqual()) {
				return BinaryExprKind.createCmp(CmpExprKind.createEq());
			} else if (op.isGt()) {
				return BinaryExprKind.createCmp(CmpExprKind.createGt());
			} else if (op.isGtEqual()) {
				return BinaryExprKind.createCmp(CmpExprKind.createGeq());
			} else if (op.isLt()) {
				return BinaryExprKind.createCmp(CmpExprKind.createLt());
			} else if (op.isLtEqual()) {
				return BinaryExprKind.createCmp(CmpExprKind.createLeq());
			} else if (op.isMul()) {
				return BinaryExprKind.createMul();
			} else if (op.isNot()) {
				throw ManipErrors.internalError();
			} else if (op.isNotEqual()) {
				return BinaryExprKind.createCmp(CmpExprKind.createNeq());
			} else if (op.isOr()) {
				return BinaryExprKind.createOr();
			} else if (op.isSub()) {
				return BinaryExprKind.createSub();
			} else {
				throw ManipErrors.inconsistentSchema();
			}
		}

		public static ValueExprOption createValueExprOpt(ValueExpr valExpr, int pos)
		{
			return ValueExprOption.createExpr(elmevio.manip.impl.types.ValueExprWithPos.create(valExpr, pos));
		}
		
		public static ValueExprWithPos createExprWithPos(ValueExprWithPos ex1, ExprOperator op, ValueExprWithPos ex2, int pos) 
		{
			// Concatenation must be caught by this equality check before createBinaryKind runs,
			// because createBinaryKind throws for it.
			if (op.eq(ExprOperator.createConcat())) {
				return elmevio.manip.impl.types.ValueExprWithPos.create(createConcatExpr(ex1.getValExpr(), ex2.getValExpr()), pos);
			} else {
				return elmevio.manip.impl.types.ValueExprWithPos.create(ValueExpr.createBinaryExpr(BinaryValueExpr.create(ex1.getValExpr(), ex2.getValExpr(), createBinaryKind(op))), pos);
			}
		}
		
		/// <summary>
		/// Flattens nested concatenation. When tryGetInfixConcatExprs returns a non-null list for
		/// an operand, that operand is already an infix concatenation and its operands are spliced
		/// in; otherwise the operand is appended whole. For example, concatenating the result of a
		/// and b with c yields one infix string-concat expression over a, b, c instead of a nested
		/// one. Left operands come first, so order is preserved.
		/// </summary>
		private static ValueExpr createConcatExpr(ValueExpr valExpr1, ValueExpr valExpr2) 
		{
			ValueExprs subExprs = ValueExprs.EMPTY;
			ValueExprs concatExprs = ParserHelper.tryGetInfixConcatExprs(valExpr1);
			if (concatExprs != null) {
				subExprs = subExprs.concat(concatExprs);
			} else {
				subExprs = subExprs.add(valExpr1);
			}
			concatExprs = ParserHelper.tryGetInfixConcatExprs(valExpr2);
			if (concatExprs != null) {
				subExprs = subExprs.concat(concatExprs);
			} else {
				subExprs = subExprs.add(valExpr2);
			}
			return ValueExpr.mkMultiExpr(subExprs, MultiExprKind.createInfixStrCat());
		}
		
		/// <summary>
		/// These four error helpers build the same error descriptor from text, position and error
		/// type, and differ only in the option type wrapping it.
		/// </summary>
		public static AggregationExprOption createAggrExprOptError(System.String expr, int pos, ExprErrorType error)
		{
			return AggregationExprOption.createError(ExprErrorDescr.create(expr, pos, error));
		}
		
		public static ForExprOption createForExprOptError(System.String expr, int pos, ExprErrorType error)
		{
			return ForExprOption.createError(ExprErrorDescr.create(expr, pos, error));
		}
		
		public static ValueExprOption createValueExprOptError(System.String expr, int pos, ExprErrorType error)
		{
			return ValueExprOption.createError(ExprErrorDescr.create(expr, pos, error));
		}
		
		public static ExprErrorOption createExprError(System.String expr, int pos, ExprErrorType error)
		{
			return ExprErrorOption.createError(ExprErrorDescr.create(expr, pos, error));
		}
		
		public static LocalExprKindOption createLocalExprKindOpt(NewLocalExprKind lExprKind, int pos)
		{
			return LocalExprKindOption.createExpr(elmevio.manip.impl.types.LocalExprKindWithPos.create(lExprKind, pos));
		}
		
		/// <summary>
		/// Pairs a recognized date part with its position; createDatePart uses it for each known
		/// keyword.
		/// </summary>
		private static DatePartOption createDatePartOpt(DatePart datePart, int pos)
		{
			return DatePartOption.createExpr(elmevio.manip.impl.types.DatePartWithPos.create(datePart, pos));
		}
		
		public static ValueExprsOption createValueExprsOpt(ValueExprs valExprs, int pos)
		{
			return ValueExprsOption.createExprs(elmevio.manip.impl.types.ValueExprsWithPos.create(valExprs, pos));
		}

		/// <summary>
		/// Only date-time text is trimmed of surrounding whitespace; the decimal, integer and
		/// string helpers below return their text unchanged.
		/// </summary>
		public static string createDateTimeValue(string expr)
		{
			return expr.Trim();
		}

		public static string createDecimalValue(string expr)
		{
			return expr;
		}

		public static string createIntegerValue(string expr)
		{
			return expr;
		}

		public static string createStringValue(string expr)
		{
			return expr;
		}

		/// <summary>
		/// Matching uses case-sensitive Equals, so "Year" or "YEAR" falls through to the error
		/// branch. A null type and an unknown name both give PARSE_ERR_UNKNOWN_DATE_PART, reported
		/// with the full expression text and position.
		/// </summary>
		public static DatePartOption createDatePart(string typeOrNull, string expr, int pos)
		{
			if (typeOrNull == null) {
				return DatePartOption.createError(ExprErrorDescr.create(expr, pos, ErrorMessages.PARSE_ERR_UNKNOWN_DATE_PART));
			} else if (typeOrNull.Equals("year")) {
				return createDatePartOpt(DatePart.createYear(), pos);
			} else if (typeOrNull.Equals("quarter")) {
				return createDatePartOpt(DatePart.createQuarter(), pos);
			} else if (typeOrNull.Equals("month")) {
				return createDatePartOpt(DatePart.createMonth(), pos);
			} else if (typeOrNull.Equals("dayofyear")) {
				return createDatePartOpt(DatePart.createDayofyear(), pos);
			} else if (typeOrNull.Equals("day")) {
				return createDatePartOpt(DatePart.createDay(), pos);
			} else if (typeOrNull.Equals("week")) {
				return createDatePartOpt(DatePart.createWeek(), pos);
			} else if (typeOrNull.Equals("hour")) {
				return createDatePartOpt(DatePart.createHour(), pos);
			} else if (typeOrNull.Equals("minute")) {
			    return createDatePartOpt(DatePart.createMinute(), pos);
			} else if (typeOrNull.Equals("second")) {
				return createDatePartOpt(DatePart.createSecond(), pos);
			} else if (typeOrNull.Equals("milis")) {
				return createDatePartOpt(DatePart.createMilis(), pos);
			} else {
				return DatePartOption.createError(ExprErrorDescr.create(expr, pos, ErrorMessages.PARSE_ERR_UNKNOWN_DATE_PART));
			}
		}

	}
}

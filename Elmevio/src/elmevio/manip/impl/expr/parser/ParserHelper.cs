/*
 * Small stateless helpers for the expression parser. They wrap expressions in plain formatting,
 * check literal text against ODL data types, rank operators by priority, and recognise special
 * local names, keywords and function names. They also map built value expressions back to the
 * ExprOperator they correspond to and extract the operands of an infix string concatenation. Most
 * classifiers test every known kind of their input explicitly, let the recognised kinds that carry
 * no operator fall through to null or false, and throw inconsistentSchema for a kind they do not
 * list.
 */
using System;

using  elmevio.manip.impl.common;
using  elmevio.manip.impl.err;
using  elmevio.manip.impl.types;
using  elmevio.reportschema.document;
using  elmevio.odl;
using  elmevio.odl.intf.types.datatypes;
using  elmevio.odl.intf.types.query;

namespace elmevio.manip.impl.expr.parser
{
	public class ParserHelper
	{
		public static FormatExpr mkPlain(Expr expr)
		{
			// The expression is wrapped with the plain format kind and no break symbol.
			return FormatExpr.create(expr, Formatting.create(ExprFormat.create(ExprFormatKind.createPlain(), BreakSymbolFormat.createNone())));
		}

		public static LinkExpr mkLinkExpr(EnvRef @ref, LinkPath path)
		{
			return LinkExpr.create(@ref, path);
		}

		/// <summary>
		/// A null string counts as matching. Otherwise a new validator is created by ODLFactory on
		/// every call, and the text is checked against the Datetime type.
		/// </summary>
		public static bool isDatetime(string exprOrNull)
		{
			if (exprOrNull == null)
			{
				return true;
			}
			return ODLFactory.createValidator().isTypeCorrect(exprOrNull, DataType.createDatetime());
		}

		/// <summary>
		/// Same scheme as isDatetime, checked against Decimal; null counts as matching.
		/// </summary>
		public static bool isNumber(string exprOrNull)
		{
			if (exprOrNull == null)
			{
				return true;
			}
			return ODLFactory.createValidator().isTypeCorrect(exprOrNull, DataType.createDecimal());
		}

		/// <summary>
		/// Same scheme as isDatetime, checked against Integer; null counts as matching.
		/// </summary>
		public static bool isInteger(string exprOrNull)
		{
			if (exprOrNull == null)
			{
				return true;
			}
			return ODLFactory.createValidator().isTypeCorrect(exprOrNull, DataType.createInteger());
		}

		/// <summary>
		/// A larger number means a higher rank: negation and not are 8, and or is lowest at 2.
		/// Concatenation shares rank 6 with add and sub, and binary sub ranks 6 while neg ranks 8.
		/// For example, in a or b and c, And gets 3 and Or gets 2. An operator outside these groups
		/// throws.
		/// </summary>
		public static int priority(ExprOperator op)
		{
			if (op.isNeg() || op.isNot())
			{
				return 8;
			}
			else if (op.isMul() || op.isDiv())
			{
				return 7;
			}
			else if (op.isAdd() || op.isSub() || op.isConcat())
			{
				return 6;
			}
			else if (op.isLt() || op.isGt() || op.isLtEqual() || op.isGtEqual())
			{
				return 5;
			}
			else if (op.isEqual() || op.isNotEqual())
			{
				return 4;
			}
			else if (op.isAnd())
			{
				return 3;
			}
			else if (op.isOr())
			{
				return 2;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		public static bool isFolioSum(string local)
		{
			// The match ignores case and accepts either a '#' or an '@' prefix, so "@FOLIO" and
			// "#folio" match, but "folio" does not.
			return local.Equals("#folio", StringComparison.OrdinalIgnoreCase) || local.Equals("@folio", StringComparison.OrdinalIgnoreCase);
		}

		public static bool isWordy(string local)
		{
			// Same matching as isFolioSum, for the word "wordy" with either prefix.
			return local.Equals("#wordy", StringComparison.OrdinalIgnoreCase) || local.Equals("@wordy", StringComparison.OrdinalIgnoreCase);
		}

		public static bool isKeyWord(string str)
		{
			// The comparison is case-sensitive, so "True" and "FALSE" are not keywords.
			return str.Equals("true") || str.Equals("false");
		}

		/// <summary>
		/// Names are matched exactly and case-sensitively, and many names appear in both lowercase
		/// and camelCase spellings. The result is false only for min, max, avg, sum, exists, count,
		/// groupby, details, where, level and path. Every other string returns true, including
		/// names not listed here, so "Sum" or "strLEN" also return true.
		/// </summary>
		public static bool isSimpleFunc(string func)
		{
			if (func.Equals("strlen"))
			{
				return true;
			}
			else if (func.Equals("strLen"))
			{
				return true;
			}
			else if (func.Equals("nvl"))
			{
				return true;
			}
			else if (func.Equals("string"))
			{
				return true;
			}
			else if (func.Equals("toString"))
			{
				return true;
			}
			else if (func.Equals("round"))
			{
				return true;
			}
			else if (func.Equals("decimal"))
			{
				return true;
			}
			else if (func.Equals("toDecimal"))
			{
				return true;
			}
			else if (func.Equals("int"))
			{
				return true;
			}
			else if (func.Equals("toInteger"))
			{
				return true;
			}
			else if (func.Equals("datepart"))
			{
				return true;
			}
			else if (func.Equals("datePart"))
			{
				return true;
			}
			else if (func.Equals("strcat"))
			{
				return true;
			}
			else if (func.Equals("strCat"))
			{
				return true;
			}
			else if (func.Equals("strprefix"))
			{
				return true;
			}
			else if (func.Equals("strPrefix"))
			{
				return true;
			}
			else if (func.Equals("strsuffix"))
			{
				return true;
			}
			else if (func.Equals("strSuffix"))
			{
				return true;
			}
			else if (func.Equals("strpos"))
			{
				return true;
			}
			else if (func.Equals("strPos"))
			{
				return true;
			}
			else if (func.Equals("datediff"))
			{
				return true;
			}
			else if (func.Equals("dateDiff"))
			{
				return true;
			}
			else if (func.Equals("dateadd"))
			{
				return true;
			}
			else if (func.Equals("dateAdd"))
			{
				return true;
			}
			else if (func.Equals("substr"))
			{
				return true;
			}
			else if (func.Equals("subString"))
			{
				return true;
			}
			else if (func.Equals("min"))
			{
				return false;
			}
			else if (func.Equals("max"))
			{
				return false;
			}
			else if (func.Equals("avg"))
			{
				return false;
			}
			else if (func.Equals("sum"))
			{
				return false;
			}
			else if (func.Equals("exists"))
			{
				return false;
			}
			else if (func.Equals("count"))
			{
				return false;
			}
			else if (func.Equals("valueref"))
			{
				return true;
			}
			else if (func.Equals("sql"))
			{
				return true;
			}
			else if (func.Equals("in"))
			{
				return true;
			}
			else if (func.Equals("if"))
			{
				return true;
			}
			else if (func.Equals("ifElse"))
			{
				return true;
			}
			else if (func.Equals("param"))
			{
				return true;
			}
			else if (func.Equals("groupby"))
			{
				return false;
			}
			else if (func.Equals("details"))
			{
				return false;
			}
			else if (func.Equals("where"))
			{
				return false;
			}
			else if (func.Equals("level"))
			{
				return false;
			}
			else if (func.Equals("path"))
			{
				return false;
			}
			else if (func.Equals("today"))
			{
				return true;
			}
			else if (func.Equals("createdate"))
			{
				return true;
			}
			else if (func.Equals("createDate"))
			{
				return true;
			}
			else if (func.Equals("createtime"))
			{
				return true;
			}
			else if (func.Equals("createTime"))
			{
				return true;
			}
			else
			{
				return true;
			}
		}

		public static bool isUnary(ExprOperator op)
		{
			// Sub counts as unary here alongside Neg and Not, while the other listed operators are
			// binary only. An operator that is not listed throws.
			if (op.isNot() || op.isSub() || op.isNeg())
			{
				return true;
			}
			else if (op.isAdd() || op.isAnd() || op.isDiv() || op.isEqual() || op.isGt() || op.isGtEqual() || op.isLt() || op.isLtEqual() || op.isMul() || op.isNotEqual() || op.isOr() || op.isConcat())
			{
				return false;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// A Sub or Neg operator token maps to Neg and Not maps to Not. Other operators, and all
		/// listed non-operator token kinds, give null. An unlisted token kind throws.
		/// </summary>
		public static UnaryExprKind tryGetUnaryExprKind(ExprToken token)
		{
			if (token.isOperator())
			{
				ExprOperator op = token.asOperator();
				if (op.isSub() || op.isNeg())
				{
					return UnaryExprKind.createNeg();
				}
				else if (op.isNot())
				{
					return UnaryExprKind.createNot();
				}
				else if (op.isAdd() || op.isAnd() || op.isDiv() || op.isEqual() || op.isGt() || op.isGtEqual() || op.isLt() || op.isLtEqual() || op.isMul() || op.isNotEqual() || op.isOr() || op.isConcat())
				{
					return null;
				}
				else
				{
					throw ManipErrors.inconsistentSchema();
				}
			}
			else if (token.isColon() || token.isComma() || token.isConst() || token.isConstNumber() || token.isConstBool() || token.isDomainAll() || token.isEof() || token.isError() || token.isFuncCall() || token.isLocalref() || token.isLPar() || token.isRPar() || token.isVarref())
			{
				return null;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		public static bool isDomain(ExprToken token)
		{
			// Only varref and domain-all tokens count as domains, and these are the kinds
			// getDomainExpr can turn into a DomainExpr.
			if (token.isVarref() || token.isDomainAll())
			{
				return true;
			}
			else if (token.isEof() || token.isLocalref() || token.isOperator() || token.isConst() || token.isConstNumber() || token.isConstBool() || token.isFuncCall() || token.isColon() || token.isComma() || token.isLPar() || token.isRPar() || token.isError())
			{
				return false;
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// Only unary, binary and multi expressions can yield an operator, through the overloads
		/// below. Every other recognised kind falls through to null, and an unrecognised kind
		/// throws.
		/// </summary>
		public static ExprOperator tryGetOperator(ValueExpr e)
		{
			if (e.isConstVal())
			{
			}
			else if (e.isParentheses())
			{
			}
			else if (e.isValueParam())
			{
			}
			else if (e.isUnary())
			{
				return tryGetOperator(e.asUnary());
			}
			else if (e.isBinaryExpr())
			{
				return tryGetOperator(e.asBinaryExpr());
			}
			else if (e.isMultiExpr())
			{
				return tryGetOperator(e.asMultiExpr());
			}
			else if (e.isAttribute())
			{
			}
			else if (e.isValueRef())
			{
			}
			else if (e.isAggregation())
			{
			}
			else if (e.isCmpMany())
			{
			}
			else if (e.isExists())
			{
			}
			else if (e.isCount())
			{
			}
			else if (e.isExprRef())
			{
			}
			else if (e.isError())
			{
			}
			else if (e.isSpecialSql())
			{
			}
			else if (e.isForExpr())
			{
			}
			else if (e.isAggregationWithRef())
			{
			}
			else if (e.isCmpManyWithRef())
			{
			}
			else if (e.isExistsWithRef())
			{
			}
			else if (e.isCountWithRef())
			{
			}
			else if (e.isHierarchyExpr())
			{
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return null;
		}

		
		/// <summary>
		/// Of the multi-expression kinds, only infix string concatenation maps to an operator,
		/// namely Concat.
		/// </summary>
		private static ExprOperator tryGetOperator(MultiValueExpr expr)
		{
			if (expr.getKind().eq(MultiExprKind.createInfixStrCat()))
			{
				return ExprOperator.createConcat();
			}
			else
			{
				return null;
			}
		}

		private static ExprOperator tryGetOperator(UnaryValueExpr expr)
		{
			// Only Neg and Not map to operators. The function-style unary kinds, such as strlen or
			// round, fall through to null.
			UnaryExprKind kind = expr.getKind();
			if (kind.isNeg())
			{
				return (ExprOperator.createNeg());
			}
			else if (kind.isNot())
			{
				return (ExprOperator.createNot());
			}
			else if (kind.isStrLen())
			{
			}
			else if (kind.isToString())
			{
			}
			else if (kind.isRound())
			{
			}
			else if (kind.isToDecimal())
			{
			}
			else if (kind.isToInteger())
			{
			}
			else if (kind.isDatePart())
			{
			}
			else if (kind.isIsNull())
			{
			}
			else if (kind.isExtractDate())
			{
			}
			else if (kind.isExtractTime())
			{
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return null;
		}

		
		public static ExprOperator tryGetOperator(BinaryValueExpr expr)
		{
			// Arithmetic and logical kinds map one to one, and comparisons are delegated to
			// getOperator. Nvl and the string and date function kinds fall through to null, and an
			// unlisted kind throws.
			BinaryExprKind kind = expr.getKind();
			if (kind.isAdd())
			{
				return ExprOperator.createAdd();
			}
			else if (kind.isSub())
			{
				return ExprOperator.createSub();
			}
			else if (kind.isMul())
			{
				return ExprOperator.createMul();
			}
			else if (kind.isDiv())
			{
				return ExprOperator.createDiv();
			}
			else if (kind.isAnd())
			{
				return ExprOperator.createAnd();
			}
			else if (kind.isOr())
			{
				return ExprOperator.createOr();
			}
			else if (kind.isNvl())
			{
			}
			else if (kind.isCmp())
			{
				return getOperator(kind.asCmp());
			}
			else if (kind.isStrPrefix())
			{
			}
			else if (kind.isStrSuffix())
			{
			}
			else if (kind.isStrPos())
			{
			}
			else if (kind.isDateDiff())
			{
			}
			else if (kind.isDateAdd())
			{
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return null;
		}

		/// <summary>
		/// The comparison kinds are renamed rather than shared: Geq becomes GtEqual and Leq becomes
		/// LtEqual, and the other four map directly.
		/// </summary>
		private static ExprOperator getOperator(CmpExprKind kind)
		{
			if (kind.isEq())
			{
				return ExprOperator.createEqual();
			}
			else if (kind.isNeq())
			{
				return ExprOperator.createNotEqual();
			}
			else if (kind.isGt())
			{
				return ExprOperator.createGt();
			}
			else if (kind.isLt())
			{
				return ExprOperator.createLt();
			}
			else if (kind.isGeq())
			{
				return ExprOperator.createGtEqual();
			}
			else if (kind.isLeq())
			{
				return ExprOperator.createLtEqual();
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
		}

		/// <summary>
		/// The operand list is returned only for a multi expression of the infix
		/// string-concatenation kind. All other recognised kinds give null, and an unlisted kind
		/// throws.
		/// </summary>
		public static ValueExprs tryGetInfixConcatExprs(ValueExpr valExpr)
		{
			if (valExpr.isConstVal())
			{
			}
			else if (valExpr.isParentheses())
			{
			}
			else if (valExpr.isValueParam())
			{
			}
			else if (valExpr.isUnary())
			{
			}
			else if (valExpr.isBinaryExpr())
			{
			}
			else if (valExpr.isMultiExpr())
			{
				return tryGetInfixConcatExprs(valExpr.asMultiExpr());
			}
			else if (valExpr.isAttribute())
			{
			}
			else if (valExpr.isValueRef())
			{
			}
			else if (valExpr.isAggregation())
			{
			}
			else if (valExpr.isCmpMany())
			{
			}
			else if (valExpr.isExists())
			{
			}
			else if (valExpr.isCount())
			{
			}
			else if (valExpr.isExprRef())
			{
			}
			else if (valExpr.isError())
			{
			}
			else if (valExpr.isSpecialSql())
			{
			}
			else if (valExpr.isForExpr())
			{
			}
			else if (valExpr.isAggregationWithRef())
			{
			}
			else if (valExpr.isCmpManyWithRef())
			{
			}
			else if (valExpr.isExistsWithRef())
			{
			}
			else if (valExpr.isCountWithRef())
			{
			}
			else if (valExpr.isHierarchyExpr())
			{
			}
			else
			{
				throw ManipErrors.inconsistentSchema();
			}
			return null;
		}

		
		private static ValueExprs tryGetInfixConcatExprs(MultiValueExpr expr)
		{
			// The same kind test as the MultiValueExpr overload of tryGetOperator, so this returns
			// operands exactly when that overload returns Concat.
			if (expr.getKind().eq(MultiExprKind.createInfixStrCat()))
			{
				return expr.getExprs();
			}
			else
			{
				return null;
			}
		}
	}
}

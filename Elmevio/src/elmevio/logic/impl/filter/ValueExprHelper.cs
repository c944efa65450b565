/*
 * Classifies query expression nodes and their operator kinds, each method answering one narrow
 * question such as whether an expression is binary or a comparison is greater-or-equal. Each test
 * walks the variants one by one. The variant asked for yields true or its typed view, every other
 * listed variant yields false or null, and a variant in neither list reaches Err and throws.
 * Expression tests first go through VExprHelper.toVExpr, and isTrueExpr and isConstZero compare
 * against constants built once in static fields.
 */
using System;
using elmevio;
using elmevio.odl.helpers;
using elmevio.odl.intf.types;
using elmevio.odl.intf.types.query;
using ocean.common;

namespace elmevio.logic.impl.filter {
public class ValueExprHelper {
  /// <summary>
  /// Returns the binary view of e, or null when e is any other listed expression kind.
  /// </summary>
  public static BinaryValueExpr tryAsBinary(ValueExpr e) {
    VExpr v_expr = VExprHelper.toVExpr(e);
    if (v_expr.isBinaryExpr()) {
      return v_expr.asBinaryExpr();

    } else if (v_expr.isConstVal() || v_expr.isParentheses() || v_expr.isValueParam() || v_expr.isUnary() || v_expr.isMultiExpr() || v_expr.isAttribute() || v_expr.isValueRef() || v_expr.isExprRef() || v_expr.isSpecialSql() || v_expr.isAggregation() || v_expr.isCmpMany() || v_expr.isExists() || v_expr.isCount() || v_expr.isError() || v_expr.isHierarchyExpr()) {

      return null;

    }
    // Reached only by an expression variant missing from both lists, so a new kind fails here
    // instead of being silently treated as non-binary.
    throw Err.err();
  }

  /// <summary>
  /// The boolean constant true, which is the one value isTrueExpr accepts. It is private and only
  /// compared with eq.
  /// </summary>
  private static readonly ValueExpr TRUE = ValueExpr.createConstVal(elmevio.odl.intf.types.datatypes.TypedValue.create("true", elmevio.odl.intf.types.datatypes.DataType.createBoolean()));

  /// <summary>
  /// Zero is kept once per numeric type so isConstZero can test both an integer and a decimal
  /// constant 0.
  /// </summary>
  private static readonly ValueExpr DECIMAL_ZERO = ValueExpr.createConstVal(elmevio.odl.intf.types.datatypes.TypedValue.create("0", elmevio.odl.intf.types.datatypes.DataType.createDecimal()));

  private static readonly ValueExpr INTEGER_ZERO = ValueExpr.createConstVal(elmevio.odl.intf.types.datatypes.TypedValue.create("0", elmevio.odl.intf.types.datatypes.DataType.createInteger()));

  /// <summary>
  /// True only for And. Or and every comparison count as not-And, and an unlisted kind throws.
  /// </summary>
  public static bool isAnd(BinaryExprKind kind) {
    if (kind.isAdd() || kind.isSub() || kind.isMul() || kind.isDiv() || kind.isOr() || kind.isNvl() || kind.isCmp() || kind.isStrPrefix() || kind.isStrSuffix() || kind.isStrPos() || kind.isDateDiff() || kind.isDateAdd()) {
      return false;

    } else if (kind.isAnd()) {
      return true;

    } else {
      throw Err.errM(kind);
    }
  }

  public static bool isTrueExpr(ValueExpr expr) {
    return expr.eq(TRUE);
  }

  /// <summary>
  /// Returns the comparison kind for any comparison operator, and null for arithmetic, logical,
  /// string and date operators.
  /// </summary>
  public static CmpExprKind tryAsCmp(BinaryExprKind kind) {
    if (kind.isAdd() || kind.isSub() || kind.isMul() || kind.isDiv() || kind.isOr() || kind.isNvl() || kind.isAnd() || kind.isStrPrefix() || kind.isStrSuffix() || kind.isStrPos() || kind.isDateDiff() || kind.isDateAdd()) {
      return null;

    } else if (kind.isCmp()) {
      return kind.asCmp();

    } else {
      throw Err.errM(kind);
    }
  }

  /// <summary>
  /// Non-comparison operators give false without throwing. For example, Add makes tryAsCmp return
  /// null, so the result is false, while a Geq comparison reaches the private overload and gives
  /// true.
  /// </summary>
  public static bool isGeq(BinaryExprKind kind) {
    bool result;
    CmpExprKind t;
    t = tryAsCmp(kind);

    if (t != null) {
      result = isGeq(t);

    } else {
      result = false;
    }
    return result;

  }

  /// <summary>
  /// Decides among comparison kinds only; Eq, Neq, Gt, Lt and Leq give false.
  /// </summary>
  private static bool isGeq(CmpExprKind kind) {
    if (kind.isEq() || kind.isNeq() || kind.isGt() || kind.isLt() || kind.isLeq()) {
      return false;

    } else if (kind.isGeq()) {
      return true;

    } else {
      throw Err.errM(kind);
    }
  }

  /// <summary>
  /// Follows the same route as isGeq: non-comparisons give false, and comparisons go to the private
  /// overload below.
  /// </summary>
  public static bool isLeq(BinaryExprKind kind) {
    bool result;
    CmpExprKind t;
    t = tryAsCmp(kind);

    if (t != null) {
      result = isLeq(t);

    } else {
      result = false;
    }
    return result;

  }

  private static bool isLeq(CmpExprKind kind) {
    if (kind.isEq() || kind.isNeq() || kind.isGt() || kind.isLt() || kind.isGeq()) {
      return false;

    } else if (kind.isLeq()) {
      return true;

    } else {
      throw Err.errM(kind);
    }
  }

  /// <summary>
  /// Returns the attribute view of e, or null for every other listed expression kind.
  /// </summary>
  public static AttrValueExpr tryAsAttrValueExpr(ValueExpr e) {
    VExpr v_expr = VExprHelper.toVExpr(e);
    if (v_expr.isAttribute()) {
      return v_expr.asAttribute();

    } else if (v_expr.isBinaryExpr() || v_expr.isConstVal() || v_expr.isParentheses() || v_expr.isValueParam() || v_expr.isUnary() || v_expr.isMultiExpr() || v_expr.isValueRef() || v_expr.isExprRef() || v_expr.isSpecialSql() || v_expr.isAggregation() || v_expr.isCmpMany() || v_expr.isExists() || v_expr.isCount() || v_expr.isError() || v_expr.isHierarchyExpr()) {

      return null;

    }
    throw Err.err();
  }

  /// <summary>
  /// Gives the stack index of a local reference and null for a parameter. The index is boxed into
  /// java.lang.Integer so that null can stand for the parameter case.
  /// </summary>
  public static java.lang.Integer tryAsLocal(EnvRefKind @ref) {
    if (@ref.isParam()) {
      return null;

    } else if (@ref.isLocal()) {
      Int32 number = @ref.asLocal().getStackIx();
      return new java.lang.Integer(number);

    }
    throw Err.errM(@ref);
  }

  /// <summary>
  /// True only for the logical Not operator; the ten other listed unary kinds give false.
  /// </summary>
  public static bool isNot(UnaryExprKind kind) {
    if (kind.isNeg() || kind.isStrLen() || kind.isToString() || kind.isRound() || kind.isToDecimal() || kind.isToInteger() || kind.isDatePart() || kind.isIsNull() || kind.isExtractDate() || kind.isExtractTime()) {
      return false;

    } else if (kind.isNot()) {
      return true;

    } else {
      throw Err.errM(kind);
    }
  }

  public static bool isEq(CmpExprKind kind) {
    if (kind.isLeq() || kind.isNeq() || kind.isGt() || kind.isLt() || kind.isGeq()) {
      return false;

    } else if (kind.isEq()) {
      return true;

    } else {
      throw Err.errM(kind);
    }
  }

  public static bool isNeq(CmpExprKind kind) {
    if (kind.isLeq() || kind.isEq() || kind.isGt() || kind.isLt() || kind.isGeq()) {
      return false;

    } else if (kind.isNeq()) {
      return true;

    } else {
      throw Err.errM(kind);
    }
  }

  /// <summary>
  /// Returns the date part carried by a DatePart operator, and null for the other listed unary
  /// kinds.
  /// </summary>
  public static DatePart tryAsDataPart(UnaryExprKind kind) {
    if (kind.isNeg() || kind.isStrLen() || kind.isToString() || kind.isRound() || kind.isToDecimal() || kind.isToInteger() || kind.isNot() || kind.isIsNull() || kind.isExtractDate() || kind.isExtractTime()) {
      return null;

    } else if (kind.isDatePart()) {
      return kind.asDatePart();

    } else {
      throw Err.errM(kind);
    }
  }

  /// <summary>
  /// isStrPrefix, isStrSuffix and isStrPos each pick out one string operator from the binary kinds.
  /// The others, including every comparison, give false.
  /// </summary>
  public static bool isStrPrefix(BinaryExprKind kind) {
    if (kind.isAdd() || kind.isSub() || kind.isMul() || kind.isDiv() || kind.isOr() || kind.isNvl() || kind.isAnd() || kind.isCmp() || kind.isStrSuffix() || kind.isStrPos() || kind.isDateDiff() || kind.isDateAdd()) {
      return false;

    } else if (kind.isStrPrefix()) {
      return true;

    } else {
      throw Err.errM(kind);
    }
  }

  public static bool isStrSuffix(BinaryExprKind kind) {
    if (kind.isAdd() || kind.isSub() || kind.isMul() || kind.isDiv() || kind.isOr() || kind.isNvl() || kind.isAnd() || kind.isCmp() || kind.isStrPrefix() || kind.isStrPos() || kind.isDateDiff() || kind.isDateAdd()) {
      return false;

    } else if (kind.isStrSuffix()) {
      return true;

    } else {
      throw Err.errM(kind);
    }
  }

  public static bool isStrPos(BinaryExprKind kind) {
    if (kind.isAdd() || kind.isSub() || kind.isMul() || kind.isDiv() || kind.isOr() || kind.isNvl() || kind.isAnd() || kind.isCmp() || kind.isStrPrefix() || kind.isStrSuffix() || kind.isDateDiff() || kind.isDateAdd()) {
      return false;

    } else if (kind.isStrPos()) {
      return true;

    } else {
      throw Err.errM(kind);
    }
  }

  /// <summary>
  /// Returns the unary view of e, or null for the other listed expression kinds.
  /// </summary>
  public static UnaryValueExpr tryAsUnary(ValueExpr e) {
    VExpr v_expr = VExprHelper.toVExpr(e);
    if (v_expr.isUnary()) {
      return v_expr.asUnary();

    } else if (v_expr.isBinaryExpr() || v_expr.isConstVal() || v_expr.isParentheses() || v_expr.isValueParam() || v_expr.isAttribute() || v_expr.isMultiExpr() || v_expr.isValueRef() || v_expr.isExprRef() || v_expr.isSpecialSql() || v_expr.isAggregation() || v_expr.isCmpMany() || v_expr.isExists() || v_expr.isCount() || v_expr.isError() || v_expr.isHierarchyExpr()) {

      return null;

    }
    throw Err.err();
  }

  public static bool isStrLen(UnaryExprKind kind) {
    if (kind.isNeg() || kind.isNot() || kind.isToString() || kind.isRound() || kind.isToDecimal() || kind.isToInteger() || kind.isDatePart() || kind.isIsNull() || kind.isExtractDate() || kind.isExtractTime()) {
      return false;

    } else if (kind.isStrLen()) {
      return true;

    } else {
      throw Err.errM(kind);
    }
  }

  /// <summary>
  /// True when e equals either the integer or the decimal zero constant under eq. For example, a
  /// decimal constant 0 fails the first test and passes the second. The branch below only copies r.
  /// </summary>
  public static bool isConstZero(ValueExpr e) {
    bool r;
    r = e.eq(INTEGER_ZERO) || e.eq(DECIMAL_ZERO);

    Boolean result;
    if ((r)) {
      result = true;

    } else {
      result = false;
    }
    return result;

  }
}
}

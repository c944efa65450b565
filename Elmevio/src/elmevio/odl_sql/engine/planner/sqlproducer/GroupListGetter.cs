/*
 * Decides whether a SELECT-list item can serve as a grouping expression and, if it can, returns
 * the expression to group on. The public tryAsGroupExpr sees through column aliases to the aliased
 * item and returns the item's expression only when that expression references at least one column.
 * Constant-only expressions, aggregates, row counts and the match-all star give null instead.
 * Column detection is done by a family of recursive hasCol overloads that dispatch on the kind of
 * node: expressions, predicates, both CASE forms, IN target sets and the various list types,
 * stopping at the first column found. A node kind outside these dispatch chains throws the value
 * built by Err.errM, so the whole call fails rather than skipping the unknown node.
 */
using elmevio.odl_sql.sql.types;
using ocean.common;
namespace elmevio.odl_sql.engine.planner.sqlproducer
{
using System;
using System.Windows.Forms;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;

/// <summary>
/// Holds no state: the grouping logic is entirely static, and the constructor and the two overrides
/// at the end add no fields.
/// </summary>
public class GroupListGetter
{

    /// <summary>
    /// Returns the grouping expression for one select-list item, or null when the item cannot be
    /// grouped on. Callers must treat null as the normal "not groupable" answer and reserve
    /// exceptions for item kinds this code does not recognise.
    /// </summary>
    public static SqlExpr tryAsGroupExpr(SelectItem item)
    {
        if (item.isColumn())
        {
            return GroupListGetter.tryAsGroupExpr(item.asColumn());
        }
        else
        {
            if (item.isColAlias())
            {
                // An alias is resolved by running the same test on the item it names, so for
                // SELECT a+1 AS x the result is the expression a+1, never the alias name x.
                return GroupListGetter.tryAsGroupExpr(item.asColAlias().getExpr());
            }
            else
            {
                // A match-all star gives null rather than an error, so it is handled the same way
                // as a constant or aggregate item.
                if (item.isMatchAllStar())
                {
                    return null;
                }
                else
                {
                    // Any other item kind throws the value that Err.errM builds from the item.
                    throw Err.errM(item);
                }
            }
        }
    }
    /// <summary>
    /// An expression item is groupable only when hasCol finds a column inside it. For a+1 the
    /// column a makes it groupable, while 1+2 returns null because every leaf is constant. Row
    /// counts and aggregate expressions return null, because they are computed per group rather
    /// than grouped on.
    /// </summary>
    private static SqlExpr tryAsGroupExpr(ColumnItem item)
    {
        if (item.isExpr())
        {
            if (GroupListGetter.hasCol(item.asExpr()))
            {
                return item.asExpr();
            }
            else
            {
                return null;
            }
        }
        else
        {
            if (item.isCountRows() || item.isAggrExpr())
            {
                return null;
            }
            else
            {
                throw Err.errM(item);
            }
        }
    }
    /// <summary>
    /// Recursive test for whether an expression tree references a column. Column references and
    /// scalar subqueries count as true, while constants, parameters, keywords and level nodes count
    /// as false. Cast, convert, unary and path nodes pass straight through to their inner
    /// expression, and composite nodes are true as soon as any child is. Example: CAST(? AS INT) +
    /// 5 is false, but CAST(x AS INT) + 5 is true.
    /// </summary>
    private static bool hasCol(SqlExpr expr)
    {
        if (expr.isConstant())
        {
            return false;
        }
        else
        {
            if (expr.isColumn())
            {
                return true;
            }
            else
            {
                if (expr.isParam())
                {
                    return false;
                }
                else
                {
                    if (expr.isScalarFunc())
                    {
                        return GroupListGetter.hasCol(expr.asScalarFunc());
                    }
                    else
                    {
                        if (expr.isCast())
                        {
                            return GroupListGetter.hasCol(expr.asCast().getExpr());
                        }
                        else
                        {
                            if (expr.isConvert())
                            {
                                return GroupListGetter.hasCol(expr.asConvert().getExpr());
                            }
                            else
                            {
                                // A scalar subquery counts as true without looking inside it, so
                                // an item such as (SELECT MAX(b) FROM t) is kept as a grouping
                                // expression.
                                if (expr.isScalarSubquery())
                                {
                                    return true;
                                }
                                else
                                {
                                    if (expr.isUnaryExpr())
                                    {
                                        return GroupListGetter.hasCol(expr.asUnaryExpr().getExpr());
                                    }
                                    else
                                    {
                                        if (expr.isBinaryExpr())
                                        {
                                            SqlBinaryOpExpr binary_op_expr = expr.asBinaryExpr();
                                            // Short-circuit evaluation: the second operand is
                                            // visited only when the first has no column. For a*2
                                            // the right side is never examined; for 2*a both sides
                                            // are.
                                            return GroupListGetter.hasCol(binary_op_expr.getExpr1()) || GroupListGetter.hasCol(binary_op_expr.getExpr2());
                                        }
                                        else
                                        {
                                            if (expr.isPredicate())
                                            {
                                                return GroupListGetter.hasCol(expr.asPredicate());
                                            }
                                            else
                                            {
                                                if (expr.isCaseSimple())
                                                {
                                                    return GroupListGetter.hasCol(expr.asCaseSimple());
                                                }
                                                else
                                                {
                                                    if (expr.isCaseSearched())
                                                    {
                                                        return GroupListGetter.hasCol(expr.asCaseSearched());
                                                    }
                                                    else
                                                    {
                                                        if (expr.isKeyword())
                                                        {
                                                            return false;
                                                        }
                                                        else
                                                        {
                                                            if (expr.isPrior())
                                                            {
                                                                return GroupListGetter.hasCol(expr.asPrior());
                                                            }
                                                            else
                                                            {
                                                                if (expr.isLevel())
                                                                {
                                                                    return false;
                                                                }
                                                                else
                                                                {
                                                                    if (expr.isPath())
                                                                    {
                                                                        return GroupListGetter.hasCol(expr.asPath().getExpr());
                                                                    }
                                                                    else
                                                                    {
                                                                        // Every expression kind not matched above ends here.
                                                                        // It aborts the whole check, so an unknown node
                                                                        // anywhere in a tree makes tryAsGroupExpr throw
                                                                        // instead of returning null.
                                                                        throw Err.errM(expr);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    private static bool hasCol(CaseSearchedExpr expr)
    {
        bool hasCol = false;
        // A searched CASE may have no ELSE; in that case tryGetElseResult gives null and only the
        // rules decide the result.
        SqlExpr else_result = expr.tryGetElseResult();
        if (else_result != null)
        {
            hasCol = hasCol || GroupListGetter.hasCol(else_result);
        }
        // The ELSE result is checked first; the rules are checked only when it has no column. Both
        // each rule's condition and its result are inspected.
        return hasCol || GroupListGetter.hasCol(expr.getRules());
    }
    private static bool hasCol(CaseSearchedRules rules)
    {
        int i = 0;
        int len = rules.size();
        {
            while (i < len)
            {
                // The condition and the result of each rule are examined here; returns at the first
                // rule with a column, and an empty rule list gives false.
                if (GroupListGetter.hasCol(rules.get(i).getWhen()) || GroupListGetter.hasCol(rules.get(i).getResult()))
                {
                    return true;
                }
                i++;
            }
        }
        return false;
    }
    /// <summary>
    /// The input of a simple CASE is tested before its rules. CASE x WHEN 1 THEN 'a' END is true
    /// from x alone. CASE 1 WHEN 1 THEN 'a' END falls through to the rules, where every part is
    /// constant, so it is false.
    /// </summary>
    private static bool hasCol(CaseSimpleExpr expr)
    {
        return GroupListGetter.hasCol(expr.getInput()) || GroupListGetter.hasCol(expr.getRules());
    }
    private static bool hasCol(CaseSimpleRules rules)
    {
        {
            int i = 0;
            int len = rules.size();
            {
                while (i < len)
                {
                    CaseSimpleRule rule = rules.get(i);
                    // Both the WHEN value and the result of each rule are examined, as in the
                    // searched form.
                    if (GroupListGetter.hasCol(rule.getWhen()) || GroupListGetter.hasCol(rule.getResult()))
                    {
                        return true;
                    }
                    i++;
                }
            }
        }
        // Reached only when no rule had a column, which includes an empty rule list.
        return false;
    }
    /// <summary>
    /// Dispatches on the predicate kind. Negation, conjunction and alternative are passed to
    /// whichever overload matches the type their accessors return. Comparison, BETWEEN and IN go to
    /// the dedicated overloads below. Null checks and plain expression predicates test their single
    /// operand.
    /// </summary>
    private static bool hasCol(Predicate predicate)
    {
        if (predicate.isExpr())
        {
            return GroupListGetter.hasCol(predicate.asExpr());
        }
        else
        {
            if (predicate.isNegation())
            {
                return GroupListGetter.hasCol(predicate.asNegation());
            }
            else
            {
                if (predicate.isConjunction())
                {
                    return GroupListGetter.hasCol(predicate.asConjunction());
                }
                else
                {
                    if (predicate.isAlternative())
                    {
                        return GroupListGetter.hasCol(predicate.asAlternative());
                    }
                    else
                    {
                        if (predicate.isComparision())
                        {
                            return GroupListGetter.hasCol(predicate.asComparision());
                        }
                        else
                        {
                            // For the string-like predicate only getStringExpr is inspected, so a
                            // column that appears in no other place than its other operands does
                            // not make the result true.
                            if (predicate.isStringLike())
                            {
                                return GroupListGetter.hasCol(predicate.asStringLike().getStringExpr());
                            }
                            else
                            {
                                if (predicate.isBetween())
                                {
                                    return GroupListGetter.hasCol(predicate.asBetween());
                                }
                                else
                                {
                                    if (predicate.isCheckNull())
                                    {
                                        return GroupListGetter.hasCol(predicate.asCheckNull().getExpr());
                                    }
                                    else
                                    {
                                        if (predicate.isBelongsTo())
                                        {
                                            return GroupListGetter.hasCol(predicate.asBelongsTo());
                                        }
                                        else
                                        {
                                            // EXISTS gives false even when its subquery names
                                            // columns. A scalar subquery inside hasCol(SqlExpr),
                                            // by contrast, counts as true.
                                            if (predicate.isExists())
                                            {
                                                return false;
                                            }
                                            else
                                            {
                                                if (predicate.isCmpMany())
                                                {
                                                    return false;
                                                }
                                                else
                                                {
                                                    // Unlisted predicate kinds throw here, matching the
                                                    // expression dispatcher's handling of unknown nodes.
                                                    throw Err.errM(predicate);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// The tested expression is checked first and the target set second. For example, x IN (1, 2)
    /// is true from x, and 1 IN (y, 2) is true only through the target list.
    /// </summary>
    private static bool hasCol(InPredicate predicate)
    {
        return GroupListGetter.hasCol(predicate.getExpr()) || GroupListGetter.hasCol(predicate.getTargetSet());
    }
    /// <summary>
    /// A subquery target set is not searched and gives false; only an explicit expression list is
    /// examined, element by element.
    /// </summary>
    private static bool hasCol(InPredicateSetExpr targetSet)
    {
        if (targetSet.isSubQuery())
        {
            return false;
        }
        else
        {
            if (targetSet.isExprList())
            {
                return GroupListGetter.hasCol(targetSet.asExprList());
            }
            else
            {
                // A target set that is neither a subquery nor an expression list throws.
                throw Err.errM(targetSet);
            }
        }
    }
    /// <summary>
    /// Linear scan that returns true at the first element with a column; an empty list gives false.
    /// </summary>
    private static bool hasCol(SqlExprList list)
    {
        {
            int i = 0;
            int len = list.size();
            {
                while (i < len)
                {
                    if (GroupListGetter.hasCol(list.get(i)))
                    {
                        return true;
                    }
                    i++;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// Checks the tested expression, then the high bound, then the low bound, and stops at the
    /// first column. For 5 BETWEEN 1 AND c, the answer comes from the high bound c, and the low
    /// bound is never visited.
    /// </summary>
    private static bool hasCol(BetweenPredicate predicate)
    {
        return GroupListGetter.hasCol(predicate.getExpr()) || GroupListGetter.hasCol(predicate.getHighBound()) || GroupListGetter.hasCol(predicate.getLowBound());
    }
    /// <summary>
    /// Either side of the comparison is enough: a = 1 and 1 = a are both true.
    /// </summary>
    private static bool hasCol(CmpPredicate predicate)
    {
        return GroupListGetter.hasCol(predicate.getExpr1()) || GroupListGetter.hasCol(predicate.getExpr2());
    }
    /// <summary>
    /// True as soon as one predicate in the list has a column; false for an empty list.
    /// </summary>
    private static bool hasCol(PredicateList list)
    {
        {
            int i = 0;
            int len = list.size();
            {
                while (i < len)
                {
                    if (GroupListGetter.hasCol(list.get(i)))
                    {
                        return true;
                    }
                    i++;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// A scalar function is groupable when any argument references a column. UPPER(name) is true,
    /// while a call with no arguments is false because the loop body never runs.
    /// </summary>
    private static bool hasCol(ScalarFunction function)
    {
        {
            SqlExprs preds = function.getArgs();
            int i = 0;
            int len = preds.size();
            {
                while (i < len)
                {
                    if (GroupListGetter.hasCol(preds.get(i)))
                    {
                        return true;
                    }
                    i++;
                }
            }
        }
        return false;
    }
    public GroupListGetter()
    {
    }
    /// <summary>
    /// The clone is obtained from ObjectImpl.clone(this) in the J# runtime library, and the
    /// attribute lists CloneNotSupportedException among the exceptions this method may throw.
    /// </summary>
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [JavaFlags(4227076)]
    public virtual object MemberwiseClone()
    {
        object obj = base.MemberwiseClone();
        return ObjectImpl.clone(this);
    }
    /// <summary>
    /// The string form is produced by the runtime helper ObjectImpl.jloToString; the class adds no
    /// text of its own.
    /// </summary>
    [JavaFlags(4227073)]
    public override string ToString()
    {
        return ObjectImpl.jloToString(this);
    }
}
}

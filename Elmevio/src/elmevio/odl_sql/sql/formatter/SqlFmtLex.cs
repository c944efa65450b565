/*
 * Maps the enumerated kinds of the SQL model to the keyword or operator text that the formatters
 * print. Each lookup tests the kind's predicates in turn and raises the ODLSqlErr error for a kind
 * it does not recognise, so an unsupported construct fails instead of printing empty text. Only
 * the string-concatenation operator depends on the target dialect.
 */
using System;

using elmevio;
using ocean.common;

using elmevio.odl_sql.common;
using elmevio.odl_sql.sql.formatter;
using elmevio.odl_sql.sql.types;

namespace elmevio.odl_sql.sql.formatter
{
    public class SqlFmtLex
    {

        private static java.lang.RuntimeException err()
        {
            return ODLSqlErr.err();
        }

        /// <summary>
        /// The DISTINCT variants map to the same name as the plain ones. For example, COUNT
        /// DISTINCT yields "COUNT", and the DISTINCT keyword inside the parentheses is added by the
        /// caller.
        /// </summary>
        public static String getAggrKind(SqlAggrKind kind)
        {
            String s;
            if (kind.isAvg() || kind.isAvgDistinct())
            {
                s = "AVG";
            }
            else if (kind.isCount() || kind.isCountDistinct())
            {
                s = "COUNT";
            }
            else if (kind.isMax())
            {
                s = "MAX";
            }
            else if (kind.isMin())
            {
                s = "MIN";
            }
            else if (kind.isSum() || kind.isSumDistinct())
            {
                s = "SUM";
            }
            else
            {
                throw err();
            }
            return s;
        }

        /// <summary>
        /// Returns only the qualifier; the caller appends " JOIN". So a left outer join is printed
        /// as "LEFT JOIN" and a full outer join as "FULL OUTER JOIN".
        /// </summary>
        public static String getJoinKind(JoinKind kind)
        {
            String s;
            if (kind.isInnerJoin())
            {
                s = "INNER";
            }
            else if (kind.isLeftOuter())
            {
                s = "LEFT";
            }
            else if (kind.isRightOuter())
            {
                s = "RIGHT";
            }
            else if (kind.isFullOuter())
            {
                s = "FULL OUTER";
            }
            else
            {
                throw err();
            }
            return s;
        }

        /// <summary>
        /// Quantifier text for comparisons against a set of values, as in "x &gt; ANY (subquery)".
        /// </summary>
        public static String getCmpManyKind(CmpManyKind kind)
        {
            String s;
            if (kind.isAll())
            {
                s = "ALL";
            }
            else if (kind.isAny())
            {
                s = "ANY";
            }
            else if (kind.isSome())
            {
                s = "SOME";
            }
            else
            {
                throw err();
            }
            return s;
        }

        /// <summary>
        /// Not-equal is printed as "&lt;&gt;" rather than "!=".
        /// </summary>
        public static String getCmpKind(CmpKind kind)
        {
            String s;
            if (kind.isEq())
            {
                s = "=";
            }
            else if (kind.isGeq())
            {
                s = ">=";
            }
            else if (kind.isGt())
            {
                s = ">";
            }
            else if (kind.isLeq())
            {
                s = "<=";
            }
            else if (kind.isLt())
            {
                s = "<";
            }
            else if (kind.isNeq())
            {
                s = "<>";
            }
            else
            {
                throw err();
            }
            return s;
        }

        /// <summary>
        /// Complement prints as "~" and negation as "-". Either one is placed before its operand by
        /// whoever formats unary expressions.
        /// </summary>
        public static string getUnaryOp(SqlUnaryOp op)
        {
            string s;
            if (op.isComplement())
            {
                s = "~";
            }
            else if (op.isNegation())
            {
                s = "-";
            }
            else
            {
                throw err();
            }
            return s;
        }

        /// <summary>
        /// Arithmetic and bitwise operators are the same for both dialects. Concatenation becomes
        /// "||" for Oracle and "+" otherwise, so a || b on Oracle is a + b elsewhere. NVL has no
        /// infix form here and, like an unknown operator, raises the error.
        /// </summary>
        public static string getBinaryOp(SqlBinaryOp op, bool isOracle)
        {
            string s;
            if (op.isArith())
            {
                s = getArithOp(op.asArith());
            }
            else if (op.isBitwise())
            {
                s = getBitwiseOp(op.asBitwise());
            }
            else if (op.isStringConcat())
            {
                s = isOracle ? "||" : "+";
            }
            else if (op.isNvl())
            {
                throw err();
            }
            else
            {
                throw err();
            }
            return s;
        }

        /// <summary>
        /// Bitwise AND, OR and XOR print as "&amp;", "|" and "^".
        /// </summary>
        private static string getBitwiseOp(SqlBitwiseOp b)
        {
            string s;
            if (b.isBitwiseAnd())
            {
                s = "&";
            }
            else if (b.isBitwiseOr())
            {
                s = "|";
            }
            else if (b.isBitwiseXor())
            {
                s = "^";
            }
            else
            {
                throw err();
            }
            return s;
        }

        /// <summary>
        /// Modulo is printed as "%".
        /// </summary>
        private static string getArithOp(SqlArithOp a)
        {
            string s;
            if (a.isAdd())
            {
                s = "+";
            }
            else if (a.isDivide())
            {
                s = "/";
            }
            else if (a.isModulo())
            {
                s = "%";
            }
            else if (a.isMultiply())
            {
                s = "*";
            }
            else if (a.isSubtract())
            {
                s = "-";
            }
            else
            {
                throw err();
            }
            return s;
        }
    }
}

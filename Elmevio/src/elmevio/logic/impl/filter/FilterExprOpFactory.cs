/*
 * Builds FilterExprOp values, each wrapping a boolean, number, string or date operation made by
 * that category's own factory. Nearly every method is a direct wrapper: its caller has already
 * picked the category and supplied the operand expression, and no type match between the two is
 * checked here. The one exception, tryCreateBetweenFilterOp, reads the field's data type through
 * FilterExprParser.getType and chooses the category from it. Where that type has no range form, it
 * returns null.
 */
using ocean.common;
using elmevio.logic.intf.types;
using elmevio.odl.helpers;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;

namespace elmevio.logic.impl.filter
{
    public class FilterExprOpFactory
    {

        /// <summary>
        /// The boolean operations take no operand expression, unlike most number, string and date
        /// operations below.
        /// </summary>
        public static FilterExprOp createIsTrue()
        {
            FilterExprOp op = FilterExprOp.createBooleanOp(BooleanExprOp.createIsTrue());
            return op;
        }

        public static FilterExprOp createIsFalse()
        {
            FilterExprOp op = FilterExprOp.createBooleanOp(BooleanExprOp.createIsFalse());
            return op;
        }

        /// <summary>
        /// v1 and v2 enter the pair in that order, and the pair is built before the type is
        /// inspected, even on paths that end in null.
        /// </summary>
        public static FilterExprOp tryCreateBetweenFilterOp(BasicFilterField arg, ValueExpr v1, ValueExpr v2)
        {
            OperandPair oper = OperandPair.create(v1, v2);
            DataType type = FilterExprParser.getType(arg);
            FilterExprOp fexpOp;
            // Integer and decimal fields share one number between operation, so a decimal field
            // with v1 = 1 and v2 = 10 gets NumberExprOp.createBetween over the pair (1, 10).
            if (type.isInteger())
            {
                fexpOp = FilterExprOp.createNumberOp(NumberExprOp.createBetween(oper));
            }
            else if (type.isBoolean())
            {
                fexpOp = null;
            }
            else if (type.isDecimal())
            {
                fexpOp = FilterExprOp.createNumberOp(NumberExprOp.createBetween(oper));
            }
            else if (type.isString())
            {
                fexpOp = null;
            }
            else if (type.isDatetime())
            {
                fexpOp = FilterExprOp.createDateOp(DateExprOp.createBetween(oper));
            }
            else if (type.isError())
            {
                fexpOp = null;
            }
            else
            {
                // A type of any kind not tested above reaches this throw, so a new data type kind
                // needs its own branch here.
                throw Err.err();
            }
            return fexpOp;
        }

        /// <summary>
        /// The three text-matching operations take the compared text as e2 and differ only in the
        /// StringFilterOperator passed to StringExprOp.create.
        /// </summary>
        public static FilterExprOp createStartsWith(ValueExpr e2)
        {
            FilterExprOp op = FilterExprOp.createStringOp(StringExprOp.create(e2, StringFilterOperator.createStartsWith()));
            return op;
        }

        public static FilterExprOp createEndsWith(ValueExpr e2)
        {
            FilterExprOp op = FilterExprOp.createStringOp(StringExprOp.create(e2, StringFilterOperator.createEndsWith()));
            return op;
        }

        public static FilterExprOp createContains(ValueExpr e2)
        {
            FilterExprOp op = FilterExprOp.createStringOp(StringExprOp.create(e2, StringFilterOperator.createContains()));
            return op;
        }

        /// <summary>
        /// Year and month take a single expression and produce date operations through
        /// DateExprOp.createYear and DateExprOp.createMonth respectively.
        /// </summary>
        public static FilterExprOp createYear(ValueExpr e)
        {
            FilterExprOp op = FilterExprOp.createDateOp(DateExprOp.createYear(e));
            return op;
        }

        public static FilterExprOp createMonth(ValueExpr e)
        {
            FilterExprOp op = FilterExprOp.createDateOp(DateExprOp.createMonth(e));
            return op;
        }

        /// <summary>
        /// Zero, positive and negative are number operations with no operand, unlike the
        /// comparisons that follow, which take the right-hand expression re.
        /// </summary>
        public static FilterExprOp createZero()
        {
            FilterExprOp op = FilterExprOp.createNumberOp(NumberExprOp.createZero());
            return op;
        }

        public static FilterExprOp createNumberEq(ValueExpr re)
        {
            FilterExprOp op = FilterExprOp.createNumberOp(NumberExprOp.createEqual(re));
            return op;
        }

        public static FilterExprOp createNumberNeq(ValueExpr re)
        {
            FilterExprOp op = FilterExprOp.createNumberOp(NumberExprOp.createNotEqual(re));
            return op;
        }

        public static FilterExprOp createPositive()
        {
            FilterExprOp op = FilterExprOp.createNumberOp(NumberExprOp.createPositive());
            return op;
        }

        public static FilterExprOp createNegative()
        {
            FilterExprOp op = FilterExprOp.createNumberOp(NumberExprOp.createNegative());
            return op;
        }

        public static FilterExprOp createNumberGt(ValueExpr re)
        {
            FilterExprOp op = FilterExprOp.createNumberOp(NumberExprOp.createGt(re));
            return op;
        }

        public static FilterExprOp createNumberLt(ValueExpr re)
        {
            FilterExprOp op = FilterExprOp.createNumberOp(NumberExprOp.createLt(re));
            return op;
        }

        /// <summary>
        /// Geq and Leq map to NumberExprOp's createGtEqual and createLtEqual, just as Neq maps to
        /// createNotEqual.
        /// </summary>
        public static FilterExprOp createNumberGeq(ValueExpr re)
        {
            FilterExprOp op = FilterExprOp.createNumberOp(NumberExprOp.createGtEqual(re));
            return op;
        }

        public static FilterExprOp createNumberLeq(ValueExpr re)
        {
            FilterExprOp op = FilterExprOp.createNumberOp(NumberExprOp.createLtEqual(re));
            return op;
        }

        /// <summary>
        /// String comparisons use the same StringExprOp.create shape as the text-matching methods,
        /// with the comparison carried entirely by the StringFilterOperator.
        /// </summary>
        public static FilterExprOp createStringEq(ValueExpr e)
        {
            FilterExprOp op = FilterExprOp.createStringOp(StringExprOp.create(e, StringFilterOperator.createEqual()));
            return op;
        }

        public static FilterExprOp createStringNeq(ValueExpr e)
        {
            FilterExprOp op = FilterExprOp.createStringOp(StringExprOp.create(e, StringFilterOperator.createNotEqual()));
            return op;
        }

        public static FilterExprOp createStringGt(ValueExpr e)
        {
            FilterExprOp op = FilterExprOp.createStringOp(StringExprOp.create(e, StringFilterOperator.createGt()));
            return op;
        }

        public static FilterExprOp createStringLt(ValueExpr e)
        {
            FilterExprOp op = FilterExprOp.createStringOp(StringExprOp.create(e, StringFilterOperator.createLt()));
            return op;
        }

        public static FilterExprOp createStringGeq(ValueExpr e)
        {
            FilterExprOp op = FilterExprOp.createStringOp(StringExprOp.create(e, StringFilterOperator.createGtEqual()));
            return op;
        }

        public static FilterExprOp createStringLeq(ValueExpr e)
        {
            FilterExprOp op = FilterExprOp.createStringOp(StringExprOp.create(e, StringFilterOperator.createLtEqual()));
            return op;
        }

        /// <summary>
        /// Date comparisons are named after and before rather than gt and lt, and this factory
        /// offers no inclusive date comparison.
        /// </summary>
        public static FilterExprOp createDateEq(ValueExpr e)
        {
            FilterExprOp op = FilterExprOp.createDateOp(DateExprOp.createEqual(e));
            return op;
        }

        public static FilterExprOp createDateNeq(ValueExpr e)
        {
            FilterExprOp op = FilterExprOp.createDateOp(DateExprOp.createNotEqual(e));
            return op;
        }

        public static FilterExprOp createDateAfter(ValueExpr e)
        {
            FilterExprOp op = FilterExprOp.createDateOp(DateExprOp.createAfter(e));
            return op;
        }

        public static FilterExprOp createDateBefore(ValueExpr e)
        {
            FilterExprOp op = FilterExprOp.createDateOp(DateExprOp.createBefore(e));
            return op;
        }
    }
}

/*
 * Translates operator and aggregate kinds from the query model into their SQL-tree counterparts:
 * arithmetic operators, comparison kinds, aggregate functions and ANY/ALL quantifiers. Each method
 * tests the input kind by kind and builds the matching SQL value. A kind with no branch throws the
 * exception returned by ODLSqlErr.err(). The two models both have a type named CmpManyKind, so the
 * last overload spells both out in full.
 */
using com.ms.vjsharp.lang;
using java.lang;
using elmevio.odl.intf.types.query;
using elmevio.odl_sql.sql.types;
using elmevio.odl_sql.common;

namespace elmevio.odl_sql.engine.planner.sqlproducer
{

    public class SQLConv
    {
        /// <summary>
        /// Maps add, divide, multiply and subtract; for example, a Div kind gives createDivide.
        /// </summary>
        public static SqlArithOp toSQLArith(BinaryExprKind kind)
        {
            if (kind.isAdd())
            {
                return SqlArithOp.createAdd();
            }
            else if (kind.isDiv())
            {
                return SqlArithOp.createDivide();
            }
            else if (kind.isMul())
            {
                return SqlArithOp.createMultiply();
            }
            else if (kind.isSub())
            {
                return SqlArithOp.createSubtract();
            }
            else
            {
                throw SQLConv.err();
            }
        }

        /// <summary>
        /// Returns the exception rather than throwing it, so callers write throw SQLConv.err() and
        /// the compiler sees that the branch ends there.
        /// </summary>
        private static RuntimeException err()
        {
            return ODLSqlErr.err();
        }

        /// <summary>
        /// Covers eq, geq, gt, leq, lt and neq, each mapped to the CmpKind of the same name.
        /// </summary>
        public static CmpKind toSQL(CmpExprKind kind)
        {
            if (kind.isEq())
            {
                return CmpKind.createEq();
            }
            else if (kind.isGeq())
            {
                return CmpKind.createGeq();
            }
            else if (kind.isGt())
            {
                return CmpKind.createGt();
            }
            else if (kind.isLeq())
            {
                return CmpKind.createLeq();
            }
            else if (kind.isLt())
            {
                return CmpKind.createLt();
            }
            else if (kind.isNeq())
            {
                return CmpKind.createNeq();
            }
            else
            {
                throw SQLConv.err();
            }
        }

        /// <summary>
        /// Only avg, max, min and sum are mapped; any other AggrFunction throws.
        /// </summary>
        public static SqlAggrKind toSQL(AggrFunction func)
        {
            if(func.isAvg())
            {
                return SqlAggrKind.createAvg();
            }
            else if(func.isMax())
            {
                return SqlAggrKind.createMax();
            }
            else if (func.isMin())
            {
                return SqlAggrKind.createMin();
            }
            else if(func.isSum())
            {
                return SqlAggrKind.createSum();
            }
            else
            {
                throw SQLConv.err();
            }
        }

        /// <summary>
        /// All maps to all and any maps to any; no other kind is accepted.
        /// </summary>
        public static elmevio.odl_sql.sql.types.CmpManyKind toSQL(elmevio.odl.intf.types.query.CmpManyKind kind)
        {
            if(kind.isAll())
            {
                return elmevio.odl_sql.sql.types.CmpManyKind.createAll();
            }
            else if (kind.isAny())
            {
                return elmevio.odl_sql.sql.types.CmpManyKind.createAny();
            }
            else
            {
                throw SQLConv.err();
            }
        }
    }
}

/*
 * Derives the output column names of a query, either from a column-order list or from a select
 * list. A SELECT query uses its select list, and a union raises an error.
 */
using System;

using elmevio.odl_sql.sql.types;

using elmevio.odl_sql.engine.impl.virtualdriver.types;

using Err = ocean.common.Err;

namespace elmevio.odl_sql.engine.impl.virtualdriver.helpers
{
    public class ColNameHelper
    {
        /// <summary>
        /// Appends each element of the order list in index order and keeps whatever add returns as
        /// the accumulator. An empty order list yields ColNames.EMPTY.
        /// </summary>
        public static ColNames getColNames(RetColOrder order)
        {
            ColNames colNames = ColNames.EMPTY;
            for (int i = 0, n = order.size(); i < n; i++)
            {
                colNames = colNames.add(order.get(i));
            }
            return colNames;
        }
        public static ColNames getColNames(QueryExpr queryExpr)
        {
            if (queryExpr.isSelect())
            {
                return getColNames(queryExpr.asSelect().getSelectList());
            }
            else if (queryExpr.isUnion())
            {
                throw Err.err("not implemented");
            }
            throw Err.errM(queryExpr);
        }
        public static ColNames getColNames(SelectList selectList)
        {
            ColNames colNames = ColNames.EMPTY;
            for (int i = 0, n = selectList.size(); i < n; i++)
            {
                SelectItem item = selectList.get(i);
                colNames = colNames.add(getName(item));
            }
            return colNames;
        }
        /// <summary>
        /// Only aliased items yield a name here; plain column and star items raise an internal
        /// error, so every select item must carry an alias before this is called.
        /// </summary>
        private static String getName(SelectItem item)
        {
            if (item.isColumn() || item.isMatchAllStar())
            {
                throw Err.err("internal error");
            }
            else if (item.isColAlias())
            {
                return item.asColAlias().getAlias();
            }
            throw Err.errM(item);
        }
    }
}

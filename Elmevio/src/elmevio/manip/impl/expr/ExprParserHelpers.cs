/*
 * Converts query-side environments and expression dictionaries into their data-side forms, and
 * extracts the value expression behind a global format expression; the public tryGetGlobal unwraps
 * the expression and delegates id-carrying ones to the private overload.
 */
using com.ms.vjsharp.lang;
using elmevio.odl.intf.types.query;
using elmevio.manip.impl.err;
using elmevio.manip.impl.types;
using elmevio.reportschema.document;
using com.ms.vjsharp.cor;
using elmevio.odl.intf.types.erschema;


namespace elmevio.manip.impl.expr {
public class ExprParserHelpers
{
    public static DataEnv convert(QueryEnv env)
    {
        DataEnv r = DataEnv.create(env);
        return r;
    }

    /// <summary>
    /// Only an expression carrying an id can yield a result; bare global, error or local kinds fail
    /// as wrong data, anything else as an inconsistent schema.
    /// </summary>
    public static ValueExpr tryGetGlobal(FormatExpr expr)
    {
        Expr e = expr.getExpr();
        if (e.isExprWithId())
        {
            return tryGetGlobal(e.asExprWithId());
        }
        if (e.isGlobal() || e.isError() || e.isLocal())
        {
            throw ManipErrors.wrongData();
        }
        throw ManipErrors.inconsistentSchema();
    }

    /// <summary>
    /// Error and local kinds give null rather than throwing; unknown kinds throw.
    /// </summary>
    private static ValueExpr tryGetGlobal(ExprWithId id)
    {
        ExprKind kind = id.getExpr();
        if (kind.isGlobal())
        {
            return kind.asGlobal().getExpr().getExpr();
        }
        if (kind.isError() || kind.isLocal())
        {
            return null;
        }
        throw ManipErrors.inconsistentSchema();
    }

    /// <summary>
    /// An empty array returns EMPTY; each put result is reassigned, and a null entry aborts with an
    /// internal error.
    /// </summary>
    public static NewExprDict convert(ExprDict exprs)
    {
        ExprDict.Entry[] arr = exprs.getAll();
        NewExprDict er = NewExprDict.EMPTY;
        int i1;
        for (i1 = 0; i1 < arr.Length; i1++)
        {
            ExprDict.Entry entry = arr[i1];
            if (entry == null)
            {
                throw ManipErrors.internalError();
            }

            er = er.put(entry.key, entry.value);
        }
        return er;
    }
}

}

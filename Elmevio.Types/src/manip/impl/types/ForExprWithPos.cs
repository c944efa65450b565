/*
 * Pairs a ForExprVal with an integer ix in an immutable value object. Instances come only from
 * create or from the setters, which build a new object and leave the receiver unchanged, so the
 * two fields never change after construction. eq, Equals and GetHashCode all read the same two
 * fields. ToString renders them in declaration order.
 */
using com.ms.vjsharp.lang;
using elmevio.odl.intf.types.query;
using elmevio.reportschema;
using elmevio;
using java.lang;
using java.util;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime;
using System.Windows.Forms;

namespace elmevio.manip.impl.types
{
/**@java.interfaces 1;schema/runtime/datatypes/ImmObject;*/
public class ForExprWithPos : schema.runtime.datatypes.ImmObject
{
    private const int TYPE_HASH = 316046224;
    /// <summary>
    /// Lazily computed hash cache, where 0 means not yet computed, so GetHashCode never stores 0 as
    /// a real result.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.query.ForExprVal forExpr;
    private readonly int ix;

    private ForExprWithPos(elmevio.odl.intf.types.query.ForExprVal forExpr, int ix)
    {
        hash = 0;
        this.forExpr = forExpr;
        this.ix = ix;
    }

    /// <summary>
    /// The constructor is private, so this is the public entry point, and it checks that forExpr is
    /// non-null. GetHashCode relies on that, because it calls forExpr.GetHashCode() without its own
    /// null test.
    /// </summary>
    public static ForExprWithPos create(elmevio.odl.intf.types.query.ForExprVal forExpr, int ix)
    {
        SchemaException.ensure(forExpr != null);

        SchemaException.ensure(true);

        ForExprWithPos res = new ForExprWithPos(forExpr, ix);
        return res;
    }

    public virtual elmevio.odl.intf.types.query.ForExprVal getForExpr()
    {
        elmevio.odl.intf.types.query.ForExprVal res = forExpr;
        return res;
    }

    public virtual int getIx()
    {
        int res = ix;
        return res;
    }

    /// <summary>
    /// Copy-with-change: returns a fresh instance carrying the new forExpr and this ix, and the new
    /// object starts with an uncached hash.
    /// </summary>
    public virtual ForExprWithPos setForExpr(elmevio.odl.intf.types.query.ForExprVal forExpr)
    {
        SchemaException.ensure(forExpr != null);

        ForExprWithPos res = new ForExprWithPos(forExpr, ix);
        return res;
    }

    public virtual ForExprWithPos setIx(int ix)
    {
        SchemaException.ensure(true);

        ForExprWithPos res = new ForExprWithPos(forExpr, ix);
        return res;
    }

    public override bool Equals(object obj)
    {
        bool res = (obj is ForExprWithPos) && eq((ForExprWithPos)obj);
        return res;
    }

    public virtual bool eq(ForExprWithPos obj)
    {
        bool res;
        if (obj == null) { res = false; }
        else if (this == obj) { res = true; }
        else
        {
            // Both fields must match, and forExpr is compared through ForExprVal.eq rather than by
            // reference identity.
            res = eqForExpr(this, obj) && eqIx(this, obj);
        }

        return res;
    }

    private static bool eqForExpr(ForExprWithPos o1, ForExprWithPos o2)
    {
        elmevio.odl.intf.types.query.ForExprVal f1 = o1.getForExpr();
        elmevio.odl.intf.types.query.ForExprVal f2 = o2.getForExpr();
        bool res = f1 == null ? f2 == null : (f2 != null && f1.eq(f2));
        return res;
    }

    private static bool eqIx(ForExprWithPos o1, ForExprWithPos o2)
    {
        int f1 = o1.getIx();
        int f2 = o2.getIx();
        bool res = f1 == f2;
        return res;
    }

    public override string ToString()
    {
        StringBuffer br = new StringBuffer();
        br.append("{");

        br.append("forExpr=");
        br.append(getForExpr());

        br.append(", ");

        br.append("ix=");
        br.append(getIx());

        br.append("}");

        string res = br.ToString();
        return res;
    }

    public override int GetHashCode()
    {
        if (hash == 0)
        {
            int th = TYPE_HASH;

            th = th ^ (forExpr.GetHashCode() + 1212681998);
            // The sum is plain int addition, so a very negative ix wraps under default unchecked
            // arithmetic: -2000000000 + -1345880449 becomes 949086847.
            th = th ^ (ix + -1345880449);

            // If the XOR chain lands on 0, TYPE_HASH is stored instead, so the hash == 0 test does
            // not recompute on every call.
            this.hash = th == 0 ? TYPE_HASH : th;
        }

        return hash;
    }
}
}

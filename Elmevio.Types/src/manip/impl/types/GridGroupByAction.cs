/*
 * Wraps a single int pos as an immutable grid group-by action. create and setPos each return a new
 * instance. Equality and hashing depend on pos alone, and the hash is computed on first request
 * and then cached.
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
public class GridGroupByAction : schema.runtime.datatypes.ImmObject
{
    private const int TYPE_HASH = -884741306;
    /// <summary>
    /// 0 marks the hash as not yet computed.
    /// </summary>
    private int hash;

    private readonly int pos;

    private GridGroupByAction(int pos)
    {
        hash = 0;
        this.pos = pos;
    }

    /// <summary>
    /// Any int pos is accepted, including negative values.
    /// </summary>
    public static GridGroupByAction create(int pos)
    {
        SchemaException.ensure(true);

        GridGroupByAction res = new GridGroupByAction(pos);
        return res;
    }

    public virtual int getPos()
    {
        int res = pos;
        return res;
    }

    public virtual GridGroupByAction setPos(int pos)
    {
        SchemaException.ensure(true);

        GridGroupByAction res = new GridGroupByAction(pos);
        return res;
    }

    public override bool Equals(object obj)
    {
        bool res = (obj is GridGroupByAction) && eq((GridGroupByAction)obj);
        return res;
    }

    public virtual bool eq(GridGroupByAction obj)
    {
        bool res;
        if (obj == null) { res = false; }
        else if (this == obj) { res = true; }
        else
        {
            // With only one field, two distinct instances are equal exactly when their pos values
            // match.
            res = eqPos(this, obj);
        }

        return res;
    }

    private static bool eqPos(GridGroupByAction o1, GridGroupByAction o2)
    {
        int f1 = o1.getPos();
        int f2 = o2.getPos();
        bool res = f1 == f2;
        return res;
    }

    public override string ToString()
    {
        StringBuffer br = new StringBuffer();
        br.append("{");

        br.append("pos=");
        br.append(getPos());

        br.append("}");

        string res = br.ToString();
        return res;
    }

    public override int GetHashCode()
    {
        if (hash == 0)
        {
            int th = TYPE_HASH;

            // Adding a constant and XOR-ing with one are both one-to-one on int, so distinct pos
            // values give distinct th. Only th == 0 is remapped, and it maps onto TYPE_HASH. That
            // is the same value pos = -1227385604 produces, because pos + 1227385604 is then 0.
            th = th ^ (pos + 1227385604);

            this.hash = th == 0 ? TYPE_HASH : th;
        }

        return hash;
    }
}
}

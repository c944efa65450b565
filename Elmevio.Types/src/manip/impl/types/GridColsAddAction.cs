/*
 * Holds one add-columns step as an immutable value of three ints, with value equality and a cached
 * hash. The private constructor is reached only through create and the setters, and the int checks
 * they run never reject a value. eq compares the fields one by one, Equals hands objects of this
 * class or a subclass to eq, and GetHashCode builds its result from the same three fields. Because
 * of this, two records that are equal by eq also share a hash code and can serve as keys in
 * hash-based collections.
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
public class GridColsAddAction : schema.runtime.datatypes.ImmObject
{
    /// <summary>
    /// Immutable record of adding columns, holding pos, ixCB and colCount. Setters copy every field
    /// into a new instance and leave this one unchanged.
    /// </summary>
    private const int TYPE_HASH = -1890148674;
    /// <summary>
    /// Lazy cache for GetHashCode. Every instance starts at 0, including copies made by setters, so
    /// a changed field is never paired with an old hash.
    /// </summary>
    private int hash;

    private readonly int pos;
    private readonly int ixCB;
    private readonly int colCount;

    /// <summary>
    /// Private so that create and the setters are the only ways to build a record, and every path
    /// runs the same checks.
    /// </summary>
    private GridColsAddAction(int pos, int ixCB, int colCount)
    {
        hash = 0;
        this.pos = pos;
        this.ixCB = ixCB;
        this.colCount = colCount;
    }

    /// <summary>
    /// Builds a record straight from its arguments. No other state is read, so equal arguments
    /// always give records that are equal by eq.
    /// </summary>
    public static GridColsAddAction create(int pos, int ixCB, int colCount)
    {
        // Any int is accepted here, including a zero or negative colCount.
        SchemaException.ensure(true);

        SchemaException.ensure(true);

        SchemaException.ensure(true);

        GridColsAddAction res = new GridColsAddAction(pos, ixCB, colCount);
        return res;
    }

    public virtual int getPos()
    {
        int res = pos;
        return res;
    }

    public virtual int getIxCB()
    {
        int res = ixCB;
        return res;
    }

    public virtual int getColCount()
    {
        int res = colCount;
        return res;
    }

    /// <summary>
    /// Returns a copy that differs only in pos. The receiver keeps its old value, so callers must
    /// use the returned instance.
    /// </summary>
    public virtual GridColsAddAction setPos(int pos)
    {
        SchemaException.ensure(true);

        GridColsAddAction res = new GridColsAddAction(pos, ixCB, colCount);
        return res;
    }

    public virtual GridColsAddAction setIxCB(int ixCB)
    {
        SchemaException.ensure(true);

        GridColsAddAction res = new GridColsAddAction(pos, ixCB, colCount);
        return res;
    }

    public virtual GridColsAddAction setColCount(int colCount)
    {
        SchemaException.ensure(true);

        GridColsAddAction res = new GridColsAddAction(pos, ixCB, colCount);
        return res;
    }

    public override bool Equals(object obj)
    {
        // The is test makes null and objects of other types false before the cast, so eq never
        // sees a foreign type.
        bool res = (obj is GridColsAddAction) && eq((GridColsAddAction)obj);
        return res;
    }

    public virtual bool eq(GridColsAddAction obj)
    {
        bool res;
        if (obj == null) { res = false; }
        else if (this == obj) { res = true; }
        else
        {
            // Two records are equal only when all three ints match. Reference equality
            // short-circuits above.
            res = eqPos(this, obj) && eqIxCB(this, obj) && eqColCount(this, obj);
        }

        return res;
    }

    private static bool eqPos(GridColsAddAction o1, GridColsAddAction o2)
    {
        int f1 = o1.getPos();
        int f2 = o2.getPos();
        bool res = f1 == f2;
        return res;
    }

    private static bool eqIxCB(GridColsAddAction o1, GridColsAddAction o2)
    {
        int f1 = o1.getIxCB();
        int f2 = o2.getIxCB();
        bool res = f1 == f2;
        return res;
    }

    private static bool eqColCount(GridColsAddAction o1, GridColsAddAction o2)
    {
        int f1 = o1.getColCount();
        int f2 = o2.getColCount();
        bool res = f1 == f2;
        return res;
    }

    /// <summary>
    /// Example: pos 2, ixCB 0, colCount 3 gives {pos=2, ixCB=0, colCount=3}.
    /// </summary>
    public override string ToString()
    {
        StringBuffer br = new StringBuffer();
        br.append("{");

        br.append("pos=");
        br.append(getPos());

        br.append(", ");

        br.append("ixCB=");
        br.append(getIxCB());

        br.append(", ");

        br.append("colCount=");
        br.append(getColCount());

        br.append("}");

        string res = br.ToString();
        return res;
    }

    public override int GetHashCode()
    {
        if (hash == 0)
        {
            int th = TYPE_HASH;

            // Example: with all three fields 0, the hash is -1890148674 ^ 1227385604 ^ -605953250
            // ^ 2126054591.
            th = th ^ (pos + 1227385604);
            th = th ^ (ixCB + -605953250);
            th = th ^ (colCount + 2126054591);

            // Zero is reserved for "not computed", so a zero result is stored as TYPE_HASH.
            this.hash = th == 0 ? TYPE_HASH : th;
        }

        // Later calls return the cached value without reading the fields again.
        return hash;
    }
}
}

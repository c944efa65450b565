/*
 * Represents a grid column move as an immutable triple of ints: pos, fromCol and toCol. create and
 * the three setters are the only producers, and each returns a new instance, so an existing action
 * is never altered. Equality compares all three fields. GetHashCode mixes the same three with a
 * constant per field into a cached value. ToString prints them as {pos=..., fromCol=...,
 * toCol=...}.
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
public class GridColMoveAction : schema.runtime.datatypes.ImmObject
{
    private const int TYPE_HASH = 1937189185;
    /// <summary>
    /// Cache for GetHashCode, where 0 is the not-yet-computed marker; a computed 0 is therefore
    /// never stored.
    /// </summary>
    private int hash;

    private readonly int pos;
    private readonly int fromCol;
    private readonly int toCol;

    private GridColMoveAction(int pos, int fromCol, int toCol)
    {
        hash = 0;
        this.pos = pos;
        this.fromCol = fromCol;
        this.toCol = toCol;
    }

    /// <summary>
    /// No argument is restricted here, so any int yields an action, including negative values or
    /// fromCol equal to toCol.
    /// </summary>
    public static GridColMoveAction create(int pos, int fromCol, int toCol)
    {
        SchemaException.ensure(true);

        SchemaException.ensure(true);

        SchemaException.ensure(true);

        GridColMoveAction res = new GridColMoveAction(pos, fromCol, toCol);
        return res;
    }

    public virtual int getPos()
    {
        int res = pos;
        return res;
    }

    public virtual int getFromCol()
    {
        int res = fromCol;
        return res;
    }

    public virtual int getToCol()
    {
        int res = toCol;
        return res;
    }

    public virtual GridColMoveAction setPos(int pos)
    {
        SchemaException.ensure(true);

        GridColMoveAction res = new GridColMoveAction(pos, fromCol, toCol);
        return res;
    }

    /// <summary>
    /// Returns a copy with only fromCol replaced. The receiver keeps its value, so callers must use
    /// the returned object.
    /// </summary>
    public virtual GridColMoveAction setFromCol(int fromCol)
    {
        SchemaException.ensure(true);

        GridColMoveAction res = new GridColMoveAction(pos, fromCol, toCol);
        return res;
    }

    public virtual GridColMoveAction setToCol(int toCol)
    {
        SchemaException.ensure(true);

        GridColMoveAction res = new GridColMoveAction(pos, fromCol, toCol);
        return res;
    }

    public override bool Equals(object obj)
    {
        bool res = (obj is GridColMoveAction) && eq((GridColMoveAction)obj);
        return res;
    }

    public virtual bool eq(GridColMoveAction obj)
    {
        bool res;
        if (obj == null) { res = false; }
        else if (this == obj) { res = true; }
        else
        {
            // && short-circuits, so the comparison stops at the first differing field, starting
            // with pos.
            res = eqPos(this, obj) && eqFromCol(this, obj) && eqToCol(this, obj);
        }

        return res;
    }

    private static bool eqPos(GridColMoveAction o1, GridColMoveAction o2)
    {
        int f1 = o1.getPos();
        int f2 = o2.getPos();
        bool res = f1 == f2;
        return res;
    }

    private static bool eqFromCol(GridColMoveAction o1, GridColMoveAction o2)
    {
        int f1 = o1.getFromCol();
        int f2 = o2.getFromCol();
        bool res = f1 == f2;
        return res;
    }

    private static bool eqToCol(GridColMoveAction o1, GridColMoveAction o2)
    {
        int f1 = o1.getToCol();
        int f2 = o2.getToCol();
        bool res = f1 == f2;
        return res;
    }

    public override string ToString()
    {
        // append(int) writes the decimal form, so pos 2, fromCol 1 and toCol 4 give {pos=2,
        // fromCol=1, toCol=4}.
        StringBuffer br = new StringBuffer();
        br.append("{");

        br.append("pos=");
        br.append(getPos());

        br.append(", ");

        br.append("fromCol=");
        br.append(getFromCol());

        br.append(", ");

        br.append("toCol=");
        br.append(getToCol());

        br.append("}");

        string res = br.ToString();
        return res;
    }

    public override int GetHashCode()
    {
        if (hash == 0)
        {
            int th = TYPE_HASH;

            // The addition wraps for large pos under default unchecked int arithmetic: pos =
            // 1000000000 gives -2067581692 before the XOR.
            th = th ^ (pos + 1227385604);
            th = th ^ (fromCol + 1296939558);
            th = th ^ (toCol + -1594789451);

            // Swapping in TYPE_HASH for a 0 result keeps the cache effective. Equal triples still
            // get equal hashes because the three fields fully determine th.
            this.hash = th == 0 ? TYPE_HASH : th;
        }

        return hash;
    }
}
}

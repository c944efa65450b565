/*
 * Captures a column cut on a grid as an immutable record: an int pos, the RSGrid it applies to,
 * two indices ixCB and ixCE, and a colCount. The grid is the only reference-typed field, and it is
 * the only argument that create and setGrid check for non-null. Each setter builds a new instance
 * from the current fields with one of them replaced. eq and GetHashCode cover all five fields, the
 * grid through RSGrid.eq and RSGrid.GetHashCode. The hash is computed once and then cached in
 * hash.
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
public class GridColsCutAction : schema.runtime.datatypes.ImmObject
{
    private const int TYPE_HASH = -331928673;
    /// <summary>
    /// Lazy hash cache, where 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly int pos;
    /// <summary>
    /// Holds the RSGrid object that was passed in; no copy is made here.
    /// </summary>
    private readonly elmevio.reportschema.document.RSGrid grid;
    private readonly int ixCB;
    private readonly int ixCE;
    private readonly int colCount;

    private GridColsCutAction(int pos, elmevio.reportschema.document.RSGrid grid, int ixCB, int ixCE, int colCount)
    {
        hash = 0;
        this.pos = pos;
        this.grid = grid;
        this.ixCB = ixCB;
        this.ixCE = ixCE;
        this.colCount = colCount;
    }

    /// <summary>
    /// Only grid is checked. The int arguments, and how they relate to each other (such as ixCB
    /// against ixCE or colCount), are accepted as given.
    /// </summary>
    public static GridColsCutAction create(int pos, elmevio.reportschema.document.RSGrid grid, int ixCB, int ixCE, int colCount)
    {
        SchemaException.ensure(true);

        SchemaException.ensure(grid != null);

        SchemaException.ensure(true);

        SchemaException.ensure(true);

        SchemaException.ensure(true);

        GridColsCutAction res = new GridColsCutAction(pos, grid, ixCB, ixCE, colCount);
        return res;
    }

    public virtual int getPos()
    {
        int res = pos;
        return res;
    }

    public virtual elmevio.reportschema.document.RSGrid getGrid()
    {
        elmevio.reportschema.document.RSGrid res = grid;
        return res;
    }

    public virtual int getIxCB()
    {
        int res = ixCB;
        return res;
    }

    public virtual int getIxCE()
    {
        int res = ixCE;
        return res;
    }

    public virtual int getColCount()
    {
        int res = colCount;
        return res;
    }

    public virtual GridColsCutAction setPos(int pos)
    {
        SchemaException.ensure(true);

        GridColsCutAction res = new GridColsCutAction(pos, grid, ixCB, ixCE, colCount);
        return res;
    }

    /// <summary>
    /// Checks grid for non-null just as create does, which keeps the unguarded grid.GetHashCode()
    /// call in GetHashCode valid.
    /// </summary>
    public virtual GridColsCutAction setGrid(elmevio.reportschema.document.RSGrid grid)
    {
        SchemaException.ensure(grid != null);

        GridColsCutAction res = new GridColsCutAction(pos, grid, ixCB, ixCE, colCount);
        return res;
    }

    public virtual GridColsCutAction setIxCB(int ixCB)
    {
        SchemaException.ensure(true);

        GridColsCutAction res = new GridColsCutAction(pos, grid, ixCB, ixCE, colCount);
        return res;
    }

    public virtual GridColsCutAction setIxCE(int ixCE)
    {
        SchemaException.ensure(true);

        GridColsCutAction res = new GridColsCutAction(pos, grid, ixCB, ixCE, colCount);
        return res;
    }

    public virtual GridColsCutAction setColCount(int colCount)
    {
        SchemaException.ensure(true);

        GridColsCutAction res = new GridColsCutAction(pos, grid, ixCB, ixCE, colCount);
        return res;
    }

    public override bool Equals(object obj)
    {
        bool res = (obj is GridColsCutAction) && eq((GridColsCutAction)obj);
        return res;
    }

    public virtual bool eq(GridColsCutAction obj)
    {
        bool res;
        if (obj == null) { res = false; }
        else if (this == obj) { res = true; }
        else
        {
            // Fields are compared in declaration order with short-circuit &&. Two actions with
            // different pos are therefore told apart before the grid comparison runs.
            res = eqPos(this, obj) && eqGrid(this, obj) && eqIxCB(this, obj) && eqIxCE(this, obj) && eqColCount(this, obj);
        }

        return res;
    }

    private static bool eqPos(GridColsCutAction o1, GridColsCutAction o2)
    {
        int f1 = o1.getPos();
        int f2 = o2.getPos();
        bool res = f1 == f2;
        return res;
    }

    private static bool eqGrid(GridColsCutAction o1, GridColsCutAction o2)
    {
        elmevio.reportschema.document.RSGrid f1 = o1.getGrid();
        elmevio.reportschema.document.RSGrid f2 = o2.getGrid();
        // Grid equality delegates to RSGrid.eq, and the null branch treats two null grids as
        // equal.
        bool res = f1 == null ? f2 == null : (f2 != null && f1.eq(f2));
        return res;
    }

    private static bool eqIxCB(GridColsCutAction o1, GridColsCutAction o2)
    {
        int f1 = o1.getIxCB();
        int f2 = o2.getIxCB();
        bool res = f1 == f2;
        return res;
    }

    private static bool eqIxCE(GridColsCutAction o1, GridColsCutAction o2)
    {
        int f1 = o1.getIxCE();
        int f2 = o2.getIxCE();
        bool res = f1 == f2;
        return res;
    }

    private static bool eqColCount(GridColsCutAction o1, GridColsCutAction o2)
    {
        int f1 = o1.getColCount();
        int f2 = o2.getColCount();
        bool res = f1 == f2;
        return res;
    }

    public override string ToString()
    {
        StringBuffer br = new StringBuffer();
        br.append("{");

        br.append("pos=");
        br.append(getPos());

        br.append(", ");

        // The grid appears through StringBuffer.append of an object, which writes the grid's own
        // string form between pos and ixCB.
        br.append("grid=");
        br.append(getGrid());

        br.append(", ");

        br.append("ixCB=");
        br.append(getIxCB());

        br.append(", ");

        br.append("ixCE=");
        br.append(getIxCE());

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

            // pos uses the same added constant as in GridColMoveAction and GridGroupByAction.
            // TYPE_HASH differs per class, so a cut and a move with equal pos start from different
            // seeds.
            th = th ^ (pos + 1227385604);
            th = th ^ (grid.GetHashCode() + -606017386);
            th = th ^ (ixCB + -605953250);
            th = th ^ (ixCE + -605953247);
            th = th ^ (colCount + 2126054591);

            // A 0 result is replaced by TYPE_HASH, so the hash == 0 test above keeps meaning "not
            // computed".
            this.hash = th == 0 ? TYPE_HASH : th;
        }

        return hash;
    }
}
}

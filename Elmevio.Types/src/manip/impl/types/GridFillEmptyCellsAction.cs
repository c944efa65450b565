/*
 * Holds one fill-empty-cells step as an immutable value: three ints and five independent section
 * flags. The private constructor is reached only through create and one setter per field. Each of
 * these passes all eight values in a fixed order, and every check they run accepts its input.
 * Equality compares all eight fields. GetHashCode combines them once by XOR and caches the result
 * in hash, which is 0 until computed. Because each flag's two hash constants are bitwise
 * complements of each other, the hash only shows whether an odd or even number of flags changed,
 * while eq still sees every flag.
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
public class GridFillEmptyCellsAction : schema.runtime.datatypes.ImmObject
{
    /// <summary>
    /// Immutable record for filling empty cells. It holds pos, ixCB, ixCE and one flag per section
    /// (head, page head, detail, foot, page foot) that selects which sections take part.
    /// </summary>
    private const int TYPE_HASH = 876914051;
    /// <summary>
    /// Lazy cache for GetHashCode. Each new instance, including a copy made by a setter, starts at
    /// 0, so no stale hash carries over after a field changes.
    /// </summary>
    private int hash;

    private readonly int pos;
    private readonly int ixCB;
    private readonly int ixCE;
    /// <summary>
    /// The five flags are independent. All false, or all true, is stored like any other
    /// combination.
    /// </summary>
    private readonly bool isHead;
    private readonly bool isPageHead;
    private readonly bool isDetail;
    private readonly bool isFoot;
    private readonly bool isPageFoot;

    /// <summary>
    /// Parameters come as the three ints, then the flags in head, page head, detail, foot, page
    /// foot order. Swapping two bool arguments still compiles, so every call must keep this order.
    /// </summary>
    private GridFillEmptyCellsAction(int pos, int ixCB, int ixCE, bool isHead, bool isPageHead, bool isDetail, bool isFoot, bool isPageFoot)
    {
        hash = 0;
        this.pos = pos;
        this.ixCB = ixCB;
        this.ixCE = ixCE;
        this.isHead = isHead;
        this.isPageHead = isPageHead;
        this.isDetail = isDetail;
        this.isFoot = isFoot;
        this.isPageFoot = isPageFoot;
    }

    public static GridFillEmptyCellsAction create(int pos, int ixCB, int ixCE, bool isHead, bool isPageHead, bool isDetail, bool isFoot, bool isPageFoot)
    {
        // No check relates ixCB to ixCE or limits pos; every value is stored as given.
        SchemaException.ensure(true);

        SchemaException.ensure(true);

        SchemaException.ensure(true);

        SchemaException.ensure(true);

        SchemaException.ensure(true);

        SchemaException.ensure(true);

        SchemaException.ensure(true);

        SchemaException.ensure(true);

        // Arguments pass straight through, so the stored values are exactly what the caller gave.
        GridFillEmptyCellsAction res = new GridFillEmptyCellsAction(pos, ixCB, ixCE, isHead, isPageHead, isDetail, isFoot, isPageFoot);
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

    public virtual int getIxCE()
    {
        int res = ixCE;
        return res;
    }

    /// <summary>
    /// Each flag getter reads only its own field; no flag is derived from another or from the ints.
    /// </summary>
    public virtual bool getIsHead()
    {
        bool res = isHead;
        return res;
    }

    public virtual bool getIsPageHead()
    {
        bool res = isPageHead;
        return res;
    }

    public virtual bool getIsDetail()
    {
        bool res = isDetail;
        return res;
    }

    public virtual bool getIsFoot()
    {
        bool res = isFoot;
        return res;
    }

    public virtual bool getIsPageFoot()
    {
        bool res = isPageFoot;
        return res;
    }

    public virtual GridFillEmptyCellsAction setPos(int pos)
    {
        SchemaException.ensure(true);

        // Each setter passes all eight fields to the constructor. A new field has to be added to
        // every one of these calls, or setters would drop it.
        GridFillEmptyCellsAction res = new GridFillEmptyCellsAction(pos, ixCB, ixCE, isHead, isPageHead, isDetail, isFoot, isPageFoot);
        return res;
    }

    public virtual GridFillEmptyCellsAction setIxCB(int ixCB)
    {
        SchemaException.ensure(true);

        GridFillEmptyCellsAction res = new GridFillEmptyCellsAction(pos, ixCB, ixCE, isHead, isPageHead, isDetail, isFoot, isPageFoot);
        return res;
    }

    public virtual GridFillEmptyCellsAction setIxCE(int ixCE)
    {
        SchemaException.ensure(true);

        GridFillEmptyCellsAction res = new GridFillEmptyCellsAction(pos, ixCB, ixCE, isHead, isPageHead, isDetail, isFoot, isPageFoot);
        return res;
    }

    /// <summary>
    /// The flag setters work like the int setters: each returns a copy with one flag replaced. So
    /// setIsHead(getIsHead()) gives a distinct instance that is equal by eq.
    /// </summary>
    public virtual GridFillEmptyCellsAction setIsHead(bool isHead)
    {
        SchemaException.ensure(true);

        GridFillEmptyCellsAction res = new GridFillEmptyCellsAction(pos, ixCB, ixCE, isHead, isPageHead, isDetail, isFoot, isPageFoot);
        return res;
    }

    public virtual GridFillEmptyCellsAction setIsPageHead(bool isPageHead)
    {
        SchemaException.ensure(true);

        GridFillEmptyCellsAction res = new GridFillEmptyCellsAction(pos, ixCB, ixCE, isHead, isPageHead, isDetail, isFoot, isPageFoot);
        return res;
    }

    public virtual GridFillEmptyCellsAction setIsDetail(bool isDetail)
    {
        SchemaException.ensure(true);

        GridFillEmptyCellsAction res = new GridFillEmptyCellsAction(pos, ixCB, ixCE, isHead, isPageHead, isDetail, isFoot, isPageFoot);
        return res;
    }

    public virtual GridFillEmptyCellsAction setIsFoot(bool isFoot)
    {
        SchemaException.ensure(true);

        GridFillEmptyCellsAction res = new GridFillEmptyCellsAction(pos, ixCB, ixCE, isHead, isPageHead, isDetail, isFoot, isPageFoot);
        return res;
    }

    public virtual GridFillEmptyCellsAction setIsPageFoot(bool isPageFoot)
    {
        SchemaException.ensure(true);

        // Every setter returns a new object, so a caller that ignores the return value keeps the
        // unchanged record.
        GridFillEmptyCellsAction res = new GridFillEmptyCellsAction(pos, ixCB, ixCE, isHead, isPageHead, isDetail, isFoot, isPageFoot);
        return res;
    }

    public override bool Equals(object obj)
    {
        // The is test returns false for null or another type before the cast, so eq only sees
        // objects of this class or a subclass.
        bool res = (obj is GridFillEmptyCellsAction) && eq((GridFillEmptyCellsAction)obj);
        return res;
    }

    public virtual bool eq(GridFillEmptyCellsAction obj)
    {
        bool res;
        // A null argument is unequal. Reference-equal objects return true without reading fields.
        // Otherwise the && chain stops at the first mismatch, checking the ints before the flags.
        if (obj == null) { res = false; }
        else if (this == obj) { res = true; }
        else
        {
            // All eight fields take part, so two records differing in a single flag are unequal.
            res = eqPos(this, obj) && eqIxCB(this, obj) && eqIxCE(this, obj) && eqIsHead(this, obj) && eqIsPageHead(this, obj) && eqIsDetail(this, obj) && eqIsFoot(this, obj) && eqIsPageFoot(this, obj);
        }

        return res;
    }

    private static bool eqPos(GridFillEmptyCellsAction o1, GridFillEmptyCellsAction o2)
    {
        int f1 = o1.getPos();
        int f2 = o2.getPos();
        bool res = f1 == f2;
        return res;
    }

    private static bool eqIxCB(GridFillEmptyCellsAction o1, GridFillEmptyCellsAction o2)
    {
        int f1 = o1.getIxCB();
        int f2 = o2.getIxCB();
        bool res = f1 == f2;
        return res;
    }

    private static bool eqIxCE(GridFillEmptyCellsAction o1, GridFillEmptyCellsAction o2)
    {
        int f1 = o1.getIxCE();
        int f2 = o2.getIxCE();
        bool res = f1 == f2;
        return res;
    }

    /// <summary>
    /// The flags compare as plain bools, so no two flag combinations count as equivalent.
    /// </summary>
    private static bool eqIsHead(GridFillEmptyCellsAction o1, GridFillEmptyCellsAction o2)
    {
        bool f1 = o1.getIsHead();
        bool f2 = o2.getIsHead();
        bool res = f1 == f2;
        return res;
    }

    private static bool eqIsPageHead(GridFillEmptyCellsAction o1, GridFillEmptyCellsAction o2)
    {
        bool f1 = o1.getIsPageHead();
        bool f2 = o2.getIsPageHead();
        bool res = f1 == f2;
        return res;
    }

    private static bool eqIsDetail(GridFillEmptyCellsAction o1, GridFillEmptyCellsAction o2)
    {
        bool f1 = o1.getIsDetail();
        bool f2 = o2.getIsDetail();
        bool res = f1 == f2;
        return res;
    }

    private static bool eqIsFoot(GridFillEmptyCellsAction o1, GridFillEmptyCellsAction o2)
    {
        bool f1 = o1.getIsFoot();
        bool f2 = o2.getIsFoot();
        bool res = f1 == f2;
        return res;
    }

    private static bool eqIsPageFoot(GridFillEmptyCellsAction o1, GridFillEmptyCellsAction o2)
    {
        bool f1 = o1.getIsPageFoot();
        bool f2 = o2.getIsPageFoot();
        bool res = f1 == f2;
        return res;
    }

    public override string ToString()
    {
        StringBuffer br = new StringBuffer();
        br.append("{");

        // Example: pos 1, ixCB 0, ixCE 2, with only isHead and isDetail set, gives {pos=1, ixCB=0,
        // ixCE=2, isHead=true, isPageHead=false, isDetail=true, isFoot=false, isPageFoot=false}.
        br.append("pos=");
        br.append(getPos());

        br.append(", ");

        br.append("ixCB=");
        br.append(getIxCB());

        br.append(", ");

        br.append("ixCE=");
        br.append(getIxCE());

        br.append(", ");

        br.append("isHead=");
        // StringBuffer prints the flags as "true" or "false".
        br.append(getIsHead());

        br.append(", ");

        br.append("isPageHead=");
        br.append(getIsPageHead());

        br.append(", ");

        br.append("isDetail=");
        br.append(getIsDetail());

        br.append(", ");

        br.append("isFoot=");
        br.append(getIsFoot());

        br.append(", ");

        br.append("isPageFoot=");
        br.append(getIsPageFoot());

        br.append("}");

        string res = br.ToString();
        return res;
    }

    public override int GetHashCode()
    {
        if (hash == 0)
        {
            // Starting from TYPE_HASH keeps this type's hashes apart from other records whose
            // fields use the same offsets.
            int th = TYPE_HASH;

            th = th ^ (pos + 1227385604);
            th = th ^ (ixCB + -605953250);
            // The ixCE offset is 3 above the ixCB offset, so equal ixCB and ixCE values still
            // leave a nonzero combined term.
            th = th ^ (ixCE + -605953247);
            // For each flag, the false constant is the bitwise complement of the true one
            // (~1790047098 == -1790047099). Toggling one flag therefore flips every bit of the
            // running hash.
            th = th ^ (!isHead ? -1790047099 : 1790047098);
            // Example: toggling both isHead and isDetail flips every bit twice, so the hash is
            // unchanged while eq tells the records apart. Only an odd number of changed flags
            // alters the hash.
            th = th ^ (!isPageHead ? 2028630614 : -2028630615);
            th = th ^ (!isDetail ? -2134392684 : 2134392683);
            th = th ^ (!isFoot ? -1789997577 : 1789997576);
            th = th ^ (!isPageFoot ? 2028680136 : -2028680137);

            // A zero result is replaced by TYPE_HASH so the hash is never recomputed on each call.
            this.hash = th == 0 ? TYPE_HASH : th;
        }

        // After the first call this returns the cached value; the fields are final, so it stays
        // valid for the life of the instance.
        return hash;
    }
}
}

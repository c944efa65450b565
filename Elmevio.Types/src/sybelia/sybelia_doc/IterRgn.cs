/*
 * Defines IterRgn, an immutable value holding four long values x, y, w and h, an int content
 * position, a required IterElemRgns list, two optional DelimitingSign values, a hidden flag and
 * the int pair itemFirst and itemNum. Outside code builds instances through create, which rejects
 * a null regions. Each setter returns a fresh instance with one field replaced and the other ten
 * copied. Equality runs from Equals into eq, which compares every field in declaration order and
 * stops at the first mismatch, and ToString prints the fields in that same order.
 */
namespace elmevio.sybelia.sybelia_doc {
public class IterRgn: schema.runtime.datatypes.ImmObject {
    
    private const int TYPE_HASH = -513972607;
    private int hash;
    
    /// <summary>
    /// Readonly like every data field here, so a built instance keeps its values. x, y, w and h are
    /// plain longs with no range check, so negative or zero values are kept as given.
    /// </summary>
    private readonly long x;
    
    private readonly long y;
    
    private readonly long w;
    
    private readonly long h;
    
    private readonly int contentPos;
    
    /// <summary>
    /// Never null when the instance comes from create or setRegions, since both reject a null list.
    /// eqRegions still handles null on either side.
    /// </summary>
    private readonly elmevio.sybelia.sybelia_doc.IterElemRgns regions;
    
    /// <summary>
    /// May be null: create and setBeforeElemSign store whatever they are given, and
    /// tryGetBeforeElemSign hands that null back to callers.
    /// </summary>
    private readonly elmevio.sybelia.sybelia_doc.DelimitingSign beforeElemSign;
    
    /// <summary>
    /// Follows the same null rule as beforeElemSign and is set through create or setAfterElemSign.
    /// </summary>
    private readonly elmevio.sybelia.sybelia_doc.DelimitingSign afterElemSign;
    
    private readonly bool isHidden;
    
    /// <summary>
    /// itemFirst and itemNum are stored and compared as given. Nothing here checks that they are
    /// non-negative or that they relate to the size of regions.
    /// </summary>
    private readonly int itemFirst;
    
    private readonly int itemNum;
    
    /// <summary>
    /// Performs no checks, so every value reaching it must already have passed create or a setter.
    /// Because it is private, outside code cannot get past the regions check.
    /// </summary>
    private IterRgn(long x, long y, long w, long h, int contentPos, 
            elmevio.sybelia.sybelia_doc.IterElemRgns regions, 
            elmevio.sybelia.sybelia_doc.DelimitingSign beforeElemSign, 
            elmevio.sybelia.sybelia_doc.DelimitingSign afterElemSign, bool isHidden, 
            int itemFirst, int itemNum) {
        this.hash = 0;
        this.x = x;
        this.y = y;
        this.w = w;
        this.h = h;
        this.contentPos = contentPos;
        this.regions = regions;
        this.beforeElemSign = beforeElemSign;
        this.afterElemSign = afterElemSign;
        this.isHidden = isHidden;
        this.itemFirst = itemFirst;
        this.itemNum = itemNum;
    }
    
    /// <summary>
    /// Of all eleven arguments only regions can fail the checks. So create(0, 0, -5, -5, ...) with
    /// a non-null regions still succeeds, and both signs may be null.
    /// </summary>
    public static elmevio.sybelia.sybelia_doc.IterRgn create(long x, long y, long w, 
            long h, int contentPos, 
            elmevio.sybelia.sybelia_doc.IterElemRgns regions, 
            elmevio.sybelia.sybelia_doc.DelimitingSign beforeElemSignOrNull, 
            elmevio.sybelia.sybelia_doc.DelimitingSign afterElemSignOrNull, 
            bool isHidden, int itemFirst, int itemNum) {
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(true);
        // A null regions fails this check before any object is built, so no half-formed instance
        // is returned.
        schema.runtime.err.SchemaException.ensure(regions != null);
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(true);
        elmevio.sybelia.sybelia_doc.IterRgn rez = 
          new elmevio.sybelia.sybelia_doc.IterRgn(x, y, w, h, contentPos, regions,
                                           beforeElemSignOrNull,
                                           afterElemSignOrNull, isHidden,
                                           itemFirst, itemNum);
        return rez;
    }
    
    public virtual long getX() { return this.x; }
    
    public virtual long getY() { return this.y; }
    
    public virtual long getW() { return this.w; }
    
    public virtual long getH() { return this.h; }
    
    public virtual int getContentPos() { return this.contentPos; }
    
    /// <summary>
    /// Returns the stored list reference itself; nothing here makes a copy.
    /// </summary>
    public virtual elmevio.sybelia.sybelia_doc.IterElemRgns getRegions() {
        return this.regions;
    }
    
    /// <summary>
    /// Returns null when no sign was set, so callers must test the result before use.
    /// </summary>
    public virtual elmevio.sybelia.sybelia_doc.DelimitingSign tryGetBeforeElemSign() {
        return this.beforeElemSign;
    }
    
    public virtual elmevio.sybelia.sybelia_doc.DelimitingSign tryGetAfterElemSign() {
        return this.afterElemSign;
    }
    
    public virtual bool getIsHidden() { return this.isHidden; }
    
    public virtual int getItemFirst() { return this.itemFirst; }
    
    public virtual int getItemNum() { return this.itemNum; }
    
    /// <summary>
    /// Like every setter below, this leaves the receiver untouched and returns a new instance that
    /// shares the other ten field values. Calling setX(5) on a region at x=0 yields a second object
    /// with x=5, while the first still reports 0.
    /// </summary>
    public virtual elmevio.sybelia.sybelia_doc.IterRgn setX(long x) {
        schema.runtime.err.SchemaException.ensure(true);
        return new elmevio.sybelia.sybelia_doc.IterRgn(x, this.y, this.w, this.h,
                                                this.contentPos, this.regions,
                                                this.beforeElemSign,
                                                this.afterElemSign,
                                                this.isHidden,
                                                this.itemFirst, this.itemNum);
    }
    
    public virtual elmevio.sybelia.sybelia_doc.IterRgn setY(long y) {
        schema.runtime.err.SchemaException.ensure(true);
        return new elmevio.sybelia.sybelia_doc.IterRgn(this.x, y, this.w, this.h,
                                                this.contentPos, this.regions,
                                                this.beforeElemSign,
                                                this.afterElemSign,
                                                this.isHidden,
                                                this.itemFirst, this.itemNum);
    }
    
    public virtual elmevio.sybelia.sybelia_doc.IterRgn setW(long w) {
        schema.runtime.err.SchemaException.ensure(true);
        return new elmevio.sybelia.sybelia_doc.IterRgn(this.x, this.y, w, this.h,
                                                this.contentPos, this.regions,
                                                this.beforeElemSign,
                                                this.afterElemSign,
                                                this.isHidden,
                                                this.itemFirst, this.itemNum);
    }
    
    public virtual elmevio.sybelia.sybelia_doc.IterRgn setH(long h) {
        schema.runtime.err.SchemaException.ensure(true);
        return new elmevio.sybelia.sybelia_doc.IterRgn(this.x, this.y, this.w, h,
                                                this.contentPos, this.regions,
                                                this.beforeElemSign,
                                                this.afterElemSign,
                                                this.isHidden,
                                                this.itemFirst, this.itemNum);
    }
    
    public virtual elmevio.sybelia.sybelia_doc.IterRgn setContentPos(
              int contentPos) {
        schema.runtime.err.SchemaException.ensure(true);
        return new elmevio.sybelia.sybelia_doc.IterRgn(this.x, this.y, this.w, this.h,
                                                contentPos, this.regions,
                                                this.beforeElemSign,
                                                this.afterElemSign,
                                                this.isHidden,
                                                this.itemFirst, this.itemNum);
    }
    
    /// <summary>
    /// The only setter that can fail. It applies the same non-null check as create, so no setter
    /// can leave a region without its list.
    /// </summary>
    public virtual elmevio.sybelia.sybelia_doc.IterRgn setRegions(
              elmevio.sybelia.sybelia_doc.IterElemRgns regions) {
        schema.runtime.err.SchemaException.ensure(regions != null);
        return new elmevio.sybelia.sybelia_doc.IterRgn(this.x, this.y, this.w, this.h,
                                                this.contentPos, regions,
                                                this.beforeElemSign,
                                                this.afterElemSign,
                                                this.isHidden,
                                                this.itemFirst, this.itemNum);
    }
    
    /// <summary>
    /// Accepts null, which clears the sign in the returned copy. setAfterElemSign below treats null
    /// the same way.
    /// </summary>
    public virtual elmevio.sybelia.sybelia_doc.IterRgn setBeforeElemSign(
              elmevio.sybelia.sybelia_doc.DelimitingSign beforeElemSignOrNull) {
        return new elmevio.sybelia.sybelia_doc.IterRgn(this.x, this.y, this.w, this.h,
                                                this.contentPos, this.regions,
                                                beforeElemSignOrNull,
                                                this.afterElemSign,
                                                this.isHidden,
                                                this.itemFirst, this.itemNum);
    }
    
    public virtual elmevio.sybelia.sybelia_doc.IterRgn setAfterElemSign(
              elmevio.sybelia.sybelia_doc.DelimitingSign afterElemSignOrNull) {
        return new elmevio.sybelia.sybelia_doc.IterRgn(this.x, this.y, this.w, this.h,
                                                this.contentPos, this.regions,
                                                this.beforeElemSign,
                                                afterElemSignOrNull,
                                                this.isHidden,
                                                this.itemFirst, this.itemNum);
    }
    
    public virtual elmevio.sybelia.sybelia_doc.IterRgn setIsHidden(bool isHidden) {
        schema.runtime.err.SchemaException.ensure(true);
        return new elmevio.sybelia.sybelia_doc.IterRgn(this.x, this.y, this.w, this.h,
                                                this.contentPos, this.regions,
                                                this.beforeElemSign,
                                                this.afterElemSign, isHidden,
                                                this.itemFirst, this.itemNum);
    }
    
    /// <summary>
    /// itemFirst and itemNum are replaced independently, so callers changing both must chain the
    /// two setters, as in r.setItemFirst(2).setItemNum(3).
    /// </summary>
    public virtual elmevio.sybelia.sybelia_doc.IterRgn setItemFirst(int itemFirst) {
        schema.runtime.err.SchemaException.ensure(true);
        return new elmevio.sybelia.sybelia_doc.IterRgn(this.x, this.y, this.w, this.h,
                                                this.contentPos, this.regions,
                                                this.beforeElemSign,
                                                this.afterElemSign,
                                                this.isHidden, itemFirst,
                                                this.itemNum);
    }
    
    public virtual elmevio.sybelia.sybelia_doc.IterRgn setItemNum(int itemNum) {
        schema.runtime.err.SchemaException.ensure(true);
        return new elmevio.sybelia.sybelia_doc.IterRgn(this.x, this.y, this.w, this.h,
                                                this.contentPos, this.regions,
                                                this.beforeElemSign,
                                                this.afterElemSign,
                                                this.isHidden, this.itemFirst,
                                                itemNum);
    }
    
    /// <summary>
    /// Accepts any object whose runtime type is IterRgn or derives from it, casts it and defers to
    /// eq. Null or any other type fails the is test and gives false.
    /// </summary>
    public override bool Equals(object obj) {
        return obj is elmevio.sybelia.sybelia_doc.IterRgn && this.eq(
                                                          ((elmevio.sybelia.sybelia_doc.IterRgn)
                                                             obj));
    }
    
    /// <summary>
    /// Checks null first, then returns true at once for the same reference, and only otherwise
    /// compares fields. The &amp;&amp; chain stops at the first unequal field, so two regions that
    /// differ only in itemNum run all ten earlier comparisons before returning false.
    /// </summary>
    public virtual bool eq(elmevio.sybelia.sybelia_doc.IterRgn obj) {
        if (obj == null) { return false;
                         }
        if (((object)this) == (object)obj) { return true;
                                           }
        // Plain fields are compared with ==. regions and the two signs go through their own eq
        // methods, so those types' equality rules decide the result for those parts.
        return eqX(this, obj) && eqY(this, obj) && eqW(this, obj) &&
        eqH(this, obj) && eqContentPos(this, obj) && eqRegions(this, obj) &&
        eqBeforeElemSign(this, obj) && eqAfterElemSign(this, obj) &&
        eqIsHidden(this, obj) && eqItemFirst(this, obj) && eqItemNum(this, obj);
    }
    
    /// <summary>
    /// Each private eq helper reads one field from both objects through the public getters and
    /// compares the two values. Because the getters are virtual, a subclass override changes what
    /// is compared.
    /// </summary>
    private static bool eqX(elmevio.sybelia.sybelia_doc.IterRgn o1, 
                            elmevio.sybelia.sybelia_doc.IterRgn o2) {
        long x1 = o1.getX();
        long x2 = o2.getX();
        return x1 == x2;
    }
    
    private static bool eqY(elmevio.sybelia.sybelia_doc.IterRgn o1, 
                            elmevio.sybelia.sybelia_doc.IterRgn o2) {
        long y1 = o1.getY();
        long y2 = o2.getY();
        return y1 == y2;
    }
    
    private static bool eqW(elmevio.sybelia.sybelia_doc.IterRgn o1, 
                            elmevio.sybelia.sybelia_doc.IterRgn o2) {
        long w1 = o1.getW();
        long w2 = o2.getW();
        return w1 == w2;
    }
    
    private static bool eqH(elmevio.sybelia.sybelia_doc.IterRgn o1, 
                            elmevio.sybelia.sybelia_doc.IterRgn o2) {
        long h1 = o1.getH();
        long h2 = o2.getH();
        return h1 == h2;
    }
    
    private static bool eqContentPos(elmevio.sybelia.sybelia_doc.IterRgn o1, 
                                     elmevio.sybelia.sybelia_doc.IterRgn o2) {
        int contentPos1 = o1.getContentPos();
        int contentPos2 = o2.getContentPos();
        return contentPos1 == contentPos2;
    }
    
    private static bool eqRegions(elmevio.sybelia.sybelia_doc.IterRgn o1, 
                                  elmevio.sybelia.sybelia_doc.IterRgn o2) {
        elmevio.sybelia.sybelia_doc.IterElemRgns regions1 = o1.getRegions();
        elmevio.sybelia.sybelia_doc.IterElemRgns regions2 = o2.getRegions();
        // Two null lists count as equal, and a null list against a non-null one as unequal.
        // Otherwise the result is regions1.eq(regions2).
        if (regions1 == null) { return regions2 == null; }
        else { return regions2 != null && regions1.eq(regions2); }
    }
    
    private static bool eqBeforeElemSign(
          elmevio.sybelia.sybelia_doc.IterRgn o1, elmevio.sybelia.sybelia_doc.IterRgn o2) {
        elmevio.sybelia.sybelia_doc.DelimitingSign beforeElemSign1 =
          o1.tryGetBeforeElemSign();
        elmevio.sybelia.sybelia_doc.DelimitingSign beforeElemSign2 =
          o2.tryGetBeforeElemSign();
        // Uses the same three-way null handling as eqRegions, so two regions that both lack a
        // before-sign are equal in this field.
        if (beforeElemSign1 == null) { return beforeElemSign2 == null; }
        else { return beforeElemSign2 != null &&
                 beforeElemSign1.eq(beforeElemSign2); }
    }
    
    private static bool eqAfterElemSign(elmevio.sybelia.sybelia_doc.IterRgn o1, 
                                        elmevio.sybelia.sybelia_doc.IterRgn o2) {
        elmevio.sybelia.sybelia_doc.DelimitingSign afterElemSign1 =
          o1.tryGetAfterElemSign();
        elmevio.sybelia.sybelia_doc.DelimitingSign afterElemSign2 =
          o2.tryGetAfterElemSign();
        if (afterElemSign1 == null) { return afterElemSign2 == null; }
        else { return afterElemSign2 != null &&
                 afterElemSign1.eq(afterElemSign2); }
    }
    
    private static bool eqIsHidden(elmevio.sybelia.sybelia_doc.IterRgn o1, 
                                   elmevio.sybelia.sybelia_doc.IterRgn o2) {
        bool isHidden1 = o1.getIsHidden();
        bool isHidden2 = o2.getIsHidden();
        return isHidden1 == isHidden2;
    }
    
    private static bool eqItemFirst(elmevio.sybelia.sybelia_doc.IterRgn o1, 
                                    elmevio.sybelia.sybelia_doc.IterRgn o2) {
        int itemFirst1 = o1.getItemFirst();
        int itemFirst2 = o2.getItemFirst();
        return itemFirst1 == itemFirst2;
    }
    
    private static bool eqItemNum(elmevio.sybelia.sybelia_doc.IterRgn o1, 
                                  elmevio.sybelia.sybelia_doc.IterRgn o2) {
        int itemNum1 = o1.getItemNum();
        int itemNum2 = o2.getItemNum();
        return itemNum1 == itemNum2;
    }
    
    /// <summary>
    /// Builds a brace-wrapped, comma-separated list of name=value pairs in field order, reading
    /// each value through its getter. A region with x=1, y=2, w=3 and h=4 starts its output with
    /// {x=1, y=2, w=3, h=4, and the output ends with the itemNum pair and a closing brace.
    /// </summary>
    public override string ToString() {
        java.lang.StringBuffer b = new java.lang.StringBuffer();
        b.append("{");
        b.append("x=");
        b.append(this.getX());
        b.append(", ");
        b.append("y=");
        b.append(this.getY());
        b.append(", ");
        b.append("w=");
        b.append(this.getW());
        b.append(", ");
        b.append("h=");
        b.append(this.getH());
        b.append(", ");
        b.append("contentPos=");
        b.append(this.getContentPos());
        b.append(", ");
        b.append("regions=");
        // The list and the two signs are appended as objects, so their text comes from their own
        // ToString. A null sign prints as null through StringBuffer.append.
        b.append(this.getRegions());
        b.append(", ");
        b.append("beforeElemSign=");
        b.append(this.tryGetBeforeElemSign());
        b.append(", ");
        b.append("afterElemSign=");
        b.append(this.tryGetAfterElemSign());
        b.append(", ");
        b.append("isHidden=");
        b.append(this.getIsHidden());
        b.append(", ");
        b.append("itemFirst=");
        b.append(this.getItemFirst());
        b.append(", ");
        b.append("itemNum=");
        b.append(this.getItemNum());
        b.append("}");
        return b.ToString();
    }
}
}

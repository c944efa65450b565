/*
 * Defines LToken, an immutable value holding five long values x, y, w, h and base, a required
 * TokenPtr, an optional background-color string, an optional LText and a hidden flag. Outside code
 * builds it through create, which rejects only a null ptr, and each setter returns a new instance
 * with one field swapped. Equality runs from Equals into eq and compares every field in
 * declaration order, and ToString lists the fields in that same order.
 */
namespace elmevio.sybelia.sybelia_doc {
public class LToken: schema.runtime.datatypes.ImmObject {
    
    private const int TYPE_HASH = -2038163187;
    private int hash;
    
    private readonly long x;
    
    private readonly long y;
    
    private readonly long w;
    
    private readonly long h;
    
    /// <summary>
    /// The @ prefix lets the C# keyword base serve as a field and parameter name. The value is an
    /// ordinary long with no range check.
    /// </summary>
    private readonly long @base;
    
    /// <summary>
    /// Never null for instances from create or setPtr, because both check it.
    /// </summary>
    private readonly elmevio.sybelia.sybelia_doc.TokenPtr ptr;
    
    /// <summary>
    /// May be null, and any non-null string is stored without a format check.
    /// </summary>
    private readonly string bgColor;
    
    /// <summary>
    /// May be null when the token has no display text. It is set through create or setDisplayText.
    /// </summary>
    private readonly elmevio.sybelia.sybelia_doc.LText displayText;
    
    private readonly bool isHidden;
    
    /// <summary>
    /// Private and unchecked, so the ptr rule is enforced only by create and setPtr, the only paths
    /// that pass in a new ptr.
    /// </summary>
    private LToken(long x, long y, long w, long h, long @base, 
                   elmevio.sybelia.sybelia_doc.TokenPtr ptr, string bgColor, 
                   elmevio.sybelia.sybelia_doc.LText displayText, bool isHidden) {
        this.hash = 0;
        this.x = x;
        this.y = y;
        this.w = w;
        this.h = h;
        this.@base = @base;
        this.ptr = ptr;
        this.bgColor = bgColor;
        this.displayText = displayText;
        this.isHidden = isHidden;
    }
    
    /// <summary>
    /// Of the nine arguments only ptr can fail the checks, so negative sizes and a null color or
    /// display text are accepted. create(0, 0, 10, 12, 9, p, null, null, false) succeeds with any
    /// non-null p.
    /// </summary>
    public static elmevio.sybelia.sybelia_doc.LToken create(long x, long y, long w, 
      long h, long @base, elmevio.sybelia.sybelia_doc.TokenPtr ptr, 
      string bgColorOrNull, elmevio.sybelia.sybelia_doc.LText displayTextOrNull, 
      bool isHidden) {
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(ptr != null);
        schema.runtime.err.SchemaException.ensure(true);
        elmevio.sybelia.sybelia_doc.LToken rez = 
          new elmevio.sybelia.sybelia_doc.LToken(x, y, w, h, @base, ptr, bgColorOrNull,
                                          displayTextOrNull, isHidden);
        return rez;
    }
    
    public virtual long getX() { return this.x; }
    
    public virtual long getY() { return this.y; }
    
    public virtual long getW() { return this.w; }
    
    public virtual long getH() { return this.h; }
    
    public virtual long getBase() { return this.@base; }
    
    public virtual elmevio.sybelia.sybelia_doc.TokenPtr getPtr() { return this.ptr;
    }
    
    /// <summary>
    /// Returns null when no color was set.
    /// </summary>
    public virtual string tryGetBgColor() { return this.bgColor;
    }
    
    public virtual elmevio.sybelia.sybelia_doc.LText tryGetDisplayText() {
        return this.displayText;
    }
    
    public virtual bool getIsHidden() { return this.isHidden;
    }
    
    /// <summary>
    /// Returns a new token with x replaced. The receiver keeps its old value, so callers must use
    /// the result.
    /// </summary>
    public virtual elmevio.sybelia.sybelia_doc.LToken setX(long x) {
        schema.runtime.err.SchemaException.ensure(true);
        return new elmevio.sybelia.sybelia_doc.LToken(x, this.y, this.w, this.h,
                                               this.@base, this.ptr, this.bgColor,
                                               this.displayText, this.isHidden);
    }
    
    public virtual elmevio.sybelia.sybelia_doc.LToken setY(long y) {
        schema.runtime.err.SchemaException.ensure(true);
        return new elmevio.sybelia.sybelia_doc.LToken(this.x, y, this.w, this.h,
                                               this.@base, this.ptr, this.bgColor,
                                               this.displayText, this.isHidden);
    }
    
    public virtual elmevio.sybelia.sybelia_doc.LToken setW(long w) {
        schema.runtime.err.SchemaException.ensure(true);
        return new elmevio.sybelia.sybelia_doc.LToken(this.x, this.y, w, this.h,
                                               this.@base, this.ptr, this.bgColor,
                                               this.displayText, this.isHidden);
    }
    
    public virtual elmevio.sybelia.sybelia_doc.LToken setH(long h) {
        schema.runtime.err.SchemaException.ensure(true);
        return new elmevio.sybelia.sybelia_doc.LToken(this.x, this.y, this.w, h,
                                               this.@base, this.ptr, this.bgColor,
                                               this.displayText, this.isHidden);
    }
    
    public virtual elmevio.sybelia.sybelia_doc.LToken setBase(long @base) {
        schema.runtime.err.SchemaException.ensure(true);
        return new elmevio.sybelia.sybelia_doc.LToken(this.x, this.y, this.w, this.h,
                                               @base, this.ptr, this.bgColor,
                                               this.displayText, this.isHidden);
    }
    
    /// <summary>
    /// Applies the same non-null check as create, which keeps ptr present in every token a setter
    /// produces.
    /// </summary>
    public virtual elmevio.sybelia.sybelia_doc.LToken setPtr(
              elmevio.sybelia.sybelia_doc.TokenPtr ptr) {
        schema.runtime.err.SchemaException.ensure(ptr != null);
        return new elmevio.sybelia.sybelia_doc.LToken(this.x, this.y, this.w, this.h,
                                               this.@base, ptr, this.bgColor,
                                               this.displayText, this.isHidden);
    }
    
    /// <summary>
    /// Accepts null, which clears the color in the returned copy. setDisplayText below treats null
    /// the same way.
    /// </summary>
    public virtual elmevio.sybelia.sybelia_doc.LToken setBgColor(
              string bgColorOrNull) {
        return new elmevio.sybelia.sybelia_doc.LToken(this.x, this.y, this.w, this.h,
                                               this.@base, this.ptr, bgColorOrNull,
                                               this.displayText, this.isHidden);
    }
    
    public virtual elmevio.sybelia.sybelia_doc.LToken setDisplayText(
              elmevio.sybelia.sybelia_doc.LText displayTextOrNull) {
        return new elmevio.sybelia.sybelia_doc.LToken(this.x, this.y, this.w, this.h,
                                               this.@base, this.ptr, this.bgColor,
                                               displayTextOrNull,
                                               this.isHidden);
    }
    
    public virtual elmevio.sybelia.sybelia_doc.LToken setIsHidden(bool isHidden) {
        schema.runtime.err.SchemaException.ensure(true);
        return new elmevio.sybelia.sybelia_doc.LToken(this.x, this.y, this.w, this.h,
                                               this.@base, this.ptr, this.bgColor,
                                               this.displayText, isHidden);
    }
    
    /// <summary>
    /// Matches any object that is an LToken or derives from it. Anything else, including null,
    /// gives false.
    /// </summary>
    public override bool Equals(object obj) {
        return obj is elmevio.sybelia.sybelia_doc.LToken && this.eq(
                                                        ((elmevio.sybelia.sybelia_doc.LToken)
                                                           obj));
    }
    
    /// <summary>
    /// Returns false for null and true at once for the same reference. Otherwise the &amp;&amp;
    /// chain stops at the first differing field, so a token whose x differs is rejected after one
    /// comparison.
    /// </summary>
    public virtual bool eq(elmevio.sybelia.sybelia_doc.LToken obj) {
        if (obj == null) { return false;
                         }
        if (((object)this) == (object)obj) { return true;
                                           }
        return eqX(this, obj) &&
        eqY(this, obj) &&
        eqW(this, obj) &&
        eqH(this, obj) &&
        eqBase(this, obj) &&
        eqPtr(this, obj) &&
        eqBgColor(this, obj) &&
        eqDisplayText(this, obj) &&
        eqIsHidden(this, obj);
    }
    
    private static bool eqX(elmevio.sybelia.sybelia_doc.LToken o1, 
                            elmevio.sybelia.sybelia_doc.LToken o2) {
        long x1 = o1.getX();
        long x2 = o2.getX();
        return x1 == x2;
    }
    
    private static bool eqY(elmevio.sybelia.sybelia_doc.LToken o1, 
                            elmevio.sybelia.sybelia_doc.LToken o2) {
        long y1 = o1.getY();
        long y2 = o2.getY();
        return y1 == y2;
    }
    
    private static bool eqW(elmevio.sybelia.sybelia_doc.LToken o1, 
                            elmevio.sybelia.sybelia_doc.LToken o2) {
        long w1 = o1.getW();
        long w2 = o2.getW();
        return w1 == w2;
    }
    
    private static bool eqH(elmevio.sybelia.sybelia_doc.LToken o1, 
                            elmevio.sybelia.sybelia_doc.LToken o2) {
        long h1 = o1.getH();
        long h2 = o2.getH();
        return h1 == h2;
    }
    
    private static bool eqBase(elmevio.sybelia.sybelia_doc.LToken o1, 
                               elmevio.sybelia.sybelia_doc.LToken o2) {
        long base1 = o1.getBase();
        long base2 = o2.getBase();
        return base1 == base2;
    }
    
    /// <summary>
    /// Handles null on either side, even though create and setPtr keep ptr non-null. Two non-null
    /// pointers are equal when ptr1.eq(ptr2) says so.
    /// </summary>
    private static bool eqPtr(elmevio.sybelia.sybelia_doc.LToken o1, 
                              elmevio.sybelia.sybelia_doc.LToken o2) {
        elmevio.sybelia.sybelia_doc.TokenPtr ptr1 = o1.getPtr();
        elmevio.sybelia.sybelia_doc.TokenPtr ptr2 = o2.getPtr();
        if (ptr1 == null) { return ptr2 == null; }
        else { return ptr2 != null && ptr1.eq(ptr2); }
    }
    
    private static bool eqBgColor(elmevio.sybelia.sybelia_doc.LToken o1, 
                                  elmevio.sybelia.sybelia_doc.LToken o2) {
        string bgColor1 = o1.tryGetBgColor();
        string bgColor2 = o2.tryGetBgColor();
        // string.Equals(string) compares ordinally and case-sensitively, so colors that differ
        // only in letter case count as unequal.
        if (bgColor1 == null) { return bgColor2 == null; }
        else { return bgColor2 != null && bgColor1.Equals(bgColor2); }
    }
    
    private static bool eqDisplayText(elmevio.sybelia.sybelia_doc.LToken o1, 
                                      elmevio.sybelia.sybelia_doc.LToken o2) {
        elmevio.sybelia.sybelia_doc.LText displayText1 = o1.tryGetDisplayText();
        elmevio.sybelia.sybelia_doc.LText displayText2 = o2.tryGetDisplayText();
        // Two missing display texts match. Otherwise both must be present and equal under
        // LText.eq, which compares the font and then the text.
        if (displayText1 == null) { return displayText2 == null; }
        else { return displayText2 != null && displayText1.eq(displayText2);
             }
    }
    
    private static bool eqIsHidden(elmevio.sybelia.sybelia_doc.LToken o1, 
                                   elmevio.sybelia.sybelia_doc.LToken o2) {
        bool isHidden1 = o1.getIsHidden();
        bool isHidden2 = o2.getIsHidden();
        return isHidden1 == isHidden2;
    }
    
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
        b.append("base=");
        b.append(this.getBase());
        b.append(", ");
        b.append("ptr=");
        b.append(this.getPtr());
        b.append(", ");
        b.append("bgColor=");
        b.append(this.tryGetBgColor());
        b.append(", ");
        b.append("displayText=");
        b.append(this.tryGetDisplayText());
        b.append(", ");
        b.append("isHidden=");
        b.append(this.getIsHidden());
        b.append("}");
        return b.ToString();
    }
}
}

/*
 * Holds an immutable set of chart fill settings: a special flag, a color string, a border line
 * style and an alpha flag. New values are built by create or by the set methods. Each of these
 * builds a fresh object with one field replaced, and each checks that color and lineStyle are
 * non-null. Equality compares all four fields, and GetHashCode computes its value once and caches
 * it in the object.
 */
using System;
using schema.runtime.datatypes;
using schema.runtime.err;
using elmevio.reportschema.@base;
namespace elmevio.ui.appLogic.mgrs.types {
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class ChartAlphaFillInput : ImmObject {
    /// <summary>
    /// Seed for GetHashCode, and also the value stored when the mixed hash comes out as zero.
    /// </summary>
    private const int TYPE_HASH = 6017959;
    /// <summary>
    /// Cached hash, where zero means not yet computed; this is the only field that changes after
    /// construction.
    /// </summary>
    private  int hash;
    private readonly bool special;
    private readonly String color;
    private readonly RSBorderLine lineStyle;
    private readonly bool isAlpha;

    /// <summary>
    /// Runs no checks itself. Its callers must ensure color and lineStyle are non-null, and
    /// GetHashCode depends on this when it calls lineStyle.GetHashCode.
    /// </summary>
    private ChartAlphaFillInput(bool special, String color,
            RSBorderLine lineStyle,
            bool isAlpha) {
        
        this.special = special;
        this.color = color;
        this.lineStyle = lineStyle;
        this.isAlpha = isAlpha;
    }

    
    
    /// <summary>
    /// Rejects a null color or lineStyle through SchemaException.ensure before building the
    /// instance; the two bool arguments accept either value.
    /// </summary>
    public static ChartAlphaFillInput create(bool special, 
            String color,
            RSBorderLine lineStyle,
            bool isAlpha) {
        SchemaException.ensure(true);
        SchemaException.ensure(color != null);
        SchemaException.ensure(lineStyle != null);
        SchemaException.ensure(true);
        return new ChartAlphaFillInput(special, color,
            lineStyle, isAlpha);
    }
    
    public virtual bool getSpecial() {
        bool value = special;
        return value;
    }

    public virtual String getColor() {
        String value = color;
        return value;
    }

    public virtual RSBorderLine getLineStyle() {
        RSBorderLine value = lineStyle;
        return value;
    }

    public virtual bool getIsAlpha() {
        bool value = isAlpha;
        return value;
    }


    /// <summary>
    /// Returns a fresh instance that copies the other three fields and leaves this one unchanged;
    /// the new object starts with no cached hash.
    /// </summary>
    public virtual ChartAlphaFillInput setSpecial(bool special) {
        SchemaException.ensure(true);
        return new ChartAlphaFillInput(special, color,
            lineStyle, isAlpha);
    }

    public virtual ChartAlphaFillInput setColor(String color) {
        SchemaException.ensure(color != null);
        return new ChartAlphaFillInput(special, color,
            lineStyle, isAlpha);
    }

    public virtual ChartAlphaFillInput setLineStyle(RSBorderLine lineStyle) {
        SchemaException.ensure(lineStyle != null);
        return new ChartAlphaFillInput(special, color,
            lineStyle, isAlpha);
    }

    public virtual ChartAlphaFillInput setIsAlpha(bool isAlpha) {
        SchemaException.ensure(true);
        return new ChartAlphaFillInput(special, color,
            lineStyle, isAlpha);
    }

    

    public override bool Equals(object obj) {
        return obj is ChartAlphaFillInput && eq((ChartAlphaFillInput) obj);
    }

    /// <summary>
    /// Returns false for null and true for the same reference. Otherwise it compares the four
    /// fields in declaration order and stops at the first mismatch.
    /// </summary>
    public virtual bool eq(ChartAlphaFillInput obj) {
        if (obj == null)
            return false;
        if (this == obj)
            return true;
        return   eqSpecial(this, obj)
              && eqColor(this, obj)
              && eqLineStyle(this, obj)
              && eqIsAlpha(this, obj);
    }

    private static bool eqSpecial(ChartAlphaFillInput o1, 
            ChartAlphaFillInput o2) {
        bool v1 = o1.getSpecial();
        bool v2 = o2.getSpecial();
        bool result = v1 == v2;
        return result;
    }

    /// <summary>
    /// Two null colors match and one null color does not; otherwise StringImpl.equals decides.
    /// </summary>
    private static bool eqColor(ChartAlphaFillInput o1, 
            ChartAlphaFillInput o2) {
        String v1 = o1.getColor();
        String v2 = o2.getColor();
        bool result = v1 == null ? v2 == null : v2 != null
                && com.ms.vjsharp.lang.StringImpl.equals(
                    (v1), (Object)(v2));
        return result;
    }

    /// <summary>
    /// Uses RSBorderLine's own eq rather than Equals, with the same null handling as eqColor.
    /// </summary>
    private static bool eqLineStyle(ChartAlphaFillInput o1, 
            ChartAlphaFillInput o2) {
        RSBorderLine v1 = o1.getLineStyle();
        RSBorderLine v2 = o2.getLineStyle();
        bool result = v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        return result;
    }

    private static bool eqIsAlpha(ChartAlphaFillInput o1, 
            ChartAlphaFillInput o2) {
        bool v1 = o1.getIsAlpha();
        bool v2 = o2.getIsAlpha();
        bool result = v1 == v2;
        return result;
    }

    

    /// <summary>
    /// Produces text of the form {special=false, color=&lt;color&gt;, lineStyle=&lt;line style
    /// text&gt;, isAlpha=true}.
    /// </summary>
    public override String ToString() {
        java.lang.StringBuffer buf = new java.lang.StringBuffer();
        buf.append("{");
        buf.append("special=");
        buf.append(getSpecial());
        buf.append(", ");
        buf.append("color=");
        buf.append(getColor());
        buf.append(", ");
        buf.append("lineStyle=");
        buf.append((Object)getLineStyle());
        buf.append(", ");
        buf.append("isAlpha=");
        buf.append(getIsAlpha());
        buf.append("}");
        return buf.ToString();
    }

    /// <summary>
    /// XORs each field into TYPE_HASH. Each bool contributes one of two fixed values, and the color
    /// and lineStyle hashes are each offset by a constant first.
    /// </summary>
    public override int GetHashCode() {
        int result;
        if (hash == 0) {
            result = TYPE_HASH;
            result ^= !special ? 117169814 : -117169815;
            result ^= com.ms.vjsharp.lang.StringImpl.hashCode(color) + -1610449901;
            result ^= lineStyle.GetHashCode() + -1043412275;
            result ^= !isAlpha ? 349356283 : -349356284;
            // A zero result is replaced by TYPE_HASH, which is non-zero, so the hash == 0 test
            // above still means the hash has not been computed.
            hash = result != 0 ? result : TYPE_HASH;
        }
        result = hash;
        return result;
    }

    [com.ms.vjsharp.cor.JavaFlags(4227076)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual Object MemberwiseClone() {
        com.ms.vjsharp.lang.ObjectImpl.clone(this);
        Object result = base.MemberwiseClone();
        return result;
    }
}
}

/*
 * Defines Measure, an immutable triple of the long values base, width and height. create and the
 * three setters do not range-check any argument, and each setter returns a new Measure with one
 * value changed. eq compares all three values in order, and ToString prints them as {base=...,
 * width=..., height=...}.
 */
namespace elmevio.sybelia.sybelia_doc {
public class Measure: schema.runtime.datatypes.ImmObject {
    
    /// <summary>
    /// The literal exceeds int.MaxValue, so unchecked reinterprets its 32 bits as a negative int
    /// instead of failing to compile.
    /// </summary>
    private const int TYPE_HASH = unchecked((int)2602974526);
    private int hash;
    
    private readonly long @base;
    
    private readonly long width;
    
    private readonly long height;
    
    private Measure(long @base, long width, long height) {
        this.hash = 0;
        this.@base = @base;
        this.width = width;
        this.height = height;
    }
    
    /// <summary>
    /// Negative or zero values are kept as given, so create(-1, 0, 0) returns a Measure without
    /// error.
    /// </summary>
    public static elmevio.sybelia.sybelia_doc.Measure create(long @base, long width, 
                                                      long height) {
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(true);
        elmevio.sybelia.sybelia_doc.Measure rez = 
          new elmevio.sybelia.sybelia_doc.Measure(@base, width, height);
        return rez;
    }
    
    public virtual long getBase() { return this.@base; }
    
    public virtual long getWidth() { return this.width; }
    
    public virtual long getHeight() { return this.height; }
    
    /// <summary>
    /// Leaves the receiver unchanged. For example, m.setWidth(20) on a Measure with width 10
    /// returns a new Measure with width 20, while m still reports 10.
    /// </summary>
    public virtual elmevio.sybelia.sybelia_doc.Measure setBase(long @base) {
        schema.runtime.err.SchemaException.ensure(true);
        return new elmevio.sybelia.sybelia_doc.Measure(@base, this.width, this.height);
    }
    
    public virtual elmevio.sybelia.sybelia_doc.Measure setWidth(long width) {
        schema.runtime.err.SchemaException.ensure(true);
        return new elmevio.sybelia.sybelia_doc.Measure(this.@base, width, this.height);
    }
    
    public virtual elmevio.sybelia.sybelia_doc.Measure setHeight(long height) {
        schema.runtime.err.SchemaException.ensure(true);
        return new elmevio.sybelia.sybelia_doc.Measure(this.@base, this.width, height);
    }
    
    public override bool Equals(object obj) {
        return obj is elmevio.sybelia.sybelia_doc.Measure && this.eq(
                                                         ((elmevio.sybelia.sybelia_doc.Measure)
                                                            obj));
    }
    
    /// <summary>
    /// Null gives false and the same reference gives true. Otherwise base, width and height must
    /// all match, and they are checked in that order.
    /// </summary>
    public virtual bool eq(elmevio.sybelia.sybelia_doc.Measure obj) {
        if (obj == null) { return false;
                         }
        if (((object)this) == (object)obj) { return true;
                                           }
        return eqBase(this, obj) && eqWidth(this, obj) && eqHeight(this, obj);
    }
    
    private static bool eqBase(elmevio.sybelia.sybelia_doc.Measure o1, 
                               elmevio.sybelia.sybelia_doc.Measure o2) {
        long base1 = o1.getBase();
        long base2 = o2.getBase();
        return base1 == base2;
    }
    
    private static bool eqWidth(elmevio.sybelia.sybelia_doc.Measure o1, 
                                elmevio.sybelia.sybelia_doc.Measure o2) {
        long width1 = o1.getWidth();
        long width2 = o2.getWidth();
        return width1 == width2;
    }
    
    private static bool eqHeight(elmevio.sybelia.sybelia_doc.Measure o1, 
                                 elmevio.sybelia.sybelia_doc.Measure o2) {
        long height1 = o1.getHeight();
        long height2 = o2.getHeight();
        return height1 == height2;
    }
    
    /// <summary>
    /// A Measure with base 8, width 40 and height 12 prints as {base=8, width=40, height=12}.
    /// </summary>
    public override string ToString() {
        java.lang.StringBuffer b = new java.lang.StringBuffer();
        b.append("{");
        b.append("base=");
        b.append(this.getBase());
        b.append(", ");
        b.append("width=");
        b.append(this.getWidth());
        b.append(", ");
        b.append("height=");
        b.append(this.getHeight());
        b.append("}");
        return b.ToString();
    }
}
}

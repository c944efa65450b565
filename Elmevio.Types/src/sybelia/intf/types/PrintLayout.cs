/*
 * Holds the finished print layout for one report as an immutable value: the laid-out pages, the
 * page width and height as plain longs, the margin, and the report together with its data.
 * Instances come only from create, which checks that the three reference fields are non-null. Each
 * set method returns a fresh copy with one field replaced and leaves the receiver untouched.
 * Equality is structural: Equals narrows the type and passes to eq, which compares the fields in
 * turn through static helpers that call each field's own eq.
 */
using System;
using java.lang;
using com.ms.vjsharp.lang;

namespace elmevio.sybelia.intf.types
{


/// <summary> Class PrintLayout describes the result of the print
/// layout for one report
/// </summary>

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class PrintLayout : schema.runtime.datatypes.ImmObject
{
    
                                                                private const int TYPE_HASH = 1116851223;
    private  int hash;
    
    private readonly LPages pages;
    /// <summary>
    /// Width and height are stored as given with no unit conversion, and any long value is
    /// accepted, including zero or negative.
    /// </summary>
    private readonly long pageWidth;
    private readonly long pageHeight;
    private readonly elmevio.reportschema.document.RSMargin margin;
    private readonly ReportWithData rd;
    
    /// <summary>
    /// Private so that every instance is built by create or a set method; the constructor itself
    /// copies the arguments and performs no checks.
    /// </summary>
    private PrintLayout(LPages pages,long pageWidth,long pageHeight,elmevio.reportschema.document.RSMargin margin,ReportWithData rd)
    {
        hash = 0;
        this.pages = pages;
        this.pageWidth = pageWidth;
        this.pageHeight = pageHeight;
        this.margin = margin;
        this.rd = rd;
    }
    
    public static PrintLayout create(LPages pages,long pageWidth,long pageHeight,elmevio.reportschema.document.RSMargin margin,ReportWithData rd)
    {
        // The pages, margin and rd arguments must be non-null. The two ensure(true) calls stand
        // for width and height, so any long passes for those.
        schema.runtime.err.SchemaException.ensure(pages != null);
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(margin != null);
        schema.runtime.err.SchemaException.ensure(rd != null);
        PrintLayout result = new PrintLayout(pages,pageWidth,pageHeight,margin,rd);
        return result;
    }
    
    public virtual LPages getPages()
    {
        LPages result = pages;
        return result;
    }
    
    public virtual long getPageWidth()
    {
        long result = pageWidth;
        return result;
    }
    
    public virtual long getPageHeight()
    {
        long result = pageHeight;
        return result;
    }
    
    public virtual elmevio.reportschema.document.RSMargin getMargin()
    {
        elmevio.reportschema.document.RSMargin result = margin;
        return result;
    }
    
    public virtual ReportWithData getRd()
    {
        ReportWithData result = rd;
        return result;
    }
    
    /// <summary>
    /// Copy-on-write: callers must keep the returned layout, because the fields are readonly and
    /// the receiver still holds the old pages afterwards.
    /// </summary>
    public virtual PrintLayout setPages(LPages pages)
    {
        schema.runtime.err.SchemaException.ensure(pages != null);
        PrintLayout result = new PrintLayout(pages,pageWidth,pageHeight,margin,rd);
        return result;
    }
    
    /// <summary>
    /// Accepts any long and, like the other set methods, copies the four remaining fields unchanged
    /// into a new layout.
    /// </summary>
    public virtual PrintLayout setPageWidth(long pageWidth)
    {
        schema.runtime.err.SchemaException.ensure(true);
        PrintLayout result = new PrintLayout(pages,pageWidth,pageHeight,margin,rd);
        return result;
    }
    
    public virtual PrintLayout setPageHeight(long pageHeight)
    {
        schema.runtime.err.SchemaException.ensure(true);
        PrintLayout result = new PrintLayout(pages,pageWidth,pageHeight,margin,rd);
        return result;
    }
    
    public virtual PrintLayout setMargin(elmevio.reportschema.document.RSMargin margin)
    {
        schema.runtime.err.SchemaException.ensure(margin != null);
        PrintLayout result = new PrintLayout(pages,pageWidth,pageHeight,margin,rd);
        return result;
    }
    
    public virtual PrintLayout setRd(ReportWithData rd)
    {
        schema.runtime.err.SchemaException.ensure(rd != null);
        PrintLayout result = new PrintLayout(pages,pageWidth,pageHeight,margin,rd);
        return result;
    }
    
    public override bool Equals(System.Object obj)
    {
        bool result = obj is PrintLayout && eq((PrintLayout) obj);
        return result;
    }
    
    /// <summary>
    /// Returns false for null and true at once for the same reference. Otherwise it compares pages,
    /// width, height, margin and rd in that order, and the short-circuit &amp;&amp; stops at the
    /// first mismatch.
    /// </summary>
    public virtual bool eq(PrintLayout obj)
    {
        bool result;
        if (obj == null)
        {
            result = false;
        }
        else if (this == obj)
        {
            result = true;
        }
        else
        {
            result = eqPages(this,obj) && eqPageWidth(this,obj) && eqPageHeight(this,obj) && eqMargin(this,obj) && eqRd(this,obj);
        }
        return result;
    }
    
    private static  bool eqPages(PrintLayout o1,PrintLayout o2)
    {
        LPages p1 = o1.getPages();
        LPages p2 = o2.getPages();
        // Null-tolerant: two nulls match and a single null does not; otherwise LPages.eq decides.
        // For instances built through create neither side is null, so the eq branch is the one
        // taken.
        bool result = ((p1 == null)?(p2 == null):(p2 != null && p1.eq(p2)));
        return result;
    }
    
    private static  bool eqPageWidth(PrintLayout o1,PrintLayout o2)
    {
        long p1 = o1.getPageWidth();
        long p2 = o2.getPageWidth();
        // Primitive longs are compared by value, so two layouts that are both 100 wide match here
        // even if they were built separately.
        bool result = p1 == p2;
        return result;
    }
    
    private static  bool eqPageHeight(PrintLayout o1,PrintLayout o2)
    {
        long p1 = o1.getPageHeight();
        long p2 = o2.getPageHeight();
        bool result = p1 == p2;
        return result;
    }
    
    private static  bool eqMargin(PrintLayout o1,PrintLayout o2)
    {
        elmevio.reportschema.document.RSMargin p1 = o1.getMargin();
        elmevio.reportschema.document.RSMargin p2 = o2.getMargin();
        bool result = ((p1 == null)?(p2 == null):(p2 != null && p1.eq(p2)));
        return result;
    }
    
    private static  bool eqRd(PrintLayout o1,PrintLayout o2)
    {
        ReportWithData p1 = o1.getRd();
        ReportWithData p2 = o2.getRd();
        bool result = ((p1 == null)?(p2 == null):(p2 != null && p1.eq(p2)));
        return result;
    }
    
    /// <summary>
    /// Produces brace-delimited text such as {pages=..., pageWidth=100, pageHeight=200, margin=...,
    /// rd=...}, where the nested values are rendered by their own ToString.
    /// </summary>
    public override System.String ToString()
    {
        StringBuffer buffer = new StringBuffer();
        buffer.append("{");
        buffer.append("pages=");
        buffer.append(getPages());
        buffer.append(", ");
        buffer.append("pageWidth=");
        buffer.append(getPageWidth());
        buffer.append(", ");
        buffer.append("pageHeight=");
        buffer.append(getPageHeight());
        buffer.append(", ");
        buffer.append("margin=");
        buffer.append(getMargin());
        buffer.append(", ");
        buffer.append("rd=");
        buffer.append(getRd());
        buffer.append("}");
        System.String result = buffer.ToString();
        return result;
    }
    
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227076)]
    public virtual System.Object MemberwiseClone()
    {
        // ObjectImpl.clone is called on this before the shallow base copy is taken, so the clone
        // shares the pages, margin and rd objects with the original.
        ObjectImpl.clone(this);
        System.Object result = base.MemberwiseClone();
        return result;
    }
}
}

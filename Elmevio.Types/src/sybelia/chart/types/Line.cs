/*
 * Holds an immutable line segment as two long endpoints plus a border line style. The private
 * constructor copies values without checks, so create and the five setters are the only ways in,
 * and each of them returns a new Line. Of all the arguments, only a null style is rejected, and
 * only in create and setLineStyle. Every other Line is built from an existing one, so a Line's
 * style is never null. eq compares the five fields in declaration order, the style through its own
 * eq, and ToString prints them inside braces.
 */
namespace elmevio.sybelia.chart.types
{
    using System;

    using com.ms.vjsharp.cor;
    using schema.runtime.datatypes;
    using System.Text;
    using schema.runtime.err;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class Line : ImmObject {

    private const int TYPE_HASH = 2368532;

    private int hash;

    private readonly long x1;

    private readonly long y1;

    private readonly long x2;

    private readonly long y2;

    private readonly elmevio.reportschema.@base.RSBorderLine lineStyle;

    /// <summary>
    /// Performs no validation, so each caller must already have checked the style; create and
    /// setLineStyle check it, and the other setters reuse this.lineStyle, which passed that check
    /// earlier.
    /// </summary>
    private Line(long x1, long y1, long x2, long y2, elmevio.reportschema.@base.RSBorderLine lineStyle)
    {
            
            hash = 0;
            this.x1 = x1;
            this.y1 = y1;
            this.x2 = x2;
            this.y2 = y2;
            this.lineStyle = lineStyle;
    
    }

    public static Line create(long x1, long y1, long x2, long y2, elmevio.reportschema.@base.RSBorderLine lineStyle)
    {
        elmevio.sybelia.chart.types.Line res;

        // <validations>
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        // The style is the only argument tested here; the four coordinates accept any long value,
        // negatives and zero included.
        SchemaException.ensure(lineStyle != null);
        // </validations>
    
        res = new Line(x1, y1, x2, y2, lineStyle);
        return res;
    }

    public  virtual long getX1()
    {
        long res;
        
        res = x1;
        return res;
    }

    public  virtual long getY1()
    {
        long res;
        
        res = y1;
        return res;
    }

    public  virtual long getX2()
    {
        long res;
        
        res = x2;
        return res;
    }

    public  virtual long getY2()
    {
        long res;
        
        res = y2;
        return res;
    }

    public  virtual elmevio.reportschema.@base.RSBorderLine getLineStyle()
    {
        elmevio.reportschema.@base.RSBorderLine res;
        
        res = lineStyle;
        return res;
    }

    /// <summary>
    /// Returns a copy with x1 replaced and the other four fields carried over, leaving this
    /// instance unchanged, so callers must keep the returned Line. setY1, setX2 and setY2 below
    /// work the same way for their own field.
    /// </summary>
    public virtual Line setX1(long x1)
    {
        Line res;

        // <validations>
        SchemaException.ensure(true);
        // </validations>
        
        res = new Line(x1, this.y1, this.x2, this.y2, this.lineStyle);
        return res;
    }

    public virtual Line setY1(long y1)
    {
        Line res;

        // <validations>
        SchemaException.ensure(true);
        // </validations>
        
        res = new Line(this.x1, y1, this.x2, this.y2, this.lineStyle);
        return res;
    }

    public virtual Line setX2(long x2)
    {
        Line res;

        // <validations>
        SchemaException.ensure(true);
        // </validations>
        
        res = new Line(this.x1, this.y1, x2, this.y2, this.lineStyle);
        return res;
    }

    public virtual Line setY2(long y2)
    {
        Line res;

        // <validations>
        SchemaException.ensure(true);
        // </validations>
        
        res = new Line(this.x1, this.y1, this.x2, y2, this.lineStyle);
        return res;
    }

    /// <summary>
    /// A replacement style passes the same non-null check as in create, which keeps the rule that
    /// no Line holds a null style.
    /// </summary>
    public virtual Line setLineStyle(elmevio.reportschema.@base.RSBorderLine lineStyle)
    {
        Line res;

        // <validations>
        SchemaException.ensure(lineStyle != null);
        // </validations>
        
        res = new Line(this.x1, this.y1, this.x2, this.y2, lineStyle);
        return res;
    }

    public override bool Equals(Object obj)
    {
        bool res;
        
        // The is test rejects null and any other type before the cast, so eq receives a non-null
        // Line from here.
        res = obj is Line && eq((Line)obj);
        return res;
    }

    public virtual bool eq(Line obj)
    {
        bool res;

        // A null argument compares unequal rather than throwing, so eq can also be called directly
        // with null.
        if (obj == null) return false;

        // Reference identity returns true at once without comparing any fields.
        if (this == obj) return true;

        // && stops at the first mismatch; for example, two lines that differ only in y2 fail at
        // eqY2, and their styles are never compared.
        res = eqX1(this, obj) && eqY1(this, obj) && eqX2(this, obj) && eqY2(this, obj) && eqLineStyle(this, obj);
        return res;
    }

    private static bool eqX1(Line o1, Line o2)
    {
        bool res;
        long v1;
        long v2;

        v1 = o1.getX1();
        v2 = o2.getX1();
        res = v1 == v2;
        return res;
    }

    private static bool eqY1(Line o1, Line o2)
    {
        bool res;
        long v1;
        long v2;

        v1 = o1.getY1();
        v2 = o2.getY1();
        res = v1 == v2;
        return res;
    }

    private static bool eqX2(Line o1, Line o2)
    {
        bool res;
        long v1;
        long v2;

        v1 = o1.getX2();
        v2 = o2.getX2();
        res = v1 == v2;
        return res;
    }

    private static bool eqY2(Line o1, Line o2)
    {
        bool res;
        long v1;
        long v2;

        v1 = o1.getY2();
        v2 = o2.getY2();
        res = v1 == v2;
        return res;
    }

    private static bool eqLineStyle(Line o1, Line o2)
    {
        bool res;
        elmevio.reportschema.@base.RSBorderLine v1;
        elmevio.reportschema.@base.RSBorderLine v2;

        v1 = o1.getLineStyle();
        v2 = o2.getLineStyle();
        // Null-aware comparison: two nulls are equal and exactly one null is unequal; otherwise
        // RSBorderLine.eq decides. Because of the non-null rule, Lines built here reach the last
        // branch.
        res = v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        return res;
    }

    public override string ToString()
    {
        String res;
        StringBuilder buf;

        buf = new StringBuilder();
        // Produces text such as {x1=0, y1=5, x2=10, y2=5, lineStyle=...}, where the style part
        // comes from the style's own ToString through Append(object).
        buf.Append("{");
        buf.Append("x1=");
        buf.Append(getX1());
        buf.Append(", ");
        buf.Append("y1=");
        buf.Append(getY1());
        buf.Append(", ");
        buf.Append("x2=");
        buf.Append(getX2());
        buf.Append(", ");
        buf.Append("y2=");
        buf.Append(getY2());
        buf.Append(", ");
        buf.Append("lineStyle=");
        buf.Append(getLineStyle());
        buf.Append("}");
        res = buf.ToString();
        return res;
    }

}

}

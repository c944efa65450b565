/*
 * Holds an immutable chart region made of four long values x, y, w and h plus a non-null
 * SplitLinesWithDepth. Instances come from create or from one of the five setters, and each setter
 * copies the current fields into a new region with one field replaced. The only validation refuses
 * a null splitLines, both in create and in setSplitLines. eq compares the four numbers and then
 * splitLines through that type's own eq. ToString nests the split-lines text inside braces.
 */
namespace elmevio.sybelia.chart.types
{
    using System;

    using com.ms.vjsharp.cor;
    using schema.runtime.datatypes;
    using System.Text;
    using schema.runtime.err;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class LineChartRgn : ImmObject {

    private const int TYPE_HASH = 714221647;

    private int hash;

    private readonly long x;

    private readonly long y;

    private readonly long w;

    private readonly long h;

    private readonly SplitLinesWithDepth splitLines;

    /// <summary>
    /// Stores arguments as given with no checks; the public entry points check splitLines first or
    /// reuse a value already checked.
    /// </summary>
    private LineChartRgn(long x, long y, long w, long h, SplitLinesWithDepth splitLines)
    {
            
            hash = 0;
            this.x = x;
            this.y = y;
            this.w = w;
            this.h = h;
            this.splitLines = splitLines;
    
    }

    public static LineChartRgn create(long x, long y, long w, long h, SplitLinesWithDepth splitLines)
    {
        elmevio.sybelia.chart.types.LineChartRgn res;

        // <validations>
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        // Only splitLines can fail validation; x, y, w and h take any long, including negative or
        // zero values, since nothing here constrains them.
        SchemaException.ensure(splitLines != null);
        // </validations>
    
        res = new LineChartRgn(x, y, w, h, splitLines);
        return res;
    }

    public  virtual long getX()
    {
        long res;
        
        res = x;
        return res;
    }

    public  virtual long getY()
    {
        long res;
        
        res = y;
        return res;
    }

    public  virtual long getW()
    {
        long res;
        
        res = w;
        return res;
    }

    public  virtual long getH()
    {
        long res;
        
        res = h;
        return res;
    }

    public  virtual SplitLinesWithDepth getSplitLines()
    {
        SplitLinesWithDepth res;
        
        res = splitLines;
        return res;
    }

    /// <summary>
    /// Returns a new region that differs only in x, while this instance stays as it was; setY, setW
    /// and setH follow the same copy-one-field pattern.
    /// </summary>
    public virtual LineChartRgn setX(long x)
    {
        LineChartRgn res;

        // <validations>
        SchemaException.ensure(true);
        // </validations>
        
        res = new LineChartRgn(x, this.y, this.w, this.h, this.splitLines);
        return res;
    }

    public virtual LineChartRgn setY(long y)
    {
        LineChartRgn res;

        // <validations>
        SchemaException.ensure(true);
        // </validations>
        
        res = new LineChartRgn(this.x, y, this.w, this.h, this.splitLines);
        return res;
    }

    public virtual LineChartRgn setW(long w)
    {
        LineChartRgn res;

        // <validations>
        SchemaException.ensure(true);
        // </validations>
        
        res = new LineChartRgn(this.x, this.y, w, this.h, this.splitLines);
        return res;
    }

    public virtual LineChartRgn setH(long h)
    {
        LineChartRgn res;

        // <validations>
        SchemaException.ensure(true);
        // </validations>
        
        res = new LineChartRgn(this.x, this.y, this.w, h, this.splitLines);
        return res;
    }

    /// <summary>
    /// Re-applies the non-null rule for splitLines so that no region can end up holding null
    /// through this path.
    /// </summary>
    public virtual LineChartRgn setSplitLines(SplitLinesWithDepth splitLines)
    {
        LineChartRgn res;

        // <validations>
        SchemaException.ensure(splitLines != null);
        // </validations>
        
        res = new LineChartRgn(this.x, this.y, this.w, this.h, splitLines);
        return res;
    }

    public override bool Equals(Object obj)
    {
        bool res;
        
        // The type test guards against null and foreign types before the cast, so eq never sees
        // null from Equals.
        res = obj is LineChartRgn && eq((LineChartRgn)obj);
        return res;
    }

    public virtual bool eq(LineChartRgn obj)
    {
        bool res;

        // Null is unequal, and the same reference is equal without any field comparison.
        if (obj == null) return false;

        if (this == obj) return true;

        // The numeric fields are compared first and splitLines last, so a region that differs in x
        // is rejected before the possibly larger splitLines comparison runs.
        res = eqX(this, obj) && eqY(this, obj) && eqW(this, obj) && eqH(this, obj) && eqSplitLines(this, obj);
        return res;
    }

    private static bool eqX(LineChartRgn o1, LineChartRgn o2)
    {
        bool res;
        long v1;
        long v2;

        v1 = o1.getX();
        v2 = o2.getX();
        res = v1 == v2;
        return res;
    }

    private static bool eqY(LineChartRgn o1, LineChartRgn o2)
    {
        bool res;
        long v1;
        long v2;

        v1 = o1.getY();
        v2 = o2.getY();
        res = v1 == v2;
        return res;
    }

    private static bool eqW(LineChartRgn o1, LineChartRgn o2)
    {
        bool res;
        long v1;
        long v2;

        v1 = o1.getW();
        v2 = o2.getW();
        res = v1 == v2;
        return res;
    }

    private static bool eqH(LineChartRgn o1, LineChartRgn o2)
    {
        bool res;
        long v1;
        long v2;

        v1 = o1.getH();
        v2 = o2.getH();
        res = v1 == v2;
        return res;
    }

    private static bool eqSplitLines(LineChartRgn o1, LineChartRgn o2)
    {
        bool res;
        SplitLinesWithDepth v1;
        SplitLinesWithDepth v2;

        v1 = o1.getSplitLines();
        v2 = o2.getSplitLines();
        // Treats two null values as equal and a single null as unequal; otherwise
        // SplitLinesWithDepth.eq decides.
        res = v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        return res;
    }

    public override string ToString()
    {
        String res;
        StringBuilder buf;

        // Gives text like {x=0, y=0, w=100, h=50, splitLines=...}, where the last part is whatever
        // splitLines.ToString returns.
        buf = new StringBuilder();
        buf.Append("{");
        buf.Append("x=");
        buf.Append(getX());
        buf.Append(", ");
        buf.Append("y=");
        buf.Append(getY());
        buf.Append(", ");
        buf.Append("w=");
        buf.Append(getW());
        buf.Append(", ");
        buf.Append("h=");
        buf.Append(getH());
        buf.Append(", ");
        buf.Append("splitLines=");
        buf.Append(getSplitLines());
        buf.Append("}");
        res = buf.ToString();
        return res;
    }

}

}

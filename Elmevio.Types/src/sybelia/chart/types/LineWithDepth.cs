/*
 * Pairs an immutable Line with an int serieNumber, two long depth offsets and a FillColor. Both
 * line and fill must be non-null at creation and on replacement, while the three numbers take any
 * value. Each setter returns a new LineWithDepth, so any instance can be shared. eq checks the
 * nested Line field by field through Line.eq, then the number and the two offsets, then the fill
 * through FillColor.eq. ToString embeds the Line's own brace-wrapped text.
 */
namespace elmevio.sybelia.chart.types
{
    using System;

    using com.ms.vjsharp.cor;
    using schema.runtime.datatypes;
    using System.Text;
    using schema.runtime.err;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class LineWithDepth : ImmObject {

    private const int TYPE_HASH = -27850775;

    private int hash;

    private readonly Line line;

    private readonly int serieNumber;

    private readonly long x_depth;

    private readonly long y_depth;

    private readonly FillColor fill;

    /// <summary>
    /// Copies the arguments unchecked; create, setLine and setFill validate the two reference
    /// fields beforehand.
    /// </summary>
    private LineWithDepth(Line line, int serieNumber, long x_depth, long y_depth, FillColor fill)
    {
            
            hash = 0;
            this.line = line;
            this.serieNumber = serieNumber;
            this.x_depth = x_depth;
            this.y_depth = y_depth;
            this.fill = fill;
    
    }

    public static LineWithDepth create(Line line, int serieNumber, long x_depth, long y_depth, FillColor fill)
    {
        elmevio.sybelia.chart.types.LineWithDepth res;

        // <validations>
        SchemaException.ensure(line != null);
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        SchemaException.ensure(fill != null);
        // </validations>
    
        res = new LineWithDepth(line, serieNumber, x_depth, y_depth, fill);
        return res;
    }

    public  virtual Line getLine()
    {
        Line res;
        
        res = line;
        return res;
    }

    public  virtual int getSerieNumber()
    {
        int res;
        
        res = serieNumber;
        return res;
    }

    public  virtual long getX_depth()
    {
        long res;
        
        res = x_depth;
        return res;
    }

    public  virtual long getY_depth()
    {
        long res;
        
        res = y_depth;
        return res;
    }

    public  virtual FillColor getFill()
    {
        FillColor res;
        
        res = fill;
        return res;
    }

    /// <summary>
    /// Swaps in a new Line after the same non-null check as create and keeps the other four fields,
    /// giving a fresh instance.
    /// </summary>
    public virtual LineWithDepth setLine(Line line)
    {
        LineWithDepth res;

        // <validations>
        SchemaException.ensure(line != null);
        // </validations>
        
        res = new LineWithDepth(line, this.serieNumber, this.x_depth, this.y_depth, this.fill);
        return res;
    }

    /// <summary>
    /// Returns a copy that differs only in serieNumber; the depth setters below follow the same
    /// pattern.
    /// </summary>
    public virtual LineWithDepth setSerieNumber(int serieNumber)
    {
        LineWithDepth res;

        // <validations>
        SchemaException.ensure(true);
        // </validations>
        
        res = new LineWithDepth(this.line, serieNumber, this.x_depth, this.y_depth, this.fill);
        return res;
    }

    public virtual LineWithDepth setX_depth(long x_depth)
    {
        LineWithDepth res;

        // <validations>
        SchemaException.ensure(true);
        // </validations>
        
        res = new LineWithDepth(this.line, this.serieNumber, x_depth, this.y_depth, this.fill);
        return res;
    }

    public virtual LineWithDepth setY_depth(long y_depth)
    {
        LineWithDepth res;

        // <validations>
        SchemaException.ensure(true);
        // </validations>
        
        res = new LineWithDepth(this.line, this.serieNumber, this.x_depth, y_depth, this.fill);
        return res;
    }

    /// <summary>
    /// Repeats the non-null check on fill, so the fill held by any instance stays non-null however
    /// it was produced.
    /// </summary>
    public virtual LineWithDepth setFill(FillColor fill)
    {
        LineWithDepth res;

        // <validations>
        SchemaException.ensure(fill != null);
        // </validations>
        
        res = new LineWithDepth(this.line, this.serieNumber, this.x_depth, this.y_depth, fill);
        return res;
    }

    public override bool Equals(Object obj)
    {
        bool res;
        
        // Type test first, so eq gets only non-null LineWithDepth arguments from Equals.
        res = obj is LineWithDepth && eq((LineWithDepth)obj);
        return res;
    }

    public virtual bool eq(LineWithDepth obj)
    {
        bool res;

        // Null is unequal, and the same reference is equal without any comparison.
        if (obj == null) return false;

        if (this == obj) return true;

        // The line is compared first, through Line.eq, which compares all five of its fields. Two
        // entries with equal lines but different serieNumber therefore fail at the second test.
        res = eqLine(this, obj) && eqSerieNumber(this, obj) && eqX_depth(this, obj) && eqY_depth(this, obj) && eqFill(this, obj);
        return res;
    }

    private static bool eqLine(LineWithDepth o1, LineWithDepth o2)
    {
        bool res;
        Line v1;
        Line v2;

        v1 = o1.getLine();
        v2 = o2.getLine();
        // Null-aware: both null are equal and one null is unequal; otherwise the two Lines are
        // compared by value, not by reference.
        res = v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        return res;
    }

    private static bool eqSerieNumber(LineWithDepth o1, LineWithDepth o2)
    {
        bool res;
        int v1;
        int v2;

        v1 = o1.getSerieNumber();
        v2 = o2.getSerieNumber();
        res = v1 == v2;
        return res;
    }

    private static bool eqX_depth(LineWithDepth o1, LineWithDepth o2)
    {
        bool res;
        long v1;
        long v2;

        v1 = o1.getX_depth();
        v2 = o2.getX_depth();
        res = v1 == v2;
        return res;
    }

    private static bool eqY_depth(LineWithDepth o1, LineWithDepth o2)
    {
        bool res;
        long v1;
        long v2;

        v1 = o1.getY_depth();
        v2 = o2.getY_depth();
        res = v1 == v2;
        return res;
    }

    private static bool eqFill(LineWithDepth o1, LineWithDepth o2)
    {
        bool res;
        FillColor v1;
        FillColor v2;

        v1 = o1.getFill();
        v2 = o2.getFill();
        // Same null-aware pattern for the fill, with FillColor.eq deciding when both are present.
        res = v1 == null ? v2 == null : v2 != null && v1.eq(v2);
        return res;
    }

    public override string ToString()
    {
        String res;
        StringBuilder buf;

        // Output nests the Line text, for example {line={x1=0, y1=0, x2=5, y2=5, lineStyle=...},
        // serieNumber=1, x_depth=2, y_depth=2, fill=...}.
        buf = new StringBuilder();
        buf.Append("{");
        buf.Append("line=");
        buf.Append(getLine());
        buf.Append(", ");
        buf.Append("serieNumber=");
        buf.Append(getSerieNumber());
        buf.Append(", ");
        buf.Append("x_depth=");
        buf.Append(getX_depth());
        buf.Append(", ");
        buf.Append("y_depth=");
        buf.Append(getY_depth());
        buf.Append(", ");
        buf.Append("fill=");
        buf.Append(getFill());
        buf.Append("}");
        res = buf.ToString();
        return res;
    }

}

}

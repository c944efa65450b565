/*
 * Holds an immutable pair of long values x and y. create and the setters accept any long, and each
 * setter returns a new LineDepth with one value replaced, leaving the original unchanged. Equality
 * compares x, then y, and ToString prints them as {x=.., y=..}.
 */
namespace elmevio.sybelia.chart.types
{
    using System;

    using com.ms.vjsharp.cor;
    using schema.runtime.datatypes;
    using System.Text;
    using schema.runtime.err;
    
    [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class LineDepth : ImmObject {

    private const int TYPE_HASH = 182526735;

    private int hash;

    private readonly long x;

    private readonly long y;

    /// <summary>
    /// No checks are made here; neither field has a rule to enforce.
    /// </summary>
    private LineDepth(long x, long y)
    {
            
            hash = 0;
            this.x = x;
            this.y = y;
    
    }

    public static LineDepth create(long x, long y)
    {
        elmevio.sybelia.chart.types.LineDepth res;

        // <validations>
        SchemaException.ensure(true);
        SchemaException.ensure(true);
        // </validations>
    
        res = new LineDepth(x, y);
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

    /// <summary>
    /// Produces a new pair that keeps y and takes the given x; setY mirrors this for the other
    /// value.
    /// </summary>
    public virtual LineDepth setX(long x)
    {
        LineDepth res;

        // <validations>
        SchemaException.ensure(true);
        // </validations>
        
        res = new LineDepth(x, this.y);
        return res;
    }

    public virtual LineDepth setY(long y)
    {
        LineDepth res;

        // <validations>
        SchemaException.ensure(true);
        // </validations>
        
        res = new LineDepth(this.x, y);
        return res;
    }

    public override bool Equals(Object obj)
    {
        bool res;
        
        // Equals delegates to eq only after the type test, so null or other types give false.
        res = obj is LineDepth && eq((LineDepth)obj);
        return res;
    }

    public virtual bool eq(LineDepth obj)
    {
        bool res;

        // A null argument is unequal, and a reference to this same object is equal before any
        // values are read.
        if (obj == null) return false;

        if (this == obj) return true;

        // Both values must match; for example, (3, 4) against (3, 5) passes eqX and fails eqY.
        res = eqX(this, obj) && eqY(this, obj);
        return res;
    }

    private static bool eqX(LineDepth o1, LineDepth o2)
    {
        bool res;
        long v1;
        long v2;

        v1 = o1.getX();
        v2 = o2.getX();
        res = v1 == v2;
        return res;
    }

    private static bool eqY(LineDepth o1, LineDepth o2)
    {
        bool res;
        long v1;
        long v2;

        v1 = o1.getY();
        v2 = o2.getY();
        res = v1 == v2;
        return res;
    }

    public override string ToString()
    {
        String res;
        StringBuilder buf;

        // Formats as {x=3, y=4} for x = 3 and y = 4.
        buf = new StringBuilder();
        buf.Append("{");
        buf.Append("x=");
        buf.Append(getX());
        buf.Append(", ");
        buf.Append("y=");
        buf.Append(getY());
        buf.Append("}");
        res = buf.ToString();
        return res;
    }

}

}

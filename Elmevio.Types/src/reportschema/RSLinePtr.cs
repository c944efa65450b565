/*
 * Pairs an integer position with a LineType as an immutable value that is compared and hashed
 * field by field. create and both set methods check that the line is not null before building a
 * new instance. The set methods carry the untouched field over from the current object. The hash
 * is built on the first call and cached in the hash field.
 */
#pragma warning disable 108 // suppress "member hides inherited member" warning because the Java compiler does not generate "new" modifiers
using System;
using java.lang;
using schema.runtime.datatypes;
namespace elmevio.reportschema {
public class RSLinePtr:ImmObject
{
    /// <summary>
    /// Starting value of the hash and the fallback for a zero result.
    /// </summary>
    private const int TYPE_HASH = -1716467495;
    private int hash;
    private readonly System.Int32 pos;
    private readonly LineType line;
    private RSLinePtr(System.Int32 pos,LineType line)
    {
        this.hash=0;
        this.pos=pos;
        this.line=line;
    }
    
    public static RSLinePtr create(System.Int32 pos,LineType line)
    {
        // pos is an int, so any value is accepted and only line is checked against null.
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(line!=null);
        RSLinePtr result=new RSLinePtr(pos,line);
        return result;
        
    }
    public virtual System.Int32 getPos()
    {
        System.Int32 result=this.pos;
        return result;
        
    }
    public virtual LineType getLine()
    {
        LineType result=this.line;
        return result;
        
    }
    /// <summary>
    /// Builds a new pointer at the given position with the same line. Negative or very large
    /// positions pass, since nothing here bounds pos.
    /// </summary>
    public virtual RSLinePtr setPos(System.Int32 pos)
    {
        schema.runtime.err.SchemaException.ensure(true);
        RSLinePtr result=new RSLinePtr(pos,line);
        return result;
        
    }
    public virtual RSLinePtr setLine(LineType line)
    {
        schema.runtime.err.SchemaException.ensure(line!=null);
        RSLinePtr result=new RSLinePtr(pos,line);
        return result;
        
    }
    public override System.Boolean Equals(System.Object obj)
    {
        System.Boolean result=((obj is RSLinePtr)&&eq((RSLinePtr)obj));
        return result;
        
    }
    public virtual System.Boolean eq(RSLinePtr obj)
    {
        System.Boolean result;
        if(obj==null)
        {
            result=false;
        }
        else
        {
            if(this==obj)
            {
                result=true;
            }
            else
            {
                // Positions are compared first, so the lines are compared only when the positions
                // match.
                result=((eqPos(this,obj)&&eqLine(this,obj)));
            }
        }
        return result;
        
    }
    private static System.Boolean eqPos(RSLinePtr o1,RSLinePtr o2)
    {
        System.Int32 o1Pos=o1.getPos();
        System.Int32 o2Pos=o2.getPos();
        System.Boolean result=(o1Pos==o2Pos);
        return result;
        
    }
    private static System.Boolean eqLine(RSLinePtr o1,RSLinePtr o2)
    {
        LineType o1Line=o1.getLine();
        LineType o2Line=o2.getLine();
        // A null line would equal only another null line, though create and setLine keep line
        // non-null.
        System.Boolean result=(o1Line==null?o2Line==null:(o2Line!=null&&o1Line.eq(o2Line)));
        return result;
        
    }
    public override System.String ToString()
    {
        StringBuffer s=new StringBuffer();
        s.append("{");
        s.append("pos=");
        s.append(this.getPos());
        s.append(", ");
        s.append("line=");
        s.append(this.getLine());
        s.append("}");
        System.String result=s.ToString();
        return result;
        
    }
    public override System.Int32 GetHashCode()
    {
        if(this.hash==0)
        {
            this.hash=TYPE_HASH;
            // A fixed offset is added to pos before the XOR. In C#'s default unchecked context, a
            // pos near Int32.MaxValue wraps instead of throwing.
            this.hash^=this.pos+1227385604;
            // line is hashed without a null check, which the non-null rule in create and setLine
            // allows.
            this.hash^=this.line.GetHashCode()+-605876924;
            // Zero would be read as "not computed", so it is swapped for TYPE_HASH.
            this.hash=(this.hash==0?TYPE_HASH:this.hash);
        }
        System.Int32 result=this.hash;
        return result;
        
    }
    
}
}

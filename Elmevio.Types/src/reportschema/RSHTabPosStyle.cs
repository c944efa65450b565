/*
 * Holds an immutable pair of a tab-position array and a flag, compared and hashed by value.
 * Outside code gets instances only from create, and each set method returns a new instance with
 * one field replaced, so the existing object keeps its values. Equality uses the array's own eq
 * and a plain comparison of the flag. The hash is worked out on first use and then kept in the
 * object.
 */
#pragma warning disable 108 // suppress "member hides inherited member" warning because the Java compiler does not generate "new" modifiers
using System;
using java.lang;
using schema.runtime.datatypes;
namespace elmevio.reportschema {
public class RSHTabPosStyle:ImmObject
{
    /// <summary>
    /// Seed for the hash, and also the fallback when the mixed hash comes out as zero.
    /// </summary>
    private const int TYPE_HASH = 868510155;
    /// <summary>
    /// Cached hash, where zero means not yet computed, so GetHashCode never leaves a real result of
    /// zero here.
    /// </summary>
    private int hash;
    private readonly document.RSHTabPosArray firstParTabPos;
    private readonly System.Boolean equalInAllPar;
    private RSHTabPosStyle(document.RSHTabPosArray firstParTabPos,System.Boolean equalInAllPar)
    {
        this.hash=0;
        this.firstParTabPos=firstParTabPos;
        this.equalInAllPar=equalInAllPar;
    }
    
    /// <summary>
    /// The constructor is private, so outside code must come through here. The array is checked
    /// before any instance exists, which lets GetHashCode call firstParTabPos.GetHashCode without a
    /// null test.
    /// </summary>
    public static RSHTabPosStyle create(document.RSHTabPosArray firstParTabPos,System.Boolean equalInAllPar)
    {
        schema.runtime.err.SchemaException.ensure(firstParTabPos!=null);
        // A System.Boolean has no null case, so its check is passed the constant true.
        schema.runtime.err.SchemaException.ensure(true);
        RSHTabPosStyle result=new RSHTabPosStyle(firstParTabPos,equalInAllPar);
        return result;
        
    }
    public virtual document.RSHTabPosArray getFirstParTabPos()
    {
        document.RSHTabPosArray result=this.firstParTabPos;
        return result;
        
    }
    public virtual System.Boolean getEqualInAllPar()
    {
        System.Boolean result=this.equalInAllPar;
        return result;
        
    }
    /// <summary>
    /// Returns a new style with the given array and the current flag, while this instance keeps its
    /// old array.
    /// </summary>
    public virtual RSHTabPosStyle setFirstParTabPos(document.RSHTabPosArray firstParTabPos)
    {
        schema.runtime.err.SchemaException.ensure(firstParTabPos!=null);
        RSHTabPosStyle result=new RSHTabPosStyle(firstParTabPos,equalInAllPar);
        return result;
        
    }
    public virtual RSHTabPosStyle setEqualInAllPar(System.Boolean equalInAllPar)
    {
        schema.runtime.err.SchemaException.ensure(true);
        RSHTabPosStyle result=new RSHTabPosStyle(firstParTabPos,equalInAllPar);
        return result;
        
    }
    public override System.Boolean Equals(System.Object obj)
    {
        // The type test also turns away null, so eq is reached only with a non-null argument of
        // this type.
        System.Boolean result=((obj is RSHTabPosStyle)&&eq((RSHTabPosStyle)obj));
        return result;
        
    }
    public virtual System.Boolean eq(RSHTabPosStyle obj)
    {
        System.Boolean result;
        if(obj==null)
        {
            result=false;
        }
        else
        {
            // The same reference gives true at once, without comparing the fields.
            if(this==obj)
            {
                result=true;
            }
            else
            {
                result=((eqFirstParTabPos(this,obj)&&eqEqualInAllPar(this,obj)));
            }
        }
        return result;
        
    }
    private static System.Boolean eqFirstParTabPos(RSHTabPosStyle o1,RSHTabPosStyle o2)
    {
        document.RSHTabPosArray o1FirstParTabPos=o1.getFirstParTabPos();
        document.RSHTabPosArray o2FirstParTabPos=o2.getFirstParTabPos();
        // Null on both sides counts as equal and null on one side as unequal. With two arrays
        // present, RSHTabPosArray.eq decides.
        System.Boolean result=(o1FirstParTabPos==null?o2FirstParTabPos==null:(o2FirstParTabPos!=null&&o1FirstParTabPos.eq(o2FirstParTabPos)));
        return result;
        
    }
    private static System.Boolean eqEqualInAllPar(RSHTabPosStyle o1,RSHTabPosStyle o2)
    {
        System.Boolean o1EqualInAllPar=o1.getEqualInAllPar();
        System.Boolean o2EqualInAllPar=o2.getEqualInAllPar();
        System.Boolean result=(o1EqualInAllPar==o2EqualInAllPar);
        return result;
        
    }
    public override System.String ToString()
    {
        StringBuffer s=new StringBuffer();
        s.append("{");
        s.append("firstParTabPos=");
        s.append(this.getFirstParTabPos());
        s.append(", ");
        s.append("equalInAllPar=");
        s.append(this.getEqualInAllPar());
        s.append("}");
        System.String result=s.ToString();
        return result;
        
    }
    public override System.Int32 GetHashCode()
    {
        // Computed lazily: the seed is XORed with each field's contribution, so the same field
        // values give the same hash on every call.
        if(this.hash==0)
        {
            this.hash=TYPE_HASH;
            this.hash^=this.firstParTabPos.GetHashCode()+1147798272;
            // true and false map to two different fixed constants, so flipping the flag changes
            // the hash.
            this.hash^=(this.equalInAllPar?-958264119:958264118);
            // A zero result would look uncomputed and be rebuilt on every call, so TYPE_HASH
            // replaces it.
            this.hash=(this.hash==0?TYPE_HASH:this.hash);
        }
        System.Int32 result=this.hash;
        return result;
        
    }
    
}
}

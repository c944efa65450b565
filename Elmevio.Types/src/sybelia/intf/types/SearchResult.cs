/*
 * Models the outcome of a text search as a two-case immutable value: not found, or found with a
 * CaretPos holding the start and end carets of the match. The not-found case is one shared
 * instance, and each found case wraps a non-null CaretPos in a generic object field tagged by
 * variant 1. asFound reads the position back and is valid only in the found case. Equality
 * compares the variant and the wrapped value, and the hash is cached after its first computation.
 */
using System;
using java.lang;
using com.ms.vjsharp.lang;
using elmevio.reportschema.selAndPtrs;


namespace elmevio.sybelia.intf.types
{


/// <summary> Class SearchResult describes the result of a search for a certain word or text pattern in the report text. <br> The result
/// is either not found or the caret positions of the begin and end of a match.
/// </summary>

[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class SearchResult : schema.runtime.datatypes.ImmObject
{
    
                                                                private const int TYPE_HASH = 242192389;
    private  int hash;
    
    /// <summary>
    /// The one not-found instance. createNotFound always returns it, so every not-found result is
    /// the same reference.
    /// </summary>
    private static readonly SearchResult CONST_NOTFOUND;
    
    private readonly int variant;
    /// <summary>
    /// Null for notFound and a CaretPos for found; asFound casts it back.
    /// </summary>
    private readonly System.Object value;
    
    /// <summary>
    /// Used only for the payload-free notFound variant, so value is left null.
    /// </summary>
    private SearchResult(int variant):base()
    {
        hash = 0;
        this.variant = variant;
        this.value = null;
    }
    
    /// <summary>
    /// Rejects a null payload through ensure, so createFound(null) and mkFound with a null CaretPos
    /// never yield a found result.
    /// </summary>
    private SearchResult(int variant,System.Object value):base()
    {
        hash = 0;
        schema.runtime.err.SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }
    
    public static SearchResult createNotFound()
    {
        SearchResult result = CONST_NOTFOUND;
        return result;
    }
    static SearchResult()
    {
        CONST_NOTFOUND = new SearchResult(0);
    }
    
    public static SearchResult createFound(CaretPos value)
    {
        SearchResult result = new SearchResult(1,value);
        return result;
    }
    
    /// <summary>
    /// Convenience form that first packs the two carets into a CaretPos through CaretPos.create,
    /// then wraps it as found.
    /// </summary>
    public static SearchResult mkFound(RSCaret beg,RSCaret end)
    {
        SearchResult result = createFound(CaretPos.create(beg,end));
        return result;
    }
    
    public virtual bool isNotFound()
    {
        bool result = variant == 0;
        return result;
    }
    
    public virtual bool isFound()
    {
        bool result = variant == 1;
        return result;
    }
    
    /// <summary>
    /// Fails the ensure check when called on notFound, so callers test isFound first. The cast
    /// succeeds because only createFound stores a value.
    /// </summary>
    public virtual CaretPos asFound()
    {
        schema.runtime.err.SchemaException.ensure(isFound());
        CaretPos result = (CaretPos) value;
        return result;
    }
    
    public virtual void  match()
    {
        if (isNotFound())
        {
        }
        else if (isFound())
        {
        }
        else
            throw ocean.common.Err.errM(this);
    }
    
    /// <summary>
    /// Like match, but in the found case it also reads the position through asFound, which re-runs
    /// the isFound check and the cast; the result is discarded.
    /// </summary>
    public virtual void  matchUnpack()
    {
        if (isNotFound())
        {
        }
        else if (isFound())
        {
            asFound();
        }
        else
            throw ocean.common.Err.errM(this);
    }
    
    /// <summary>
    /// Gives "notFound", or "found(" followed by the CaretPos text and ")". The final throw needs a
    /// variant other than 0 or 1, which no shown constructor call produces.
    /// </summary>
    public override System.String ToString()
    {
        System.String result;
        if (isNotFound())
        {
            result = "notFound";
        }
        else if (isFound())
        {
            result = new StringBuffer().append(new StringBuffer().append("found(").append(asFound()).ToString()).append(")").ToString();
        }
        else
            throw schema.runtime.err.SchemaException.err();
        return result;
    }
    
    public virtual bool eq(SearchResult obj)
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
            // The variants must match and the payloads must be equal under Object.Equals, with
            // null payloads treated as equal to each other.
            result = variant == obj.variant && (value == null?(obj.value == null):(obj.value != null && value.Equals(obj.value)));
        }
        return result;
    }
    
    public override bool Equals(System.Object obj)
    {
        bool result = obj is SearchResult && eq((SearchResult) obj);
        return result;
    }
    
    public override int GetHashCode()
    {
        int h;
        if (hash == 0)
        {
            // The variant term is 1601 for notFound and 1523 for found. notFound then XORs in
            // TYPE_HASH, and found XORs in the payload's hash, using StringImpl.hashCode only when
            // the payload is a string.
            h = variant * (variant - 79) + 1601;
            if (value != null)
            {
                System.Object val = value;
                h ^= (!(val is System.String))?value.GetHashCode():StringImpl.hashCode((System.String) val);
            }
            else
            {
                h ^= TYPE_HASH;
            }
            // Zero is reserved for "not yet cached", so a computed zero is stored as TYPE_HASH.
            hash = h != 0?h:TYPE_HASH;
        }
        int result = hash;
        return result;
    }
    
    [com.ms.vjsharp.cor.JavaFlags(4227076)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual System.Object MemberwiseClone()
    {
        ObjectImpl.clone(this);
        System.Object result = base.MemberwiseClone();
        return result;
    }
}
}

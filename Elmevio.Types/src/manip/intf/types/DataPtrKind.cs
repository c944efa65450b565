/*
 * Represents a two-way tagged union. Variant 0, "elm", carries a DataPtrIds, and variant 1, "arr",
 * carries a DataPtrArr. The factories pick the tag and the private constructor insists on a
 * non-null payload, so each instance they build has tag 0 or 1 and a payload of the matching type.
 * Callers test the tag with isElm or isArr before reading the payload through asElm or asArr,
 * which check the tag and throw otherwise. Equality compares the tag, then the payload, and the
 * hash is computed once and cached.
 */
using System;
namespace elmevio.manip.intf.types
{



using ocean.common;

using java.lang;

using com.ms.vjsharp.lang;
/*PATTERN: DataPtrKindCase*/
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DataPtrKind : schema.runtime.datatypes.ImmObject
{/*________________________________________________________________*/
    private const int TYPE_HASH = -63539080;
    /// <summary>
    /// Cached hash code; zero marks "not yet computed".
    /// </summary>
    private int hash;
    /// <summary>
    /// Tag: 0 for elm and 1 for arr; it decides which cast, asElm or asArr, may be applied to
    /// value.
    /// </summary>
    private readonly int variant;
    /// <summary>
    /// Payload whose runtime type follows variant; the constructor's check keeps it non-null.
    /// </summary>
    private readonly Object value;
    /*----------------------------------------------------------------*/
    private DataPtrKind(int variant, Object value)
    {/*............................................................*/
        this.hash = 0;
          schema.runtime.err.SchemaException.ensure(value != null);
        this.variant = variant;
        this.value = value;
    }/*............................................................*/
    /*PATTERN: DataPtrKind.createElm*/
    
    public static DataPtrKind createElm(DataPtrIds value)
    {
        DataPtrKind result = new DataPtrKind(0, value);
        return result;
    }
    
    /*PATTERN: DataPtrKind.createArr*/
    
    public static DataPtrKind createArr(DataPtrArr value)
    {
        DataPtrKind result = new DataPtrKind(1, value);
        return result;
    }
    
    /*PATTERN: DataPtrKind.mkArr*/
    
    public static DataPtrKind mkArr(int ix, String id)
    {
        // Shortcut that builds the DataPtrArr from its two fields and wraps it as the arr variant,
        // so the non-null id check in create still applies.
        DataPtrKind result = createArr(DataPtrArr.create(ix, id));
        return result;
    }
     /*................................................................*/
    /*PATTERN: DataPtrKind.isElm*/
    
    public virtual bool isElm()
    {
        bool result = ((variant == 0) ? true : false);
        return result;
    }
    /*PATTERN: DataPtrKind.asElm*/
    
    public virtual DataPtrIds asElm()
    {
        // Reading the payload under the wrong tag fails at this check, before the cast is
        // attempted.
        schema.runtime.err.SchemaException.ensure(this.isElm());
        DataPtrIds result = (DataPtrIds)(this.value);
        return result;
    }
     /*................................................................*/
    /*PATTERN: DataPtrKind.isArr*/
    
    public virtual bool isArr()
    {
        bool result = ((variant == 1) ? true : false);
        return result;
    }
    /*PATTERN: DataPtrKind.asArr*/
    
    public virtual DataPtrArr asArr()
    {
        schema.runtime.err.SchemaException.ensure(this.isArr());
        DataPtrArr result = (DataPtrArr)(this.value);
        return result;
    }
    /*PATTERN: match*/
    
    public virtual void match()
    {
        // Checks only that the tag is one the type knows; any other tag throws the exception built
        // by Err.errM.
        if ((this.isElm()))
        {return;
        }
        if ((this.isArr()))
        {return;
        }
        throw Err.errM(this);
    }
    /*PATTERN: match*/
    /*________________________________________________________________*/
    /*PATTERN: DataPtrKind.matchUnpack*/
    
    public virtual void matchUnpack()
    {
        // Like match, but it also reads the payload through the checked accessor for the matching
        // tag, so a mismatch between tag and payload would surface here.
        if ((this.isElm()))
        {this.asElm();
        return;
        }
        if ((this.isArr()))
        {this.asArr();
        return;
        }
        throw Err.errM(this);
    }
    
    
    public override String ToString()
    {String result;
        // Wraps the payload's text, for example elm([a, b]) or arr({ix=1, id=x}).
        if ((this.isElm()))
        {result = new StringBuffer().append("elm(").append(this.asElm()).ToString() + ")";
        }
        else if ((this.isArr()))
        {result = new StringBuffer().append("arr(").append(this.asArr()).ToString() + ")";
        }
        else
        {
            // Reached only for a tag outside 0 and 1, which no factory here produces.
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
    }
    /*PATTERN: eq*/
    
    public virtual bool eq(DataPtrKind obj)
    {bool result;
        if ((obj == null))
        {
            result = false;
        }
        else if (this == obj)
        {
            result = true;
        }
        else
        {
            // Two distinct instances are equal when they have the same tag and their payloads
            // report Equals; the null branches cannot fire for factory-built instances, since the
            // payload is required.
            result = ((this.variant == obj.variant) && (this.value == null ? obj.value == null : ((obj.value == null) ? false : (this.value.Equals(obj.value))))) ? true : false;
        }
        return result;
    }
    /*PATTERN: datatypes.cor.eq*/ /*________________________________________________________________*/
    
    public override bool Equals(Object obj)
    {
        bool result =
                     obj is DataPtrKind && this.eq((DataPtrKind)obj);
        return result;
    }
    
    /*PATTERN: datatypes.cor.hashCode*/ /*________________________________________________________________*/
    public override int GetHashCode()
    {
        if (this.hash == 0)
        {
            // The starting value depends only on the tag: 0 gives 1601 and 1 gives 1*(1-79)+1601 =
            // 1523, so equal payloads under different tags start from different seeds.
            int h = this.variant * (this.variant - 79) + 1601;
            if ((this.value != null))
            {
                h = h ^
                          (this.value is String ? StringImpl.hashCode((String)this.value) :
                                                  this.value.GetHashCode())
                ;
            }
            else
            {
                h = h ^
                          DataPtrKind.TYPE_HASH
                ;
            }
            // Zero is replaced by TYPE_HASH so that zero stays free to mean "not computed".
            this.hash = ((h == 0) ? DataPtrKind.TYPE_HASH : h);
        }
        int result = this.hash;
        return result;
    }
    /*PATTERN: clone*/
    [com.ms.vjsharp.cor.JavaFlags(4227076)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    
    public virtual Object MemberwiseClone()
    {ObjectImpl.clone(this);
        // ObjectImpl.clone runs first and its result is dropped; the shallow copy shares the
        // payload and the cached hash.
        return base.MemberwiseClone();
    }
}//End of class DataPtrKind
/*________________________________________________________________*/
}

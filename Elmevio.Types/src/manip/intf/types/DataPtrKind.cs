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
    /// <summary>
    /// XORed into the hash only when value is null, and used in place of a computed hash of zero.
    /// </summary>
    private const int TYPE_HASH = -63539080;
    private int hash;
    /// <summary>
    /// Variant 0 is an element id path (DataPtrIds) and 1 is an array pointer (DataPtrArr). value
    /// holds the matching object and is never null, because the constructor enforces that.
    /// </summary>
    private readonly int variant;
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
        DataPtrKind retval_ = new DataPtrKind(0, value);
        return retval_;
    }
    
    /*PATTERN: DataPtrKind.createArr*/
    
    public static DataPtrKind createArr(DataPtrArr value)
    {
        DataPtrKind retval_ = new DataPtrKind(1, value);
        return retval_;
    }
    
    /*PATTERN: DataPtrKind.mkArr*/
    
    public static DataPtrKind mkArr(int ix, String id)
    {
        // Shortcut for createArr(DataPtrArr.create(ix, id)), so id must not be null.
        DataPtrKind retval_ = createArr(DataPtrArr.create(ix, id));
        return retval_;
    }
     /*................................................................*/
    /*PATTERN: DataPtrKind.isElm*/
    
    public virtual bool isElm()
    {
        bool retval_ = ((variant == 0) ? true : false);
        return retval_;
    }
    /*PATTERN: DataPtrKind.asElm*/
    
    public virtual DataPtrIds asElm()
    {
        // Fails through SchemaException.ensure on an array pointer, so test isElm first.
        schema.runtime.err.SchemaException.ensure(this.isElm());
        DataPtrIds retval_ = (DataPtrIds)(this.value);
        return retval_;
    }
     /*................................................................*/
    /*PATTERN: DataPtrKind.isArr*/
    
    public virtual bool isArr()
    {
        bool retval_ = ((variant == 1) ? true : false);
        return retval_;
    }
    /*PATTERN: DataPtrKind.asArr*/
    
    public virtual DataPtrArr asArr()
    {
        schema.runtime.err.SchemaException.ensure(this.isArr());
        DataPtrArr retval_ = (DataPtrArr)(this.value);
        return retval_;
    }
    /*PATTERN: match*/
    
    public virtual void match()
    {
        // Accepts the two known variants and throws Err.errM for any other. The factories only
        // produce 0 and 1.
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
        // Like match, but also calls the accessor for the held variant, so its check and cast run.
        // The result is discarded.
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
    {String retval_;
        // Wraps the payload's text form, for example elm([a, b]) or arr({ix=0, id=x}).
        if ((this.isElm()))
        {retval_ = new StringBuffer().append("elm(").append(this.asElm()).ToString() + ")";
        }
        else if ((this.isArr()))
        {retval_ = new StringBuffer().append("arr(").append(this.asArr()).ToString() + ")";
        }
        else
        {
            throw schema.runtime.err.SchemaException.err();
        }
        return retval_;
    }
    /*PATTERN: eq*/
    
    public virtual bool eq(DataPtrKind obj)
    {bool retval_;
        if ((obj == null))
        {
            retval_ = false;
        }
        else if (this == obj)
        {
            retval_ = true;
        }
        else
        {
            // Equal only when the variants match and the payloads are equal by the payload's own
            // Equals.
            retval_ = ((this.variant == obj.variant) && (this.value == null ? obj.value == null : ((obj.value == null) ? false : (this.value.Equals(obj.value))))) ? true : false;
        }
        return retval_;
    }
    /*PATTERN: datatypes.cor.eq*/ /*________________________________________________________________*/
    
    public override bool Equals(Object obj)
    {
        bool retval_ =
                     obj is DataPtrKind && this.eq((DataPtrKind)obj);
        return retval_;
    }
    
    /*PATTERN: datatypes.cor.hashCode*/ /*________________________________________________________________*/
    public override int GetHashCode()
    {
        if (this.hash == 0)
        {
            // Per-variant seed: variant 0 gives 1601, and variant 1 gives 1 * (1 - 79) + 1601 =
            // 1523.
            int retval_ = this.variant * (this.variant - 79) + 1601;
            if ((this.value != null))
            {
                retval_ = retval_ ^
                          (this.value is String ? StringImpl.hashCode((String)this.value) :
                                                  this.value.GetHashCode())
                ;
            }
            else
            {
                retval_ = retval_ ^
                          DataPtrKind.TYPE_HASH
                ;
            }
            // Zero marks the cache as empty, so a computed zero is stored as TYPE_HASH.
            this.hash = ((retval_ == 0) ? DataPtrKind.TYPE_HASH : retval_);
        }
        int result = this.hash;
        return result;
    }
    /*PATTERN: clone*/
    [com.ms.vjsharp.cor.JavaFlags(4227076)]
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    
    public virtual Object MemberwiseClone()
    {ObjectImpl.clone(this);
        Object clone_ = base.MemberwiseClone();
        return clone_;
    }
}//End of class DataPtrKind
/*________________________________________________________________*/
}

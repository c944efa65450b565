/*
 * Holds an immutable pair of an integer index and a non-null string id, compared by value and with
 * a cached hash. Instances come only from create, which checks the id. The setIx and setId methods
 * return fresh copies and leave the receiver as it is. Equals narrows the argument's type and
 * hands off to eq, which compares the two fields through eqIx and eqId. GetHashCode computes its
 * value on the first call and keeps it in hash.
 */
using System;
namespace elmevio.manip.intf.types
{

using java.lang;

using com.ms.vjsharp.lang;
/*PATTERN: DataPtrArr*/
[com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
public class DataPtrArr : schema.runtime.datatypes.ImmObject
{/*________________________________________________________________*/
    private const int TYPE_HASH = -1110437635;
    /// <summary>
    /// Cached hash code; zero means not yet computed, which is why GetHashCode never stores zero.
    /// </summary>
    private int hash;
    private readonly int ix;
    private readonly String id;
    /*----------------------------------------------------------------*/
    private DataPtrArr(int ix, String id)
    {/*............................................................*/
        this.hash = 0;
          this.ix = ix;
          this.id = id;
    }/*............................................................*/
    public static DataPtrArr create(int ix, String id)
    {/*............................................................*/
        // The index has no constraint, so this check always passes; only the id check below can
        // reject input.
        schema.runtime.err.SchemaException.ensure(true);
        schema.runtime.err.SchemaException.ensure(id != null);
        DataPtrArr o = new DataPtrArr(ix, id);
        return o;
    }/*............................................................*/
    /*PATTERN: DataPtrArr.getIx*/
    
    public virtual int getIx()
    {
        int result = this.ix;
        return result;
    }
    
    
    /*PATTERN: DataPtrArr.getId*/
    
    public virtual String getId()
    {
        String result = this.id;
        return result;
    }
    
    
    /*PATTERN: DataPtrArr.setIx*/
    
    public virtual DataPtrArr setIx(int ix)
    {
        schema.runtime.err.SchemaException.ensure(true);
        // Builds a new instance that keeps the same id; the receiver is left unchanged.
        DataPtrArr result = new DataPtrArr(ix, this.id);
        return result;
    }
    
    
    /*PATTERN: DataPtrArr.setId*/
    
    public virtual DataPtrArr setId(String id)
    {
        // Keeps the non-null id invariant that eqId and GetHashCode rely on.
        schema.runtime.err.SchemaException.ensure(id != null);
        DataPtrArr result = new DataPtrArr(this.ix, id);
        return result;
    }
    
    
    public override bool Equals(Object obj)
    {
        bool result =
                     obj is DataPtrArr && this.eq((DataPtrArr)obj);
        return result;
    }
    /*PATTERN: DataPtrArr.eq*/
    
    public virtual bool eq(DataPtrArr obj)
    {
        bool result;
        if ((obj == null))
            result = false;
        else if (this == obj)
            result = true;
        else
            result = (((DataPtrArr.eqIx(this, obj)) && (DataPtrArr.eqId(this, obj))) ? true : false);
        return result;
    }
    
    /*PATTERN: DataPtrArr.eqIx*/
    private static bool eqIx(DataPtrArr o1, DataPtrArr o2)
    {
        int f1 = o1.getIx();
        int f2 = o2.getIx();
        bool result = ((f1 == f2) ? true : false);
        return result;
    }
    /*PATTERN: DataPtrArr.eqId*/
    private static bool eqId(DataPtrArr o1, DataPtrArr o2)
    {
        String f1 = o1.getId();
        String f2 = o2.getId();
        // Null-safe string comparison: two nulls are equal, one null is not, and otherwise
        // String.Equals decides by content.
        bool result = (f1 == null) ? f2 == null : ((f2 == null) ? false : (f1.Equals(f2)) ? true : false);
        return result;
    }
    
    public override String ToString()
    {
        // Produces text such as {ix=3, id=row}, with the fields in declaration order.
        StringBuffer sb_ = new StringBuffer();
        sb_.append("{");
        sb_.append("ix=");
        sb_.append(this.getIx());
        sb_.append(", ");
        sb_.append("id=");
        sb_.append(this.getId());
        sb_.append("}");
        String result = sb_.ToString();
        return result;
    }
    
    public override int GetHashCode()
    {
        if (this.hash == 0)
        {
            int h = TYPE_HASH;
            // Subtraction binds tighter than XOR, so ix minus the constant is computed first and
            // then folded into h.
            h = h ^
                        this.ix -  1345880449;
            h = h ^
                        StringImpl.hashCode(this.id) - 1345880469;
            // A computed value of exactly zero is replaced by TYPE_HASH, so zero keeps meaning
            // "not computed" and the work is not repeated.
            this.hash = ((h == 0) ? TYPE_HASH : h);
        }
        int result = this.hash;
        return result;
    }
    /*PATTERN: clone*/
    [com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    [com.ms.vjsharp.cor.JavaFlags(4227076)]
    
    public virtual Object MemberwiseClone()
    {ObjectImpl.clone(this);
        // ObjectImpl.clone runs first and its result is discarded; the returned copy is a shallow
        // field copy from base.MemberwiseClone, so it shares the id string and any cached hash.
        return base.MemberwiseClone();
    }
}//End of class DataPtrArr
/*________________________________________________________________*/
}

/*
 * Immutable pointer pairing an int item with an RSLinePtr position. LineType.mkIterLine builds one
 * through create and wraps it as the iter-line kind. create and setPos refuse a null pos, while
 * item is taken as given. Each setter returns a new instance with one field changed. Equality
 * requires equal items and equal positions under RSLinePtr.eq, and the hash of both is computed
 * once and cached.
 */
using java.lang;
namespace elmevio.reportschema
{

  using System;
  using schema.runtime.datatypes;
  using schema.runtime.@internal.datatypes;
  using SchemaException = schema.runtime.err.SchemaException;
  using ObjectArray = schema.runtime.@internal.datatypes.ObjectArray;
  using Err = ocean.common.Err;
  using elmevio.odl.intf.types.erschema;
  using elmevio.odl.intf.types.query;
  using elmevio.reportschema.@base;
  using elmevio.reportschema.document;
  
  public class IterLinePtr : System.Object, schema.runtime.datatypes.ImmObject
  {
    // ============================== TYPE OPERATION ==============================
    
    private const  int   TYPE_HASH                       = 1434955778;
    /// <summary>
    /// Cached hash, where 0 means not yet computed.
    /// </summary>
    private        int   hash                            = 0;
    private readonly int item;
    private readonly RSLinePtr pos;
    
    private IterLinePtr (int item, RSLinePtr pos)
    {
      this.item = item;
      this.pos = pos;
    }
    
    // ============================== CONSTRUCTORS ==============================
    
    public static IterLinePtr create (int item, RSLinePtr pos)
    {
      // This check always passes, so any int is accepted for item.
      SchemaException.ensure (true);
      SchemaException.ensure (pos != null);
      
      IterLinePtr ret = new IterLinePtr (item, pos);
      
      return ret;
    }
    
    public virtual int getItem ()
    {
      int ret = item;
      return ret;
    }
    
    public virtual RSLinePtr getPos ()
    {
      RSLinePtr ret = pos;
      return ret;
    }
    
    // ============================== MODIFIERS ==============================

    public virtual IterLinePtr setItem (int item)
    {
      SchemaException.ensure (true);
      
      IterLinePtr ret = new IterLinePtr (item, pos);
      
      return ret;
    }

    public virtual IterLinePtr setPos (RSLinePtr pos)
    {
      // Keeps the non-null pos invariant that GetHashCode depends on.
      SchemaException.ensure (pos != null);
      
      IterLinePtr ret = new IterLinePtr (item, pos);
      
      return ret;
    }
    
    // ============================== QUERIES ==============================

    public override bool Equals (object obj)
    {
      bool ret = obj is IterLinePtr && eq ((IterLinePtr)obj);
      return ret;
    }

    public virtual bool eq (IterLinePtr obj)
    {
      bool res;
      if (obj == null)
        res = false;
      else if (this == obj)
        res = true;
      else
        res = eqItem (this, obj) && eqPos (this, obj);
      return res;
    }
    
    private static bool eqItem (IterLinePtr o1, IterLinePtr o2)
    {
      int v1 = o1.getItem (), v2 = o2.getItem ();
      bool res = v1 == v2;
      return res;
    }

    private static bool eqPos (IterLinePtr o1, IterLinePtr o2)
    {
      RSLinePtr v1 = o1.getPos (), v2 = o2.getPos ();
      // Two nulls are equal and a single null is unequal; otherwise RSLinePtr.eq decides.
      bool res = v1 == null ? v2 == null : v2 != null && v1.eq (v2);
      return res;
    }
    
    public override string ToString ()
    {
      StringBuffer buf = new StringBuffer ();
      buf.append ("{");
      buf.append ("item=");
      buf.append (getItem ());
      buf.append (", ");
      buf.append ("pos=");
      buf.append (getPos ());
      buf.append ("}");
      string ret = buf.ToString ();
      return ret;
    }
    
    public override int GetHashCode ()
    {
      if (hash == 0)
      {
        int hashCode = TYPE_HASH;
        hashCode ^= (int)item + -605955997;
        // pos is non-null for every instance built through create or setPos, so it is hashed
        // without a null check.
        hashCode ^= (int)pos.GetHashCode () + 1227385604;
        // A computed 0 is stored as TYPE_HASH so that later calls do not recompute it.
        hash = hashCode == 0 ? TYPE_HASH : hashCode;
      }

      return hash;
    }
    
    public virtual System.Object MemberwiseClone ()
    {
    	// The returned shallow copy shares pos and the cached hash with this instance.
    	com.ms.vjsharp.lang.ObjectImpl.clone (this);
    	System.Object ret = base.MemberwiseClone ();
    	return ret;
    }
  }

}

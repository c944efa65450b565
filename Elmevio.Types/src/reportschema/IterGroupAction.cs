/*
 * Bundles an int ref, an EntityRef and an EnvIdent into one immutable value. create requires both
 * references to be non-null and accepts any int. Each of the three set methods copies the other
 * two fields into a new instance, so callers must keep the returned object. eq compares ref, then
 * entityRef, then ident, stopping at the first mismatch. GetHashCode folds all three fields into
 * one cached value.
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
  
  public class IterGroupAction : System.Object, schema.runtime.datatypes.ImmObject
  {
    // ============================== TYPE OPERATION ==============================
    
    private const  int   TYPE_HASH                       = -270283971;
    /// <summary>
    /// Lazily filled hash; 0 means GetHashCode has not computed it yet.
    /// </summary>
    private        int   hash                            = 0;
    private readonly int @ref;
    private readonly EntityRef entityRef;
    private readonly EnvIdent ident;
    
    private IterGroupAction (int @ref, EntityRef entityRef, EnvIdent ident)
    {
      this.@ref = @ref;
      this.entityRef = entityRef;
      this.ident = ident;
    }
    
    // ============================== CONSTRUCTORS ==============================
    
    public static IterGroupAction create (int @ref, EntityRef entityRef, EnvIdent ident)
    {
      // The first check always passes, so ref is unconstrained; only entityRef and ident are
      // validated.
      SchemaException.ensure (true);
      SchemaException.ensure (entityRef != null);
      SchemaException.ensure (ident != null);
      
      IterGroupAction ret = new IterGroupAction (@ref, entityRef, ident);
      
      return ret;
    }
    
    public virtual int getRef ()
    {
      int ret = @ref;
      return ret;
    }
    
    public virtual EntityRef getEntityRef ()
    {
      EntityRef ret = entityRef;
      return ret;
    }
    
    public virtual EnvIdent getIdent ()
    {
      EnvIdent ret = ident;
      return ret;
    }
    
    // ============================== MODIFIERS ==============================

    public virtual IterGroupAction setRef (int @ref)
    {
      SchemaException.ensure (true);
      
      // Each modifier yields a fresh object whose hash starts at 0 and is recomputed on demand.
      IterGroupAction ret = new IterGroupAction (@ref, entityRef, ident);
      
      return ret;
    }

    public virtual IterGroupAction setEntityRef (EntityRef entityRef)
    {
      SchemaException.ensure (entityRef != null);
      
      IterGroupAction ret = new IterGroupAction (@ref, entityRef, ident);
      
      return ret;
    }

    public virtual IterGroupAction setIdent (EnvIdent ident)
    {
      SchemaException.ensure (ident != null);
      
      IterGroupAction ret = new IterGroupAction (@ref, entityRef, ident);
      
      return ret;
    }
    
    // ============================== QUERIES ==============================

    public override bool Equals (object obj)
    {
      bool ret = obj is IterGroupAction && eq ((IterGroupAction)obj);
      return ret;
    }

    public virtual bool eq (IterGroupAction obj)
    {
      bool res;
      if (obj == null)
        res = false;
      else if (this == obj)
        res = true;
      else
        res = eqRef (this, obj) && eqEntityRef (this, obj) && eqIdent (this, obj);
      return res;
    }
    
    private static bool eqRef (IterGroupAction o1, IterGroupAction o2)
    {
      int v1 = o1.getRef (), v2 = o2.getRef ();
      bool res = v1 == v2;
      return res;
    }

    private static bool eqEntityRef (IterGroupAction o1, IterGroupAction o2)
    {
      EntityRef v1 = o1.getEntityRef (), v2 = o2.getEntityRef ();
      // Treats two nulls as equal and a single null as unequal; otherwise EntityRef.eq decides.
      bool res = v1 == null ? v2 == null : v2 != null && v1.eq (v2);
      return res;
    }

    private static bool eqIdent (IterGroupAction o1, IterGroupAction o2)
    {
      EnvIdent v1 = o1.getIdent (), v2 = o2.getIdent ();
      bool res = v1 == null ? v2 == null : v2 != null && v1.eq (v2);
      return res;
    }
    
    public override string ToString ()
    {
      StringBuffer buf = new StringBuffer ();
      buf.append ("{");
      buf.append ("ref=");
      buf.append (getRef ());
      buf.append (", ");
      buf.append ("entityRef=");
      buf.append (getEntityRef ());
      buf.append (", ");
      buf.append ("ident=");
      buf.append (getIdent ());
      buf.append ("}");
      string ret = buf.ToString ();
      return ret;
    }
    
    public override int GetHashCode ()
    {
      if (hash == 0)
      {
        int hashCode = TYPE_HASH;
        // Each field's hash gets a different offset before the XOR. Two fields with equal hashes
        // therefore do not cancel to zero, as they would if XORed unchanged.
        hashCode ^= (int)@ref + 1227387203;
        hashCode ^= (int)entityRef.GetHashCode () + 23143008;
        hashCode ^= (int)ident.GetHashCode () + -1605243232;
        // 0 is kept free to mean "not computed", so a computed 0 becomes TYPE_HASH.
        hash = hashCode == 0 ? TYPE_HASH : hashCode;
      }

      return hash;
    }
    
    public virtual System.Object MemberwiseClone ()
    {
    	// The shallow copy from base.MemberwiseClone shares entityRef, ident and the cached hash.
    	com.ms.vjsharp.lang.ObjectImpl.clone (this);
    	System.Object ret = base.MemberwiseClone ();
    	return ret;
    }
  }

}

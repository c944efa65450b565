/*
 * Holds an immutable pair of an ExprFormat and a GroupCmdItemBody. create rejects null for either
 * part. Each set method returns a new instance with one part replaced, so an existing value never
 * changes after it is built. Equality is structural: Equals narrows to eq, which compares both
 * parts through their own eq methods. GetHashCode mixes the two part hashes once and caches the
 * result.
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
  
  public class GroupCmdItem : System.Object, schema.runtime.datatypes.ImmObject
  {
    // ============================== TYPE OPERATION ==============================
    
    private const  int   TYPE_HASH                       = 698661902;
    /// <summary>
    /// Cached hash, where 0 means "not computed yet". GetHashCode fills it on the first call and
    /// returns it directly after that.
    /// </summary>
    private        int   hash                            = 0;
    private readonly ExprFormat format;
    private readonly GroupCmdItemBody body;
    
    private GroupCmdItem (ExprFormat format, GroupCmdItemBody body)
    {
      this.format = format;
      this.body = body;
    }
    
    // ============================== CONSTRUCTORS ==============================
    
    public static GroupCmdItem create (ExprFormat format, GroupCmdItemBody body)
    {
      // Both checks run before construction, so an instance built through create never holds null
      // parts. The private constructor does no checking of its own.
      SchemaException.ensure(format != null);
      SchemaException.ensure(body != null);
      
      GroupCmdItem ret = new GroupCmdItem (format, body);
      
      return ret;
    }
    
    public virtual ExprFormat getFormat ()
    {
      ExprFormat ret = format;
      return ret;
    }
    
    public virtual GroupCmdItemBody getBody ()
    {
      GroupCmdItemBody ret = body;
      return ret;
    }
    
    // ============================== MODIFIERS ==============================

    public virtual GroupCmdItem setFormat (ExprFormat format)
    {
      SchemaException.ensure(format != null);
      
      // The new instance starts with hash 0, so its hash is computed again rather than copied from
      // this one.
      GroupCmdItem ret = new GroupCmdItem (format, body);
      
      return ret;
    }

    public virtual GroupCmdItem setBody (GroupCmdItemBody body)
    {
      SchemaException.ensure(body != null);
      
      GroupCmdItem ret = new GroupCmdItem (format, body);
      
      return ret;
    }
    
    // ============================== QUERIES ==============================

    public override bool Equals (object obj)
    {
      bool ret = obj is GroupCmdItem && eq ((GroupCmdItem)obj);
      return ret;
    }

    public virtual bool eq (GroupCmdItem obj)
    {
      bool res;
      // The reference test short-circuits comparing an instance with itself. Otherwise format is
      // compared first, and body is only compared when the formats match.
      if (obj == null)
        res = false;
      else if (this == obj)
        res = true;
      else
        res = eqFormat (this, obj) && eqBody (this, obj);
      return res;
    }
    
    private static bool eqFormat (GroupCmdItem o1, GroupCmdItem o2)
    {
      ExprFormat v1 = o1.getFormat (), v2 = o2.getFormat ();
      // Two nulls count as equal and a single null as unequal; in every other case ExprFormat.eq
      // decides.
      bool res = v1 == null ? v2 == null : v2 != null && v1.eq (v2);
      return res;
    }

    private static bool eqBody (GroupCmdItem o1, GroupCmdItem o2)
    {
      GroupCmdItemBody v1 = o1.getBody (), v2 = o2.getBody ();
      bool res = v1 == null ? v2 == null : v2 != null && v1.eq (v2);
      return res;
    }
    
    public override string ToString ()
    {
      StringBuffer buf = new StringBuffer ();
      buf.append ("{");
      buf.append ("format=");
      buf.append (getFormat ());
      buf.append (", ");
      buf.append ("body=");
      buf.append (getBody ());
      buf.append ("}");
      string ret = buf.ToString ();
      return ret;
    }
    
    public override int GetHashCode ()
    {
      if (hash == 0)
      {
        int hashCode = TYPE_HASH;
        hashCode ^= (int)format.GetHashCode () + 1701724487;
        hashCode ^= (int)body.GetHashCode () + -606169358;
        // A computed 0 would read as "not computed" and be recalculated on every call, so it is
        // stored as TYPE_HASH instead.
        hash = hashCode == 0 ? TYPE_HASH : hashCode;
      }

      return hash;
    }
    
    public virtual System.Object MemberwiseClone ()
    {
    	// Returns the shallow copy from base.MemberwiseClone, made after the ObjectImpl.clone
    	// call. The copy shares the same format and body references and the cached hash.
    	com.ms.vjsharp.lang.ObjectImpl.clone (this);
    	System.Object ret = base.MemberwiseClone ();
    	return ret;
    }
  }

}

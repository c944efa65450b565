/*
 * Represents a two-way tagged choice: a body is either a ValueExpr (tag 0) or a GroupCmdEntityItem
 * (tag 1), stored as a tag plus an untyped value. The factories set the tag and the is methods
 * test it. The as methods check the tag before casting, so asking for the wrong kind raises
 * SchemaException instead of a cast failure. match and matchUnpack walk the same two cases in
 * order and throw for any other tag. Equality and hashing combine the tag with the payload's own
 * Equals and GetHashCode.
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
  
  public class GroupCmdItemBody : System.Object, schema.runtime.datatypes.ImmObject
  {
    // ============================== TYPE OPERATION ==============================
    
    private const  int   TYPE_HASH                       = 298562256;
    private        int   hash                            = 0;
    private readonly int variant;
    private readonly object value;
    
    private GroupCmdItemBody (int variant, object value)
    {
      // Every instance carries a payload. The factories pass their argument straight through, so
      // createExpr(null) or createEntity(null) fails here.
      SchemaException.ensure (value != null);
      this.variant = variant;
      this.value = value;
    }
    
    // ============================== CONSTRUCTORS ==============================
    
    public static GroupCmdItemBody createExpr (ValueExpr value)
    {
      GroupCmdItemBody ret = new GroupCmdItemBody (0, (object)value);
      return ret;
    }
    
    public static GroupCmdItemBody createEntity (GroupCmdEntityItem value)
    {
      GroupCmdItemBody ret = new GroupCmdItemBody (1, (object)value);
      return ret;
    }
    
    /// <summary>
    /// Builds the GroupCmdEntityItem from a link path and an attribute first, so any checks in
    /// GroupCmdEntityItem.create run before the body is wrapped.
    /// </summary>
    public static GroupCmdItemBody mkEntity (LinkPath linkPath, AttrRef attr)
    {
      GroupCmdItemBody ret = createEntity(GroupCmdEntityItem.create (linkPath, attr));
      return ret;
    }
    
    public virtual bool isExpr ()
    {
      bool ret = variant == 0;
      return ret;
    }
    
    public virtual ValueExpr asExpr ()
    {
      SchemaException.ensure (isExpr ());
      ValueExpr res = (ValueExpr)value;
      return res;
    }
    
    public virtual bool isEntity ()
    {
      bool ret = variant == 1;
      return ret;
    }
    
    public virtual GroupCmdEntityItem asEntity ()
    {
      SchemaException.ensure (isEntity ());
      GroupCmdEntityItem res = (GroupCmdEntityItem)value;
      return res;
    }
    
    /// <summary>
    /// Only confirms that the tag is one of the two known kinds; both branches are empty.
    /// </summary>
    public virtual void match ()
    {
      if ( isExpr () ) {
      } else if ( isEntity () ) {
      } else {
        throw Err.errM (this);
      }
    }
    
    public virtual void matchUnpack ()
    {
      if ( isExpr () ) {
        // The cast result is discarded. The call only confirms that the payload reads as the type
        // its tag names.
        asExpr ();
      } else if ( isEntity () ) {
        asEntity ();
      } else {
        throw Err.errM (this);
      }
    }
    
    // ============================== QUERIES ==============================
    
    public override System.String ToString ()
    {
      System.String ret;
      // Wraps the payload's text in the kind name, giving expr(...) or entity(...).
      if (isExpr())
        ret = new StringBuffer().append("expr(").append(asExpr()).ToString() + ")";
      else if (isEntity())
        ret = new StringBuffer().append("entity(").append(asEntity()).ToString() + ")";
      else
        throw SchemaException.err ();
      return ret;
    }
    
    public virtual bool eq (GroupCmdItemBody obj)
    {
      bool res;
      if (obj == null)
        res = false;
      else if (this == obj)
        res = true;
      else
        res = variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals (obj.value));
      return res;
    }

    public override bool Equals (System.Object obj)
    {
      bool ret = obj is GroupCmdItemBody && eq ((GroupCmdItemBody)obj);
      return ret;
    }

    public override int GetHashCode ()
    {
      if (hash == 0)
      {
        // Seeds the hash from the tag. Tag 0 gives 0*(0-79)+1601 = 1601 and tag 1 gives
        // 1*(1-79)+1601 = 1523, so the two kinds start from different values before the payload
        // hash is XORed in.
        int hashCode = variant*(variant - 79) + 1601;
        if (value != null) {
          object o;
          // A string payload is hashed with StringImpl.hashCode; any other payload uses its own
          // GetHashCode.
          hashCode ^= ((o = value) is string) ? com.ms.vjsharp.lang.StringImpl.hashCode ((string)o) : o.GetHashCode ();
        }
        else
          hashCode ^= TYPE_HASH;
        // 0 stays reserved as the "not computed" marker, so a computed 0 is stored as TYPE_HASH.
        hash = hashCode == 0 ? TYPE_HASH : hashCode;
      }

      return hash;
    }
    
    public virtual System.Object MemberwiseClone ()
    {
    	com.ms.vjsharp.lang.ObjectImpl.clone (this);
    	System.Object ret = base.MemberwiseClone ();
    	return ret;
    }
  }

}

/*
 * Tagged union over five line kinds. Grid line (tag 0) and table line (tag 1) both carry a
 * RowLinePtr, iter line (2) carries an IterLinePtr and par (3) a ParLinePtr; before-elem (4)
 * carries nothing. The mk factories build the payload first through IterLinePtr.create or
 * ParLinePtr.create. Each as method checks the tag before casting and throws SchemaException on a
 * mismatch. match, matchUnpack, ToString, eq and GetHashCode all branch on the same tag.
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
  
  public class LineType : System.Object, schema.runtime.datatypes.ImmObject
  {
    // ============================== TYPE OPERATION ==============================
    
    private const  int   TYPE_HASH                       = 1253309806;
    private        int   hash                            = 0;
    /// <summary>
    /// Single shared before-elem instance. createBeforeElem always returns it, so every before-elem
    /// value is this same reference.
    /// </summary>
    private static readonly LineType CONST_BEFOREELEM = new LineType (4);
    private readonly int variant;
    private readonly object value;
    
    /// <summary>
    /// The only constructor that leaves value null; it is used only for the before-elem constant.
    /// </summary>
    private LineType (int variant)
    {
      this.variant = variant;
      this.value = null;
    }
    
    private LineType (int variant, object value)
    {
      // Payload-carrying kinds must have a value, so createGridLine(null) and the other create
      // calls fail here.
      SchemaException.ensure (value != null);
      this.variant = variant;
      this.value = value;
    }
    
    // ============================== CONSTRUCTORS ==============================
    
    public static LineType createGridLine (RowLinePtr value)
    {
      LineType ret = new LineType (0, (object)value);
      return ret;
    }
    
    public static LineType createTableLine (RowLinePtr value)
    {
      // Table line shares RowLinePtr with grid line, and only the tag separates them. A grid line
      // and a table line over the same pointer are therefore not equal.
      LineType ret = new LineType (1, (object)value);
      return ret;
    }
    
    public static LineType createIterLine (IterLinePtr value)
    {
      LineType ret = new LineType (2, (object)value);
      return ret;
    }
    
    public static LineType createPar (ParLinePtr value)
    {
      LineType ret = new LineType (3, (object)value);
      return ret;
    }
    
    public static LineType createBeforeElem ()
    {
      LineType ret = CONST_BEFOREELEM;
      return ret;
    }
    
    public static LineType mkIterLine (int item, RSLinePtr pos)
    {
      LineType ret = createIterLine(IterLinePtr.create (item, pos));
      return ret;
    }
    
    public static LineType mkPar (int parPos, ParLineElemPtr elemPos)
    {
      // Builds the ParLinePtr from its two positions first, then wraps it as the par kind.
      LineType ret = createPar(ParLinePtr.create (parPos, elemPos));
      return ret;
    }
    
    public virtual bool isGridLine ()
    {
      bool ret = variant == 0;
      return ret;
    }
    
    public virtual RowLinePtr asGridLine ()
    {
      SchemaException.ensure (isGridLine ());
      RowLinePtr res = (RowLinePtr)value;
      return res;
    }
    
    public virtual bool isTableLine ()
    {
      bool ret = variant == 1;
      return ret;
    }
    
    public virtual RowLinePtr asTableLine ()
    {
      SchemaException.ensure (isTableLine ());
      RowLinePtr res = (RowLinePtr)value;
      return res;
    }
    
    public virtual bool isIterLine ()
    {
      bool ret = variant == 2;
      return ret;
    }
    
    public virtual IterLinePtr asIterLine ()
    {
      SchemaException.ensure (isIterLine ());
      IterLinePtr res = (IterLinePtr)value;
      return res;
    }
    
    public virtual bool isPar ()
    {
      bool ret = variant == 3;
      return ret;
    }
    
    public virtual ParLinePtr asPar ()
    {
      SchemaException.ensure (isPar ());
      ParLinePtr res = (ParLinePtr)value;
      return res;
    }
    
    public virtual bool isBeforeElem ()
    {
      bool ret = variant == 4;
      return ret;
    }
    
    public virtual void match ()
    {
      if ( isGridLine () ) {
      } else if ( isTableLine () ) {
      } else if ( isIterLine () ) {
      } else if ( isPar () ) {
      } else if ( isBeforeElem () ) {
      } else {
        throw Err.errM (this);
      }
    }
    
    public virtual void matchUnpack ()
    {
      if ( isGridLine () ) {
        asGridLine ();
      } else if ( isTableLine () ) {
        asTableLine ();
      } else if ( isIterLine () ) {
        asIterLine ();
      } else if ( isPar () ) {
        asPar ();
      } else if ( isBeforeElem () ) {
      } else {
        throw Err.errM (this);
      }
    }
    
    // ============================== QUERIES ==============================
    
    public override System.String ToString ()
    {
      System.String ret;
      if (isGridLine())
        ret = new StringBuffer().append("gridLine(").append(asGridLine()).ToString() + ")";
      else if (isTableLine())
        ret = new StringBuffer().append("tableLine(").append(asTableLine()).ToString() + ")";
      else if (isIterLine())
        ret = new StringBuffer().append("iterLine(").append(asIterLine()).ToString() + ")";
      else if (isPar())
        ret = new StringBuffer().append("par(").append(asPar()).ToString() + ")";
      else if (isBeforeElem())
        ret = "beforeElem";
      else
        throw SchemaException.err ();
      return ret;
    }
    
    public virtual bool eq (LineType obj)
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
      bool ret = obj is LineType && eq ((LineType)obj);
      return ret;
    }

    public override int GetHashCode ()
    {
      if (hash == 0)
      {
        // Seeds the hash from the tag. Tag 0 gives 1601, tag 1 gives 1*(-78)+1601 = 1523, tag 2
        // gives 2*(-77)+1601 = 1447, tag 3 gives 3*(-76)+1601 = 1373 and tag 4 gives 4*(-75)+1601
        // = 1301.
        int hashCode = variant*(variant - 79) + 1601;
        if (value != null) {
          object o;
          hashCode ^= ((o = value) is string) ? com.ms.vjsharp.lang.StringImpl.hashCode ((string)o) : o.GetHashCode ();
        }
        else
          hashCode ^= TYPE_HASH;
        // 0 stays reserved for "not computed", so a computed 0 is stored as TYPE_HASH.
        hash = hashCode == 0 ? TYPE_HASH : hashCode;
      }

      return hash;
    }
    
    public virtual System.Object MemberwiseClone ()
    {
    	// The shallow copy shares the payload reference and the cached hash. A copy of the
    	// before-elem constant is a different reference but still equal under eq.
    	com.ms.vjsharp.lang.ObjectImpl.clone (this);
    	System.Object ret = base.MemberwiseClone ();
    	return ret;
    }
  }

}

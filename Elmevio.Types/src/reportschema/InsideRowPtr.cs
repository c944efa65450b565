/*
 * Pairs an int row with an RSLinePtrOptions value in an immutable record. create accepts any row
 * but rejects a null cols. setRow and setCols each return a new instance with one field replaced,
 * leaving the original as it was. Two instances are equal when the rows match exactly and the cols
 * match under RSLinePtrOptions.eq. The hash combines both fields and is computed on first use,
 * then cached.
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
  
  public class InsideRowPtr : System.Object, schema.runtime.datatypes.ImmObject
  {
    // ============================== TYPE OPERATION ==============================
    
    private const  int   TYPE_HASH                       = -1106764304;
    /// <summary>
    /// 0 marks the hash as not yet computed; GetHashCode overwrites it on first use.
    /// </summary>
    private        int   hash                            = 0;
    private readonly int row;
    private readonly RSLinePtrOptions cols;
    
    private InsideRowPtr (int row, RSLinePtrOptions cols)
    {
      this.row = row;
      this.cols = cols;
    }
    
    // ============================== CONSTRUCTORS ==============================
    
    public static InsideRowPtr create (int row, RSLinePtrOptions cols)
    {
      // This check always passes, so row is not range-checked and negative values are kept as
      // given.
      SchemaException.ensure (true);
      SchemaException.ensure (cols != null);
      
      InsideRowPtr ret = new InsideRowPtr (row, cols);
      
      return ret;
    }
    
    public virtual int getRow ()
    {
      int ret = row;
      return ret;
    }
    
    public virtual RSLinePtrOptions getCols ()
    {
      RSLinePtrOptions ret = cols;
      return ret;
    }
    
    // ============================== MODIFIERS ==============================

    public virtual InsideRowPtr setRow (int row)
    {
      SchemaException.ensure (true);
      
      // The copy starts with hash 0, so its hash is worked out again from the new row.
      InsideRowPtr ret = new InsideRowPtr (row, cols);
      
      return ret;
    }

    public virtual InsideRowPtr setCols (RSLinePtrOptions cols)
    {
      SchemaException.ensure (cols != null);
      
      InsideRowPtr ret = new InsideRowPtr (row, cols);
      
      return ret;
    }
    
    // ============================== QUERIES ==============================

    public override bool Equals (object obj)
    {
      bool ret = obj is InsideRowPtr && eq ((InsideRowPtr)obj);
      return ret;
    }

    public virtual bool eq (InsideRowPtr obj)
    {
      bool res;
      if (obj == null)
        res = false;
      else if (this == obj)
        res = true;
      else
        res = eqRow (this, obj) && eqCols (this, obj);
      return res;
    }
    
    private static bool eqRow (InsideRowPtr o1, InsideRowPtr o2)
    {
      int v1 = o1.getRow (), v2 = o2.getRow ();
      bool res = v1 == v2;
      return res;
    }

    private static bool eqCols (InsideRowPtr o1, InsideRowPtr o2)
    {
      RSLinePtrOptions v1 = o1.getCols (), v2 = o2.getCols ();
      bool res = v1 == null ? v2 == null : v2 != null && v1.eq (v2);
      return res;
    }
    
    public override string ToString ()
    {
      StringBuffer buf = new StringBuffer ();
      buf.append ("{");
      buf.append ("row=");
      buf.append (getRow ());
      buf.append (", ");
      buf.append ("cols=");
      buf.append (getCols ());
      buf.append ("}");
      string ret = buf.ToString ();
      return ret;
    }
    
    public override int GetHashCode ()
    {
      if (hash == 0)
      {
        int hashCode = TYPE_HASH;
        // The row enters the hash plus a fixed offset; for row 0 its contribution is the offset
        // alone.
        hashCode ^= (int)row + 1227387530;
        // cols is non-null in every instance made by create or setCols, so its GetHashCode is
        // called here without a null guard.
        hashCode ^= (int)cols.GetHashCode () + -606139325;
        // A computed 0 is stored as TYPE_HASH so that 0 keeps meaning "not computed".
        hash = hashCode == 0 ? TYPE_HASH : hashCode;
      }

      return hash;
    }
    
    public virtual System.Object MemberwiseClone ()
    {
    	// Returns a shallow copy that shares cols and the cached hash with this instance.
    	com.ms.vjsharp.lang.ObjectImpl.clone (this);
    	System.Object ret = base.MemberwiseClone ();
    	return ret;
    }
  }

}

/*
 * Wraps an ObjectArray as an immutable list of Length values. Each modifier hands the work to the
 * matching ObjectArray call and wraps the returned array in a new LengthArray, leaving this one
 * untouched. get casts elements back to Length. add, put and insert refuse null elements. Equality
 * and hashing are delegated entirely to the wrapped ObjectArray.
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
  
  public class LengthArray : System.Object, schema.runtime.datatypes.ImmObject
  {
    // ============================== TYPE OPERATION ==============================
    
    private readonly ObjectArray arr;
    
    /// <summary>
    /// Shared empty instance; it can be shared because no method changes a LengthArray in place.
    /// </summary>
    public static readonly LengthArray EMPTY = new LengthArray (ObjectArray.ZERO);
    
    private LengthArray (ObjectArray arr)
    {
      this.arr = arr;
    }
    
    // ============================== CONSTRUCTORS ==============================
    
    public LengthArray ()
      : this (ObjectArray.ZERO)
    {
    }
    
    // ============================== QUERIES ==============================

    public virtual bool eq (LengthArray obj)
    {
      // Delegates to ObjectArray.Equals, so elements are compared by whatever rule that class
      // applies.
      bool ret = arr.Equals (obj.arr);
      return ret;
    }

    public override bool Equals (object obj)
    {
      bool ret = obj is LengthArray && eq ((LengthArray)obj);
      return ret;
    }
    
    // ============================== MODIFIERS ==============================

    public virtual int size ()
    {
      int ret = arr.size ();
      return ret;
    }
    
    public virtual LengthArray add (Length elem)
    {
      // Null elements are rejected here. remove and move take only indexes, so index handling is
      // left to ObjectArray.
      SchemaException.ensure (elem != null);
      LengthArray ret = new LengthArray (arr.add ((object)elem));
      return ret;
    }
    
    public virtual LengthArray put (int i, Length elem)
    {
      SchemaException.ensure (elem != null);
      LengthArray ret = new LengthArray (arr.put (i, (object)elem));
      return ret;
    }
    
    public virtual LengthArray insert (int pos, Length elem)
    {
      SchemaException.ensure (elem != null);
      LengthArray ret = new LengthArray (arr.insert (pos, (object)elem));
      return ret;
    }
    
    public virtual LengthArray remove (int index)
    {
      LengthArray ret = new LengthArray (arr.remove (index));
      return ret;
    }
    
    public virtual LengthArray move (int oldpos, int newpos)
    {
      LengthArray ret = new LengthArray (arr.move (oldpos, newpos));
      return ret;
    }
    
    public virtual LengthArray concat (LengthArray obj)
    {
      // Builds the result by repeated add starting from this, creating one new LengthArray per
      // element. For example, [a] concat [b, c] passes through [a, b] to [a, b, c]. When obj is
      // empty, this same instance is returned.
      LengthArray ret = this;
      for (int i = 0; i < obj.size (); i++)
        ret = ret.add (obj.get (i));
      return ret;
    }
    
    // ============================== QUERIES ==============================
    
    public virtual Length get (int ix)
    {
      // Elements only enter through add, put and insert, which take Length, so the cast matches
      // what was stored.
      Length ret = (Length)arr.get (ix);
      return ret;
    }
    
    public virtual int find (Length elem)
    {
      // The result comes straight from ObjectArray.find, including whatever value it uses for "not
      // found".
      int ret = arr.find ((object)elem);
      return ret;
    }
    
    public override string ToString ()
    {
      StringBuffer buf = new StringBuffer ();
      buf.append ("[");
      for (int i = 0; i < size (); i++) {
        buf.append (get (i));
        // The separator goes only between elements, so three elements print as [x, y, z] and an
        // empty array prints [].
        if (i < size () - 1)
          buf.append (", ");
      }
      buf.append ("]");
      string ret = buf.ToString ();
      return ret;
    }
    
    public override int GetHashCode ()
    {
    // No hash is cached here; every call asks the wrapped ObjectArray.
    int ret = arr.GetHashCode ();
      return ret;
    }
    
    public virtual System.Object MemberwiseClone ()
    {
    	com.ms.vjsharp.lang.ObjectImpl.clone (this);
    	System.Object ret = base.MemberwiseClone ();
    	return ret;
    }
  }

}

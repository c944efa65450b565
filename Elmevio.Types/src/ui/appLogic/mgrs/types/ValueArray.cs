/*
 * Immutable list of non-null StringInput values backed by a private ObjectArray. Each change
 * method (add, put, insert, remove, move) returns a new ValueArray around whatever the matching
 * arr call returns, and this wrapper keeps its own arr reference. concat is built on add. Equality
 * and hashing are delegated to the wrapped array.
 */
using System;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.@internal; // specific imports for schema library
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using ocean.common;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
using java.lang;
using java.io;
using java.util; // imports corresponding to those used in Java declarations
using elmevio.ui.appLogic.dialog.types; // package in this application
namespace elmevio.ui.appLogic.mgrs.types
{
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ValueArray : ImmObject
  {
    /// <summary>
    /// Filled only through the StringInput-typed methods below, which is why the cast in get holds.
    /// </summary>
    private readonly ObjectArray arr;
    private ValueArray(ObjectArray arr) : base()
    {
      {
        this.arr = arr;
      }
    }
    /// <summary>
    /// Starts from ObjectArray.ZERO. EMPTY is one shared instance made this way.
    /// </summary>
    public ValueArray() : this(ObjectArray.ZERO)
    {
    }
    public override bool Equals(object obj)
    {
      int cond;
      cond = !(obj is ValueArray) || !eq((ValueArray)((ValueArray)obj))?(0):1;
      bool _result = cond != 0;
      return _result;
    }
    /// <summary>
    /// obj must be non-null, because reading obj.arr on null throws NullReferenceException. Equals
    /// filters out null and other types before calling this.
    /// </summary>
    public virtual bool eq(ValueArray obj)
    {
      bool _result = arr.Equals(obj.arr);
      return _result;
    }
    public virtual int size()
    {
      int _result = arr.size();
      return _result;
    }
    public virtual ValueArray add(elmevio.ui.appLogic.dialog.types.StringInput elem)
    {
      int cond;
      // Null elements are rejected by SchemaException.ensure here, and put and insert do the same.
      cond = elem == null?(0):1;
      SchemaException.ensure(cond != 0);
      ValueArray _result = new ValueArray(arr.add(elem));
      return _result;
    }
    public virtual ValueArray put(int i, elmevio.ui.appLogic.dialog.types.StringInput elem)
    {
      int cond;
      cond = elem == null?(0):1;
      SchemaException.ensure(cond != 0);
      ValueArray _result = new ValueArray(arr.put(i, elem));
      return _result;
    }
    public virtual ValueArray insert(int pos, elmevio.ui.appLogic.dialog.types.StringInput elem)
    {
      int cond;
      cond = elem == null?(0):1;
      SchemaException.ensure(cond != 0);
      ValueArray _result = new ValueArray(arr.insert(pos, elem));
      return _result;
    }
    public virtual ValueArray remove(int index)
    {
      ValueArray _result = new ValueArray(arr.remove(index));
      return _result;
    }
    public virtual ValueArray move(int oldpos, int newpos)
    {
      ValueArray _result = new ValueArray(arr.move(oldpos, newpos));
      return _result;
    }
    public virtual ValueArray concat(ValueArray obj)
    {
      // Appends obj's elements one at a time through add, so each element passes the null check
      // again. When obj is empty, this very instance is returned.
      ValueArray result = this;
      int j1;
      for (j1 = 0;j1 < obj.size();j1++)
      {
        result = result.add(obj.get(j1));
      }
      return result;
    }
    public virtual elmevio.ui.appLogic.dialog.types.StringInput get(int ix)
    {
      elmevio.ui.appLogic.dialog.types.StringInput _tmp_2 = (elmevio.ui.appLogic.dialog.types.StringInput)arr.get(ix);
      elmevio.ui.appLogic.dialog.types.StringInput _result = _tmp_2;
      return _result;
    }
    public virtual int find(elmevio.ui.appLogic.dialog.types.StringInput elem)
    {
      // Delegates to arr.find, so the value returned when elem is absent is whatever ObjectArray
      // reports.
      int _result = arr.find(elem);
      return _result;
    }
    public override string ToString()
    {
      StringBuffer sb = new StringBuffer();
      sb.append("[");
      int i1;
      for (i1 = 0;i1 < size();i1++)
      {
        sb.append(get(i1));
        // The separator goes only between elements, so two entries print as "[x, y]" using each
        // StringInput's ToString, and an empty array prints as "[]".
        if (i1 < size() - 1)
        {
          sb.append(", ");
        }
      }
      sb.append("]");
      return (sb.ToString());
    }
    public override int GetHashCode()
    {
      int _result = arr.GetHashCode();
      return _result;
    }
    /// <summary>
    /// Calls ObjectImpl.clone on this, then returns base.MemberwiseClone's shallow copy, which
    /// shares the same arr.
    /// </summary>
    [JavaFlags(4227076)][JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public new virtual object MemberwiseClone()
    {
      ObjectImpl.clone(this);
      return base.MemberwiseClone();
    }
    public static readonly ValueArray EMPTY = new ValueArray();
  }
}

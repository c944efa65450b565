/*
 * Immutable list of non-null strings backed by a private ObjectArray. Each change method (add,
 * put, insert, remove, move) returns a new StringArray around whatever the matching arr call
 * returns, and this wrapper keeps its own arr reference. concat is built on add. Equality and
 * hashing are delegated to the wrapped array.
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
  public class StringArray : ImmObject
  {
    /// <summary>
    /// Filled only through the string-typed methods below, which is why the cast to string in get
    /// holds.
    /// </summary>
    private readonly ObjectArray arr;
    private StringArray(ObjectArray arr) : base()
    {
      {
        this.arr = arr;
      }
    }
    /// <summary>
    /// Starts from ObjectArray.ZERO. EMPTY is one shared instance made this way.
    /// </summary>
    public StringArray() : this(ObjectArray.ZERO)
    {
    }
    public override bool Equals(object obj)
    {
      int cond;
      cond = !(obj is StringArray) || !eq((StringArray)((StringArray)obj))?(0):1;
      bool _result = cond != 0;
      return _result;
    }
    /// <summary>
    /// obj must be non-null, because reading obj.arr on null throws NullReferenceException. Equals
    /// filters out null and other types before calling this.
    /// </summary>
    public virtual bool eq(StringArray obj)
    {
      bool _result = arr.Equals(obj.arr);
      return _result;
    }
    public virtual int size()
    {
      int _result = arr.size();
      return _result;
    }
    public virtual StringArray add(string elem)
    {
      int cond;
      // Null elements are rejected by SchemaException.ensure here, and put and insert do the same.
      cond = elem == null?(0):1;
      SchemaException.ensure(cond != 0);
      StringArray _result = new StringArray(arr.add(elem));
      return _result;
    }
    public virtual StringArray put(int i, string elem)
    {
      int cond;
      cond = elem == null?(0):1;
      SchemaException.ensure(cond != 0);
      StringArray _result = new StringArray(arr.put(i, elem));
      return _result;
    }
    public virtual StringArray insert(int pos, string elem)
    {
      int cond;
      cond = elem == null?(0):1;
      SchemaException.ensure(cond != 0);
      StringArray _result = new StringArray(arr.insert(pos, elem));
      return _result;
    }
    public virtual StringArray remove(int index)
    {
      StringArray _result = new StringArray(arr.remove(index));
      return _result;
    }
    public virtual StringArray move(int oldpos, int newpos)
    {
      StringArray _result = new StringArray(arr.move(oldpos, newpos));
      return _result;
    }
    public virtual StringArray concat(StringArray obj)
    {
      // Appends obj's elements one at a time through add, so each element passes the null check
      // again. When obj is empty, this very instance is returned.
      StringArray result = this;
      int j1;
      for (j1 = 0;j1 < obj.size();j1++)
      {
        result = result.add(obj.get(j1));
      }
      return result;
    }
    public virtual string get(int ix)
    {
      string _tmp_2 = (string)arr.get(ix);
      string _result = _tmp_2;
      return _result;
    }
    public virtual int find(string elem)
    {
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
        // The separator goes only between elements, so ["a","b"] prints as "[a, b]" and an empty
        // array prints as "[]".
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
    public static readonly StringArray EMPTY = new StringArray();
  }
}

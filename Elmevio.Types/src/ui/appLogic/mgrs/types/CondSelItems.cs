/*
 * Immutable list of CondSelItem values kept in an ObjectArray. Each change calls the matching
 * ObjectArray operation and wraps its result in a new CondSelItems, and the arr field of the
 * original instance is never reassigned. Elements added through add, put and insert must be
 * non-null, and get casts stored objects back to CondSelItem. Equality and hashing are delegated
 * to the array.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.lang;
using java.lang.reflect;
using java.util;
using schema.runtime;
using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal;
using schema.runtime.@internal.datatypes;
using ocean.common;

namespace elmevio.ui.appLogic.mgrs.types
{
  [JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class CondSelItems : ImmObject
  {
    /// <summary>
    /// Shared empty list, with the same contents as new CondSelItems().
    /// </summary>
    public static readonly CondSelItems EMPTY = new CondSelItems();
    private readonly ObjectArray arr;
    public CondSelItems() : this(ObjectArray.ZERO)
    {
    }

    private CondSelItems(ObjectArray arr)
    {
      this.arr = arr;
    }

    /// <summary>
    /// obj must not be null, because its arr is read directly; the arrays' Equals decides the
    /// result.
    /// </summary>
    public virtual bool eq(CondSelItems obj)
    {
      bool equal = this.arr.Equals(obj.arr);
      bool result = equal;
      return result;
    }

    public override bool Equals(object obj)
    {
      bool equal;
      if (obj is CondSelItems)
      {
        CondSelItems other = (CondSelItems)obj;
        bool compared = this.eq(other);
        equal = compared;
      }
      else
      {
        equal = false;
      }
      bool isEqual = equal;
      int flag;
      if (isEqual)
      {
        flag = 1;
      }
      else
      {
        flag = 0;
      }
      bool result = flag != 0;
      return result;
    }

    public virtual int size()
    {
      int result = this.arr.size();
      return result;
    }

    public virtual CondSelItems add(CondSelItem elem)
    {
      bool hasElem = elem != null;
      SchemaException.ensure(hasElem);
      // Returns a new wrapper around the array returned by arr.add; this instance's arr field
      // stays as it was.
      CondSelItems updated = new CondSelItems(this.arr.add(elem));
      return updated;
    }

    public virtual CondSelItems put(int i, CondSelItem elem)
    {
      bool hasElem = elem != null;
      SchemaException.ensure(hasElem);
      CondSelItems updated = new CondSelItems(this.arr.put(i, elem));
      return updated;
    }

    public virtual CondSelItems insert(int pos, CondSelItem elem)
    {
      bool hasElem = elem != null;
      SchemaException.ensure(hasElem);
      CondSelItems updated = new CondSelItems(this.arr.insert(pos, elem));
      return updated;
    }

    /// <summary>
    /// No element check is needed here; the index range is handled by ObjectArray.remove.
    /// </summary>
    public virtual CondSelItems remove(int index)
    {
      CondSelItems updated = new CondSelItems(this.arr.remove(index));
      return updated;
    }

    public virtual CondSelItems move(int oldpos, int newpos)
    {
      CondSelItems updated = new CondSelItems(this.arr.move(oldpos, newpos));
      return updated;
    }

    /// <summary>
    /// Appends obj's elements in order through add, so each one is null-checked again and a new
    /// wrapper is made per element; an empty obj returns this itself.
    /// </summary>
    public virtual CondSelItems concat(CondSelItems obj)
    {
      CondSelItems result = this;
      for (int i = 0; i < obj.size(); i++)
      {
        CondSelItem elem = obj.@get(i);
        result = result.add(elem);
      }
      return result;
    }

    public virtual CondSelItem get(int ix)
    {
      // The array holds plain objects, so each read is cast back to CondSelItem.
      object stored = this.arr.@get(ix);
      CondSelItem result = (CondSelItem)stored;
      return result;
    }

    public virtual int find(CondSelItem elem)
    {
      int position = this.arr.find(elem);
      return position;
    }

    /// <summary>
    /// Prints [a, b], with a comma only between items; an empty list prints [].
    /// </summary>
    public override string ToString()
    {
      StringBuffer stringBuffer = new StringBuffer();
      stringBuffer.append("[");
      for (int i = 0; i < this.size(); i++)
      {
        CondSelItem item = this.@get(i);
        stringBuffer.append(item);
        bool notLast = i < this.size() - 1;
        if (notLast)
        {
          stringBuffer.append(", ");
        }
      }
      stringBuffer.append("]");
      string result = stringBuffer.ToString();
      return result;
    }

    public override int GetHashCode()
    {
      // Not cached and not mixed with a type constant, so it agrees with eq, which also defers to
      // the array.
      int code = this.arr.GetHashCode();
      int result = code;
      return result;
    }

    [JavaFlags(4227076)]
    [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
    public virtual object MemberwiseClone()
    {
      ObjectImpl.clone(this);
      object result = base.MemberwiseClone();
      return result;
    }
  }
}

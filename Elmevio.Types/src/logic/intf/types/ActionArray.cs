/*
 * Wraps an ObjectArray as an immutable list of MouseContextAction. Each modifying call passes the
 * request to the matching ObjectArray method and wraps the returned array in a new ActionArray,
 * leaving the receiver as it was. The add, put and insert methods reject null elements first.
 * Equality and hashing defer entirely to the underlying array.
 */
using System;

using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using com.ms.vjsharp.lang;
using java.lang;

namespace elmevio.logic.intf.types
{

public class ActionArray : ImmObject
{

  /// <summary>
  /// Shared empty list, built on ObjectArray.ZERO.
  /// </summary>
  public static readonly ActionArray EMPTY = new ActionArray();

  readonly ObjectArray arr;

  ActionArray(ObjectArray arr)
  {

    this.arr = arr;
  }

  public ActionArray() : this(ObjectArray.ZERO)
  {
  }

  public virtual bool eq(ActionArray obj)
  {

    // Equality follows ObjectArray.Equals on the wrapped arrays.
    bool res = arr.Equals(obj.arr);

    return res;
  }

  public override bool Equals(object obj)
  {

    bool res = obj is ActionArray && this.eq((ActionArray)obj);

    return res;
  }

  public virtual int size()
  {

    int res = arr.size();

    return res;
  }

  public virtual ActionArray add(MouseContextAction elem)
  {

    // Nulls are rejected here, and in put and insert, before reaching the underlying array.
    SchemaException.ensure(elem != null);

    ActionArray obj = new ActionArray(arr.add((object)elem));


    return obj;
  }

  public virtual ActionArray put(int i, MouseContextAction elem)
  {

    SchemaException.ensure(elem != null);

    ActionArray obj = new ActionArray(arr.put(i, (object)elem));


    return obj;
  }

  public virtual ActionArray insert(int pos, MouseContextAction elem)
  {

    SchemaException.ensure(elem != null);

    ActionArray obj = new ActionArray(arr.insert(pos, (object)elem));


    return obj;
  }

  public virtual ActionArray remove(int index)
  {

    ActionArray obj = new ActionArray(arr.remove(index));


    return obj;
  }

  public virtual ActionArray move(int oldpos, int newpos)
  {

    ActionArray obj = new ActionArray(arr.move(oldpos, newpos));


    return obj;
  }

  /// <summary>
  /// Appends the argument's elements one at a time through add, creating a new wrapper at each
  /// step. For example, concatenating a 2-element list onto a 3-element list yields 5 elements in
  /// order. An empty argument returns this unchanged.
  /// </summary>
  public virtual ActionArray concat(ActionArray obj)
  {

    ActionArray res = this;

    for (int i = 0; i < obj.size(); i ++)
    {

      res = res.add(obj.get(i));
    }

    return res;
  }

  public virtual MouseContextAction get(int ix)
  {

    // The cast relies on add, put and insert being the only ways elements get in.
    MouseContextAction res = (MouseContextAction) arr.get(ix);

    return res;
  }

  public virtual int find(MouseContextAction elem)
  {

    int res = arr.find((object)elem);

    return res;
  }

  public override string ToString()
  {

    StringBuffer sb = new StringBuffer();

    sb.append("[");

    for (int i = 0; i < size(); i ++)
    {

      sb.append((object)get(i));

      // Writes a separator between elements but not after the last one, so two items print as "[a,
      // b]".
      if (i < size() - 1)
      {

        sb.append(", ");
      }
    }

    sb.append("]");

    string res = sb.ToString();

    return res;
  }

  public override int GetHashCode()
  {

    int res = arr.GetHashCode();

    return res;
  }
}

} // End of namespace elmevio.logic.intf.types

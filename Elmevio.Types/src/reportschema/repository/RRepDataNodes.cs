/*
 * Immutable ordered list of RRepDataNode values backed by an ObjectArray. Each change method (add,
 * put, insert, remove, move, concat) wraps the array that the matching ObjectArray call returns in
 * a new list and leaves this instance as it was. Equality and hashing are delegated to the backing
 * array.
 */
using System;

using java.lang;

using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

using StringBuffer = java.lang.StringBuffer;

namespace elmevio.reportschema.repository
{
  public class RRepDataNodes : ImmObject
  {
    /// <summary>
    /// Shared empty list; the public constructor builds an equivalent empty list over
    /// ObjectArray.ZERO.
    /// </summary>
    public static readonly RRepDataNodes EMPTY = new RRepDataNodes();
    private readonly ObjectArray arr;

    private RRepDataNodes(ObjectArray arr)
    {
      this.arr = arr;
    }

    public RRepDataNodes()
      : this(ObjectArray.ZERO)
    {
    }

    /// <summary>
    /// Compares the backing arrays; obj must not be null, since its arr field is read without a
    /// check.
    /// </summary>
    public virtual bool eq(RRepDataNodes obj)
    {
      bool result = this.arr.Equals(obj.arr);
      return result;
    }

    public override bool Equals(object obj)
    {
      bool result = obj is RRepDataNodes && this.eq((RRepDataNodes)obj);
      return result;
    }

    public virtual int size()
    {
      int result = this.arr.size();
      return result;
    }

    /// <summary>
    /// Rejects a null element before appending. put and insert apply the same check, so no null
    /// entry enters the list through these methods.
    /// </summary>
    public virtual RRepDataNodes add(RRepDataNode elem)
    {
      SchemaException.ensure(elem != null);
      RRepDataNodes result = new RRepDataNodes(this.arr.add(elem));
      return result;
    }

    public virtual RRepDataNodes put(int i, RRepDataNode elem)
    {
      SchemaException.ensure(elem != null);
      RRepDataNodes result = new RRepDataNodes(this.arr.put(i, elem));
      return result;
    }

    public virtual RRepDataNodes insert(int pos, RRepDataNode elem)
    {
      SchemaException.ensure(elem != null);
      RRepDataNodes result = new RRepDataNodes(this.arr.insert(pos, elem));
      return result;
    }

    public virtual RRepDataNodes remove(int index)
    {
      RRepDataNodes result = new RRepDataNodes(this.arr.remove(index));
      return result;
    }

    public virtual RRepDataNodes move(int oldpos, int newpos)
    {
      RRepDataNodes result = new RRepDataNodes(this.arr.move(oldpos, newpos));
      return result;
    }

    /// <summary>
    /// Appends obj's elements one at a time through add, so each one passes the null check and a
    /// new list is built per element. For example, [a] concat [b, c] yields [a, b, c], and an empty
    /// obj returns this same instance.
    /// </summary>
    public virtual RRepDataNodes concat(RRepDataNodes obj)
    {
      RRepDataNodes rRepDataNodes = this;
      for (int i = 0; i < obj.size(); i++)
      {
        rRepDataNodes = rRepDataNodes.add(obj.get(i));
      }
      return rRepDataNodes;
    }

    public virtual RRepDataNode get(int ix)
    {
      RRepDataNode rRepDataNode = (RRepDataNode)this.arr.get(ix);
      return rRepDataNode;
    }

    public virtual int find(RRepDataNode elem)
    {
      int result = this.arr.find(elem);
      return result;
    }

    /// <summary>
    /// Renders as [x, y] using each node's ToString, with a separator only between elements; an
    /// empty list gives [].
    /// </summary>
    public override string ToString()
    {
      StringBuffer stringBuffer = new StringBuffer();
      stringBuffer.append("[");
      for (int i = 0; i < this.size(); i++)
      {
        stringBuffer.append(this.get(i));
        if (i < this.size() - 1)
        {
          stringBuffer.append(", ");
        }
      }
      stringBuffer.append("]");
      return stringBuffer.ToString();
    }

    public override int GetHashCode()
    {
      int result = this.arr.GetHashCode();
      return result;
    }
  }
}

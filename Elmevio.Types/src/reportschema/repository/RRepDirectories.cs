/*
 * Immutable ordered list of RRepDirectory values over an ObjectArray, used by RRepDirectory for
 * its child directories. Every change method passes the result of the array operation to the
 * private constructor and returns that new list, so callers must keep the returned value. Equals
 * and GetHashCode defer to the array.
 */
using System;

using java.lang;

using schema.runtime.datatypes;
using schema.runtime.err;
using schema.runtime.@internal.datatypes;

using StringBuffer = java.lang.StringBuffer;

namespace elmevio.reportschema.repository
{
  public class RRepDirectories : ImmObject
  {
    /// <summary>
    /// Shared empty instance; like the public constructor, it wraps ObjectArray.ZERO.
    /// </summary>
    public static readonly RRepDirectories EMPTY = new RRepDirectories();
    private readonly ObjectArray arr;

    private RRepDirectories(ObjectArray arr)
    {
      this.arr = arr;
    }

    public RRepDirectories()
      : this(ObjectArray.ZERO)
    {
    }

    /// <summary>
    /// Compares the backing arrays; obj must be non-null, because obj.arr is read directly.
    /// </summary>
    public virtual bool eq(RRepDirectories obj)
    {
      bool result = this.arr.Equals(obj.arr);
      return result;
    }

    public override bool Equals(object obj)
    {
      bool result = obj is RRepDirectories && this.eq((RRepDirectories)obj);
      return result;
    }

    public virtual int size()
    {
      int result = this.arr.size();
      return result;
    }

    /// <summary>
    /// A null directory fails SchemaException.ensure. put and insert carry the same check, which
    /// keeps nulls out of the list.
    /// </summary>
    public virtual RRepDirectories add(RRepDirectory elem)
    {
      SchemaException.ensure(elem != null);
      RRepDirectories result = new RRepDirectories(this.arr.add(elem));
      return result;
    }

    public virtual RRepDirectories put(int i, RRepDirectory elem)
    {
      SchemaException.ensure(elem != null);
      RRepDirectories result = new RRepDirectories(this.arr.put(i, elem));
      return result;
    }

    public virtual RRepDirectories insert(int pos, RRepDirectory elem)
    {
      SchemaException.ensure(elem != null);
      RRepDirectories result = new RRepDirectories(this.arr.insert(pos, elem));
      return result;
    }

    /// <summary>
    /// remove and move take only indexes; any check on their range is left to ObjectArray.
    /// </summary>
    public virtual RRepDirectories remove(int index)
    {
      RRepDirectories result = new RRepDirectories(this.arr.remove(index));
      return result;
    }

    public virtual RRepDirectories move(int oldpos, int newpos)
    {
      RRepDirectories result = new RRepDirectories(this.arr.move(oldpos, newpos));
      return result;
    }

    /// <summary>
    /// Builds the result by repeated add starting from this list, so this list's elements come
    /// first, followed by obj's. Concatenating [d1] with [d2] gives [d1, d2].
    /// </summary>
    public virtual RRepDirectories concat(RRepDirectories obj)
    {
      RRepDirectories rRepDirectories = this;
      for (int i = 0; i < obj.size(); i++)
      {
        rRepDirectories = rRepDirectories.add(obj.get(i));
      }
      return rRepDirectories;
    }

    public virtual RRepDirectory get(int ix)
    {
      RRepDirectory rRepDirectory = (RRepDirectory)this.arr.get(ix);
      return rRepDirectory;
    }

    public virtual int find(RRepDirectory elem)
    {
      int result = this.arr.find(elem);
      return result;
    }

    /// <summary>
    /// Output looks like [x, y]; the test i &lt; size() - 1 keeps a separator off the last element.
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

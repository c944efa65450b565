/*
 * Immutable list of non-null strings built on ObjectArray. Every change method returns a new
 * RelNameArray wrapping the array that ObjectArray returns, and the receiver keeps its contents.
 * Equality and hashing are delegated to the wrapped ObjectArray.
 */
using System;
using System.Text;

using schema.runtime.@internal.datatypes;
using schema.runtime.datatypes;
using schema.runtime.err;

namespace elmevio.ufn.impl.types{
  [Serializable]
  public class RelNameArray: ImmObject
  {
    readonly private ObjectArray arr;

    /// <summary>
    /// Shared empty instance built on ObjectArray.ZERO, the same starting point that the public
    /// parameterless constructor uses.
    /// </summary>
    public static readonly RelNameArray EMPTY = new RelNameArray();

    ///////////////////////
    //implementace
    ///////////////////////

    // konstrukcni metoda pro storu
    private RelNameArray(ObjectArray arr): base()
    {
      this.arr = arr;
    }

    ///////////////////////
    // rozhrani
    ///////////////////////

    public RelNameArray(): this(ObjectArray.ZERO)
    {
    }

    public virtual bool eq(RelNameArray obj)
    {
      // Reads obj.arr without a null check, so callers must pass a non-null argument; Equals
      // screens out null through its is test.
      bool result = arr.Equals(obj.arr);
      return result;
    }

    public override bool Equals(Object obj)
    {
      bool result = obj is RelNameArray && eq((RelNameArray)obj);
      return result;
    }

    public virtual int size()
    {
      int result = arr.size();
      return result;
    }

    public virtual RelNameArray add(string elem)
    {
      SchemaException.ensure(elem != null);

      RelNameArray result = new RelNameArray(arr.add((Object)elem));
      return result;
    }

    public virtual RelNameArray put(int i, string elem)
    {
      SchemaException.ensure(elem != null);

      RelNameArray result = new RelNameArray(arr.put(i, (Object)elem));
      return result;
    }

    public virtual RelNameArray insert(int pos, string elem)
    {
      SchemaException.ensure(elem != null);

      RelNameArray result = new RelNameArray(arr.insert(pos, (Object)elem));
      return result;
    }

    public virtual RelNameArray remove(int index)
    {
      RelNameArray result = new RelNameArray(arr.remove(index));
      return result;
    }

    public virtual RelNameArray move(int oldpos, int newpos)
    {
      RelNameArray result = new RelNameArray(arr.move(oldpos, newpos));
      return result;
    }

    public virtual RelNameArray concat(RelNameArray obj)
    {
      RelNameArray result = this;
      // Appends one element at a time, starting from this, so concatenating an empty array returns
      // this very instance, and concatenating [a, b] with [c] yields [a, b, c].
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    public virtual string get(int ix)
    {
      // The cast holds because add, put and insert store only strings.
      string result = (string)arr.get(ix);
      return result;
    }

    public virtual int find(string elem)
    {
      int result = arr.find((Object)elem);
      return result;
    }

    public override string ToString()
    {
      StringBuilder sb = new StringBuilder();
      sb.Append("[");
      for (int i = 0; i < size(); i++) {
        sb.Append(get(i));
        // The separator goes only between elements: [a, b] prints as "[a, b]", and an empty array
        // prints as "[]".
        if (i < size() - 1) {
          sb.Append(", ");
        }
      }
      sb.Append("]");
      string result = sb.ToString();
      return result;
    }

    public override int GetHashCode()
    {
      int result = arr.GetHashCode();
      return result;
    }
  }
}

/*
 * Immutable, ordered list of RenderDocPage values wrapped around an ObjectArray. Every change
 * (add, put, insert, remove, move, concat) builds a new instance around the array that ObjectArray
 * returns and leaves the receiver's field untouched, so callers must keep the returned value.
 * Equality and hashing both come from the backing array, which keeps the two consistent with each
 * other.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RenderDocPages : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty list built on ObjectArray.ZERO; the public constructor yields an equal value.
    /// </summary>
    public static readonly elmevio.renderschema.RenderDocPages EMPTY = new RenderDocPages();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private RenderDocPages(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public RenderDocPages() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(RenderDocPages obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is RenderDocPages && eq((RenderDocPages) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Null elements are rejected through SchemaException.ensure before they reach the array; put
    /// and insert below apply the same rule, while remove and move take only indexes.
    /// </summary>
    public virtual elmevio.renderschema.RenderDocPages add(elmevio.renderschema.RenderDocPage elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RenderDocPages(arr.add((object) elem));
    }

    public virtual elmevio.renderschema.RenderDocPages put(int i, elmevio.renderschema.RenderDocPage elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RenderDocPages(arr.put(i, (object) elem));
    }

    public virtual elmevio.renderschema.RenderDocPages insert(int pos, elmevio.renderschema.RenderDocPage elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new RenderDocPages(arr.insert(pos, (object) elem));
    }

    public virtual elmevio.renderschema.RenderDocPages remove(int index) {
      return new RenderDocPages(arr.remove(index));
    }

    public virtual elmevio.renderschema.RenderDocPages move(int oldpos, int newpos) {
      return new RenderDocPages(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Appends the argument's pages one by one through add, so each passes the null check again;
    /// for example, 3 pages concatenated with 2 takes two add calls and returns 5 pages, while an
    /// empty argument returns this very instance.
    /// </summary>
    public virtual elmevio.renderschema.RenderDocPages concat(elmevio.renderschema.RenderDocPages obj) {
      elmevio.renderschema.RenderDocPages result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    public virtual elmevio.renderschema.RenderDocPage get(int ix) {
      return (elmevio.renderschema.RenderDocPage) arr.get(ix);
    }

    public virtual int find(elmevio.renderschema.RenderDocPage elem) {
      return arr.find((object) elem);
    }

    /// <summary>
    /// Joins each page's string form with ", " inside brackets, so two pages a and b print as "[a,
    /// b]" and an empty list as "[]".
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < size(); i++) {
        buffer.append((object) get(i));
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    /// <summary>
    /// Uses the array's hash, so lists that are equal under eq, which also compares the arrays,
    /// hash alike.
    /// </summary>
    public override int GetHashCode() {
      return arr.GetHashCode();
    }
  }
}

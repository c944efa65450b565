/*
 * Immutable, ordered list of Rect values backed by an ObjectArray. Mutators return a new instance
 * around the array that ObjectArray returns, so the caller must keep the result; equality and
 * hashing both come from the backing array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SelectionArea : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty area on ObjectArray.ZERO, equal to any instance from the public constructor.
    /// </summary>
    public static readonly elmevio.renderschema.SelectionArea EMPTY = new SelectionArea();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private SelectionArea(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public SelectionArea() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(SelectionArea obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is SelectionArea && eq((SelectionArea) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// A null Rect fails the ensure check; put and insert enforce the same rule, while remove and
    /// move take only indexes.
    /// </summary>
    public virtual elmevio.renderschema.SelectionArea add(elmevio.renderschema.Rect elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new SelectionArea(arr.add((object) elem));
    }

    public virtual elmevio.renderschema.SelectionArea put(int i, elmevio.renderschema.Rect elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new SelectionArea(arr.put(i, (object) elem));
    }

    public virtual elmevio.renderschema.SelectionArea insert(int pos, elmevio.renderschema.Rect elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new SelectionArea(arr.insert(pos, (object) elem));
    }

    public virtual elmevio.renderschema.SelectionArea remove(int index) {
      return new SelectionArea(arr.remove(index));
    }

    public virtual elmevio.renderschema.SelectionArea move(int oldpos, int newpos) {
      return new SelectionArea(arr.move(oldpos, newpos));
    }

    /// <summary>
    /// Adds the argument's rectangles in order through add; for example, 2 plus 3 rectangles yields
    /// 5 after three add calls, and an empty argument returns this same instance.
    /// </summary>
    public virtual elmevio.renderschema.SelectionArea concat(elmevio.renderschema.SelectionArea obj) {
      elmevio.renderschema.SelectionArea result = this;
      for (int i = 0; i < obj.size(); i++) {
        result = result.add(obj.get(i));
      }
      return result;
    }

    public virtual elmevio.renderschema.Rect get(int ix) {
      return (elmevio.renderschema.Rect) arr.get(ix);
    }

    public virtual int find(elmevio.renderschema.Rect elem) {
      return arr.find((object) elem);
    }

    /// <summary>
    /// Brackets the rectangles' string forms joined by ", "; an empty area prints "[]".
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
    /// Matches eq, which also compares only the arrays.
    /// </summary>
    public override int GetHashCode() {
      return arr.GetHashCode();
    }
  }
}

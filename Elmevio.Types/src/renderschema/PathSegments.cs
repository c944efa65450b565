/*
 * Holds an immutable list of PathSegment values backed by an ObjectArray. add returns a new list
 * and leaves the receiver unchanged, so EMPTY and any earlier list can be shared freely. Equality
 * and hashing are taken straight from the backing array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class PathSegments : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty starting point. Build a path by chaining add calls from here.
    /// </summary>
    public static readonly elmevio.renderschema.PathSegments EMPTY = new PathSegments();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private PathSegments(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public PathSegments() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(PathSegments obj) {
      // Equality is whatever ObjectArray.Equals decides for the two backing arrays.
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is PathSegments && eq((PathSegments) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Null segments are refused, so every stored element is a real PathSegment. The result is a
    /// new list, so the caller must use it.
    /// </summary>
    public virtual elmevio.renderschema.PathSegments add(elmevio.renderschema.PathSegment elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new PathSegments(arr.add((object) elem));
    }

    public virtual elmevio.renderschema.PathSegment get(int ix) {
      return (elmevio.renderschema.PathSegment) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // The separator is written only between items, so two segments print as [a, b] and an empty
      // list prints as [].
      for (int i = 0; i < size(); i++) {
        buffer.append((object) get(i));
        if (i < size() - 1) {
          buffer.append(", ");
        }
      }
      buffer.append("]");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      return arr.GetHashCode();
    }
  }
}

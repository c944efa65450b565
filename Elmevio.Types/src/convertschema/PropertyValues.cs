/*
 * Wraps an ObjectArray as an immutable sequence of PropertyValue items, the list a Property
 * carries. add refuses null and returns a new PropertyValues around the result of ObjectArray.add,
 * leaving the receiver as it was; get casts the stored item to PropertyValue. Equality and hashing
 * are those of the wrapped array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.convertschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class PropertyValues : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty instance on ObjectArray.ZERO.
    /// </summary>
    public static readonly elmevio.convertschema.PropertyValues EMPTY = new PropertyValues();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private PropertyValues(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public PropertyValues() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Dereferences obj.arr, so the argument must be non-null; Equals guards the call with a type
    /// test.
    /// </summary>
    public virtual bool eq(PropertyValues obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is PropertyValues && eq((PropertyValues) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.convertschema.PropertyValues add(elmevio.convertschema.PropertyValue elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new PropertyValues(arr.add((object) elem));
    }

    public virtual elmevio.convertschema.PropertyValue get(int ix) {
      return (elmevio.convertschema.PropertyValue) arr.get(ix);
    }

    /// <summary>
    /// Prints each item's ToString inside brackets, separated by ", ", for example [str(a),
    /// url(b)], and [] when the list is empty.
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

    public override int GetHashCode() {
      return arr.GetHashCode();
    }
  }
}

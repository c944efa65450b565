/*
 * An immutable list of double values, stored as boxed java.lang.Double objects inside an
 * ObjectArray. add boxes the number and returns a new NumberArray around the array that
 * ObjectArray.add returns. get unboxes the value again. Equality and hashing are taken from the
 * backing array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class NumberArray : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// A shared empty list, also reached through the public constructor, which wraps
    /// ObjectArray.ZERO.
    /// </summary>
    public static readonly elmevio.renderschema.NumberArray EMPTY = new NumberArray();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private NumberArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public NumberArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(NumberArray obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is NumberArray && eq((NumberArray) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// ensure(true) always passes, so NaN and the infinities are accepted. The value is boxed
    /// before it is stored, because the backing array holds objects.
    /// </summary>
    public virtual elmevio.renderschema.NumberArray add(double elem) {
      schema.runtime.err.SchemaException.ensure(true);
      return new NumberArray(arr.add(new java.lang.Double(elem)));
    }

    /// <summary>
    /// Casts the stored entry back to java.lang.Double and unboxes it. The index range is checked
    /// by ObjectArray.get.
    /// </summary>
    public virtual double get(int ix) {
      return ((java.lang.Double) arr.get(ix)).doubleValue();
    }

    /// <summary>
    /// Gives text such as [1.5, 2.0], or [] when the list is empty.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < size(); i++) {
        buffer.append(get(i));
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

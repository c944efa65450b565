/*
 * Wraps an ObjectArray as an immutable, typed sequence of ConvertGridRow values. add rejects null
 * and returns a new array around the result of ObjectArray.add, so the receiver keeps its old
 * contents; get casts the stored element back to ConvertGridRow. Equality and hashing defer
 * entirely to the wrapped ObjectArray.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.convertschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ConvertGridRowArray : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty instance, built on ObjectArray.ZERO like the public constructor.
    /// </summary>
    public static readonly elmevio.convertschema.ConvertGridRowArray EMPTY = new ConvertGridRowArray();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private ConvertGridRowArray(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public ConvertGridRowArray() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Expects a non-null argument, since it reads obj.arr directly; Equals calls it only after its
    /// type test.
    /// </summary>
    public virtual bool eq(ConvertGridRowArray obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is ConvertGridRowArray && eq((ConvertGridRowArray) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.convertschema.ConvertGridRowArray add(elmevio.convertschema.ConvertGridRow elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new ConvertGridRowArray(arr.add((object) elem));
    }

    public virtual elmevio.convertschema.ConvertGridRow get(int ix) {
      return (elmevio.convertschema.ConvertGridRow) arr.get(ix);
    }

    /// <summary>
    /// Joins the rows' own ToString output with ", " inside brackets: no rows gives [] and two rows
    /// give [r0, r1].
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

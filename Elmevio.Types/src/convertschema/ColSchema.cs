/*
 * Immutable list of ints kept in an ObjectArray as boxed java.lang.Integer values. add and put
 * return a new ColSchema around whatever the array's own add or put gives back, and get unboxes.
 * Equality and hash code are delegated to the array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.convertschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ColSchema : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty list; the public constructor wraps the same ObjectArray.ZERO.
    /// </summary>
    public static readonly elmevio.convertschema.ColSchema EMPTY = new ColSchema();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private ColSchema(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public ColSchema() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(ColSchema obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is ColSchema && eq((ColSchema) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.convertschema.ColSchema add(int elem) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ColSchema(arr.add(new java.lang.Integer(elem)));
    }

    public virtual elmevio.convertschema.ColSchema put(int i, int elem) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ColSchema(arr.put(i, new java.lang.Integer(elem)));
    }

    /// <summary>
    /// Casts the stored element to java.lang.Integer before unboxing, since the array holds
    /// objects.
    /// </summary>
    public virtual int get(int ix) {
      return ((java.lang.Integer) arr.get(ix)).intValue();
    }

    /// <summary>
    /// For elements 3 and 5 this gives "[3, 5]"; an empty list gives "[]".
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

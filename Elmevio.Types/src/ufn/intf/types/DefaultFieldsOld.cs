/*
 * Follows the same immutable-list pattern as DefaultFields but holds plain strings. add rejects
 * null and produces a new list, and get casts back to string. Equality, size and hashing all defer
 * to the wrapped ObjectArray.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DefaultFieldsOld : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty list, built from ObjectArray.ZERO through the public constructor.
    /// </summary>
    public static readonly elmevio.ufn.intf.types.DefaultFieldsOld EMPTY = new DefaultFieldsOld();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private DefaultFieldsOld(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public DefaultFieldsOld() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    /// <summary>
    /// Compares the wrapped arrays. obj must be non-null, which Equals ensures with its is test.
    /// </summary>
    public virtual bool eq(DefaultFieldsOld obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is DefaultFieldsOld && eq((DefaultFieldsOld) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Null strings are refused through SchemaException.ensure. The result is a new list around the
    /// array returned by arr.add.
    /// </summary>
    public virtual elmevio.ufn.intf.types.DefaultFieldsOld add(string elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new DefaultFieldsOld(arr.add((object) elem));
    }

    public virtual string get(int ix) {
      return (string) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // Strings are appended without quoting; for elements a and b the output is [a, b].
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

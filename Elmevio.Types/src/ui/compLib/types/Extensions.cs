/*
 * Keeps an immutable, ordered list of strings on top of ObjectArray. add returns a new Extensions
 * built around what arr.add gives back, and this instance keeps its own arr. Equality and hashing
 * are handed to that array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.ui.compLib.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Extensions : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// A shared empty instance, built on ObjectArray.ZERO the same way the public constructor is.
    /// </summary>
    public static readonly elmevio.ui.compLib.types.Extensions EMPTY = new Extensions();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private Extensions(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public Extensions() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(Extensions obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is Extensions && eq((Extensions) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Null elements are rejected here, so every element added through add is a string that get can
    /// cast back.
    /// </summary>
    public virtual elmevio.ui.compLib.types.Extensions add(string elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new Extensions(arr.add((object) elem));
    }

    public virtual string get(int ix) {
      return (string) arr.get(ix);
    }

    /// <summary>
    /// Joins the elements with ", " inside brackets: "a" then "b" gives "[a, b]", and an empty list
    /// gives "[]".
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

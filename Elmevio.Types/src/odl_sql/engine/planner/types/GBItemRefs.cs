/*
 * Holds an ordered list of non-null strings. The list grows through add, or has one slot replaced
 * through put; each call returns a new GBItemRefs around the array that ObjectArray returns.
 * Elements are read by index as strings. Equality, hashing and size come from the wrapped array,
 * and EMPTY and the default constructor both start from ObjectArray.ZERO.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.query;

namespace elmevio.odl_sql.engine.planner.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class GBItemRefs : schema.runtime.datatypes.ImmObject {

    public static readonly elmevio.odl_sql.engine.planner.types.GBItemRefs EMPTY = new GBItemRefs();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private GBItemRefs(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public GBItemRefs() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(GBItemRefs obj) {
      // obj.arr is read without a check, so direct callers pass a non-null list; Equals filters
      // out nulls through its type test.
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is GBItemRefs && eq((GBItemRefs) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.odl_sql.engine.planner.types.GBItemRefs add(string elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new GBItemRefs(arr.add((object) elem));
    }

    /// <summary>
    /// Index i is handed to ObjectArray.put unchanged, so that type's index rules apply.
    /// </summary>
    public virtual elmevio.odl_sql.engine.planner.types.GBItemRefs put(int i, string elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new GBItemRefs(arr.put(i, (object) elem));
    }

    public virtual string get(int ix) {
      // Only strings are stored through add and put, so the cast holds.
      return (string) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      for (int i = 0; i < size(); i++) {
        // Strings are appended as they are, so entries a and b print as [a, b] without quotes.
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

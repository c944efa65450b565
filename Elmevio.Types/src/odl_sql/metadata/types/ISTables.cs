/*
 * An ordered, index-addressed list of ISTable values kept in an ObjectArray. add and put refuse
 * null elements and return a new ISTables wrapping the array that ObjectArray produces. Equality
 * and hashing are handed straight to that array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl_sql.metadata.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ISTables : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty list backed by ObjectArray.ZERO, the starting point for a chain of add calls.
    /// </summary>
    public static readonly elmevio.odl_sql.metadata.types.ISTables EMPTY = new ISTables();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private ISTables(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    public ISTables() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(ISTables obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is ISTables && eq((ISTables) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    public virtual elmevio.odl_sql.metadata.types.ISTables add(elmevio.odl_sql.metadata.types.ISTable elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new ISTables(arr.add((object) elem));
    }

    /// <summary>
    /// Replaces by position through ObjectArray.put; only the element is null-checked here, and the
    /// index is passed through as given.
    /// </summary>
    public virtual elmevio.odl_sql.metadata.types.ISTables put(int i, elmevio.odl_sql.metadata.types.ISTable elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new ISTables(arr.put(i, (object) elem));
    }

    public virtual elmevio.odl_sql.metadata.types.ISTable get(int ix) {
      return (elmevio.odl_sql.metadata.types.ISTable) arr.get(ix);
    }

    /// <summary>
    /// Renders the elements as [a, b]. The comma is written only while i is before the last index,
    /// so two tables get one separator and an empty list gives [].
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

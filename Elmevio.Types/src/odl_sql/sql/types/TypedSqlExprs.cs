/*
 * An immutable list of TypedSqlExpr backed by an ObjectArray. add and put reject a null element
 * and wrap the array returned by the matching ObjectArray call in a new instance. get casts the
 * stored object back on read. Equality and hashing are handed straight to the backing array.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl_sql.engine.impl.virtualdriver.types;

namespace elmevio.odl_sql.sql.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class TypedSqlExprs : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared empty list over ObjectArray.ZERO.
    /// </summary>
    public static readonly elmevio.odl_sql.sql.types.TypedSqlExprs EMPTY = new TypedSqlExprs();

    private readonly schema.runtime.@internal.datatypes.ObjectArray arr;

    private TypedSqlExprs(schema.runtime.@internal.datatypes.ObjectArray arr) {
      this.arr = arr;
    }

    /// <summary>
    /// The public constructor also starts from ObjectArray.ZERO. It therefore builds a list equal
    /// to EMPTY, but a different reference.
    /// </summary>
    public TypedSqlExprs() : this(schema.runtime.@internal.datatypes.ObjectArray.ZERO) {
    }

    public virtual bool eq(TypedSqlExprs obj) {
      return arr.Equals(obj.arr);
    }

    public override bool Equals(object obj) {
      return obj is TypedSqlExprs && eq((TypedSqlExprs) obj);
    }

    public virtual int size() {
      return arr.size();
    }

    /// <summary>
    /// Returns a new list, so a caller that ignores the result sees no change.
    /// </summary>
    public virtual elmevio.odl_sql.sql.types.TypedSqlExprs add(TypedSqlExpr elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new TypedSqlExprs(arr.add((object) elem));
    }

    public virtual elmevio.odl_sql.sql.types.TypedSqlExprs put(int i, TypedSqlExpr elem) {
      schema.runtime.err.SchemaException.ensure(elem != null);
      return new TypedSqlExprs(arr.put(i, (object) elem));
    }

    public virtual TypedSqlExpr get(int ix) {
      return (TypedSqlExpr) arr.get(ix);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("[");
      // The separator is written after every element except the last. Three elements print as [a,
      // b, c], and an empty list prints as [].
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

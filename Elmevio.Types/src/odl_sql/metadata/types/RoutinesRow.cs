/*
 * Immutable row naming a routine by schema and name, together with a data type string. create and
 * each setter refuse null fields, and a setter builds a fresh row with one field replaced rather
 * than changing this one. eq compares the three strings by value. GetHashCode mixes the same three
 * fields and caches the result in a mutable field that is 0 until first computed.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl_sql.metadata.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RoutinesRow : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -430928117;

    /// <summary>
    /// Not readonly because GetHashCode fills it on first use; each new row, including setter
    /// results, starts at 0.
    /// </summary>
    private int hash;

    private readonly string routine_schema;

    private readonly string routine_name;

    private readonly string datatype;

    private RoutinesRow(string routine_schema, string routine_name, string datatype) {
      hash = 0;
      this.routine_schema = routine_schema;
      this.routine_name = routine_name;
      this.datatype = datatype;
    }

    /// <summary>
    /// All three arguments must be non-null, though empty strings are accepted.
    /// </summary>
    public static elmevio.odl_sql.metadata.types.RoutinesRow create(string routine_schema, string routine_name, string datatype) {
      schema.runtime.err.SchemaException.ensure(routine_schema != null);
      schema.runtime.err.SchemaException.ensure(routine_name != null);
      schema.runtime.err.SchemaException.ensure(datatype != null);
      return new RoutinesRow(routine_schema, routine_name, datatype);
    }

    public virtual string getRoutine_schema() {
      return routine_schema;
    }

    public virtual string getRoutine_name() {
      return routine_name;
    }

    public virtual string getDatatype() {
      return datatype;
    }

    public virtual elmevio.odl_sql.metadata.types.RoutinesRow setRoutine_schema(string routine_schema) {
      schema.runtime.err.SchemaException.ensure(routine_schema != null);
      return new RoutinesRow(routine_schema, routine_name, datatype);
    }

    /// <summary>
    /// Example: calling setRoutine_name("P2") on {routine_schema=S, routine_name=P1, datatype=D}
    /// returns {routine_schema=S, routine_name=P2, datatype=D}. The result is a different instance
    /// with its own empty hash cache.
    /// </summary>
    public virtual elmevio.odl_sql.metadata.types.RoutinesRow setRoutine_name(string routine_name) {
      schema.runtime.err.SchemaException.ensure(routine_name != null);
      return new RoutinesRow(routine_schema, routine_name, datatype);
    }

    public virtual elmevio.odl_sql.metadata.types.RoutinesRow setDatatype(string datatype) {
      schema.runtime.err.SchemaException.ensure(datatype != null);
      return new RoutinesRow(routine_schema, routine_name, datatype);
    }

    public override bool Equals(object obj) {
      return obj is RoutinesRow && eq((RoutinesRow) obj);
    }

    public virtual bool eq(RoutinesRow obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Short-circuits on the first differing field, checking schema, then name, then data type.
      return eqRoutine_schema(this, obj) && eqRoutine_name(this, obj) && eqDatatype(this, obj);
    }

    /// <summary>
    /// Treats two null schemas as equal and one null as unequal; otherwise it compares with
    /// StringImpl.equals, which is exact and case-sensitive.
    /// </summary>
    private static bool eqRoutine_schema(elmevio.odl_sql.metadata.types.RoutinesRow o1, elmevio.odl_sql.metadata.types.RoutinesRow o2) {
      string routine_schema1 = o1.getRoutine_schema();
      string routine_schema2 = o2.getRoutine_schema();
      if (routine_schema1 == null) {
        return routine_schema2 == null;
      }
      return routine_schema2 != null && com.ms.vjsharp.lang.StringImpl.equals(routine_schema1, (object) routine_schema2);
    }

    private static bool eqRoutine_name(elmevio.odl_sql.metadata.types.RoutinesRow o1, elmevio.odl_sql.metadata.types.RoutinesRow o2) {
      string routine_name1 = o1.getRoutine_name();
      string routine_name2 = o2.getRoutine_name();
      if (routine_name1 == null) {
        return routine_name2 == null;
      }
      return routine_name2 != null && com.ms.vjsharp.lang.StringImpl.equals(routine_name1, (object) routine_name2);
    }

    private static bool eqDatatype(elmevio.odl_sql.metadata.types.RoutinesRow o1, elmevio.odl_sql.metadata.types.RoutinesRow o2) {
      string datatype1 = o1.getDatatype();
      string datatype2 = o2.getDatatype();
      if (datatype1 == null) {
        return datatype2 == null;
      }
      return datatype2 != null && com.ms.vjsharp.lang.StringImpl.equals(datatype1, (object) datatype2);
    }

    /// <summary>
    /// Formats as {routine_schema=S, routine_name=N, datatype=D}, in field order.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("routine_schema=");
      buffer.append(getRoutine_schema());
      buffer.append(", ");
      buffer.append("routine_name=");
      buffer.append(getRoutine_name());
      buffer.append(", ");
      buffer.append("datatype=");
      buffer.append(getDatatype());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Starts from TYPE_HASH and XORs in each string's hash plus a separate fixed offset per
        // field, so fields are not interchangeable in the hash. The strings are non-null because
        // every constructor call is reached only after the null checks.
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(routine_schema) + -433314100;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(routine_name) + 911129206;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(datatype) + 290639668;
        // Zero is swapped for TYPE_HASH so a computed hash is never confused with the unset
        // marker.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

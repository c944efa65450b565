/*
 * Immutable row of five strings describing one routine parameter: specific schema and name,
 * parameter mode and name, and data type. Construction goes through create, which refuses any null
 * field. Each setter returns a new row with one field replaced and the other four copied, so a row
 * never changes after it is built. Equality compares all five strings by value. The hash XORs
 * their string hashes with per-field offsets and caches the result so repeated calls do not
 * recompute it.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl_sql.metadata.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ParametersRow : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 420441968;

    /// <summary>
    /// Hash cache where 0 means not yet computed; a setter's new row starts again at 0.
    /// </summary>
    private int hash;

    private readonly string specific_schema;

    private readonly string specific_name;

    private readonly string parameter_mode;

    private readonly string parameter_name;

    private readonly string data_type;

    /// <summary>
    /// Private, so every instance passes the null checks in create or one of the setters.
    /// </summary>
    private ParametersRow(string specific_schema, string specific_name, string parameter_mode, string parameter_name, string data_type) {
      hash = 0;
      this.specific_schema = specific_schema;
      this.specific_name = specific_name;
      this.parameter_mode = parameter_mode;
      this.parameter_name = parameter_name;
      this.data_type = data_type;
    }

    /// <summary>
    /// All five strings must be non-null, though empty strings pass these checks.
    /// </summary>
    public static elmevio.odl_sql.metadata.types.ParametersRow create(string specific_schema, string specific_name, string parameter_mode, string parameter_name, string data_type) {
      schema.runtime.err.SchemaException.ensure(specific_schema != null);
      schema.runtime.err.SchemaException.ensure(specific_name != null);
      schema.runtime.err.SchemaException.ensure(parameter_mode != null);
      schema.runtime.err.SchemaException.ensure(parameter_name != null);
      schema.runtime.err.SchemaException.ensure(data_type != null);
      return new ParametersRow(specific_schema, specific_name, parameter_mode, parameter_name, data_type);
    }

    public virtual string getSpecific_schema() {
      return specific_schema;
    }

    public virtual string getSpecific_name() {
      return specific_name;
    }

    public virtual string getParameter_mode() {
      return parameter_mode;
    }

    public virtual string getParameter_name() {
      return parameter_name;
    }

    public virtual string getData_type() {
      return data_type;
    }

    public virtual elmevio.odl_sql.metadata.types.ParametersRow setSpecific_schema(string specific_schema) {
      schema.runtime.err.SchemaException.ensure(specific_schema != null);
      return new ParametersRow(specific_schema, specific_name, parameter_mode, parameter_name, data_type);
    }

    public virtual elmevio.odl_sql.metadata.types.ParametersRow setSpecific_name(string specific_name) {
      schema.runtime.err.SchemaException.ensure(specific_name != null);
      return new ParametersRow(specific_schema, specific_name, parameter_mode, parameter_name, data_type);
    }

    /// <summary>
    /// Example: a row with parameter_mode "IN" passed through setParameter_mode("OUT") gives a new
    /// row that matches the old one in every field except the mode, and the old row still reports
    /// "IN".
    /// </summary>
    public virtual elmevio.odl_sql.metadata.types.ParametersRow setParameter_mode(string parameter_mode) {
      schema.runtime.err.SchemaException.ensure(parameter_mode != null);
      return new ParametersRow(specific_schema, specific_name, parameter_mode, parameter_name, data_type);
    }

    public virtual elmevio.odl_sql.metadata.types.ParametersRow setParameter_name(string parameter_name) {
      schema.runtime.err.SchemaException.ensure(parameter_name != null);
      return new ParametersRow(specific_schema, specific_name, parameter_mode, parameter_name, data_type);
    }

    public virtual elmevio.odl_sql.metadata.types.ParametersRow setData_type(string data_type) {
      schema.runtime.err.SchemaException.ensure(data_type != null);
      return new ParametersRow(specific_schema, specific_name, parameter_mode, parameter_name, data_type);
    }

    public override bool Equals(object obj) {
      return obj is ParametersRow && eq((ParametersRow) obj);
    }

    /// <summary>
    /// Returns false for null and returns true at once for the same instance, skipping the field
    /// comparisons.
    /// </summary>
    public virtual bool eq(ParametersRow obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Fields are compared in declaration order, and && stops at the first mismatch. Each
      // comparison is exact and case-sensitive, through StringImpl.equals.
      return eqSpecific_schema(this, obj) && eqSpecific_name(this, obj) && eqParameter_mode(this, obj) && eqParameter_name(this, obj) && eqData_type(this, obj);
    }

    private static bool eqSpecific_schema(elmevio.odl_sql.metadata.types.ParametersRow o1, elmevio.odl_sql.metadata.types.ParametersRow o2) {
      string specific_schema1 = o1.getSpecific_schema();
      string specific_schema2 = o2.getSpecific_schema();
      // The null branches treat two nulls as equal. Rows built through create or a setter never
      // hold null, so the StringImpl.equals path is the one taken.
      if (specific_schema1 == null) {
        return specific_schema2 == null;
      }
      return specific_schema2 != null && com.ms.vjsharp.lang.StringImpl.equals(specific_schema1, (object) specific_schema2);
    }

    private static bool eqSpecific_name(elmevio.odl_sql.metadata.types.ParametersRow o1, elmevio.odl_sql.metadata.types.ParametersRow o2) {
      string specific_name1 = o1.getSpecific_name();
      string specific_name2 = o2.getSpecific_name();
      if (specific_name1 == null) {
        return specific_name2 == null;
      }
      return specific_name2 != null && com.ms.vjsharp.lang.StringImpl.equals(specific_name1, (object) specific_name2);
    }

    private static bool eqParameter_mode(elmevio.odl_sql.metadata.types.ParametersRow o1, elmevio.odl_sql.metadata.types.ParametersRow o2) {
      string parameter_mode1 = o1.getParameter_mode();
      string parameter_mode2 = o2.getParameter_mode();
      if (parameter_mode1 == null) {
        return parameter_mode2 == null;
      }
      return parameter_mode2 != null && com.ms.vjsharp.lang.StringImpl.equals(parameter_mode1, (object) parameter_mode2);
    }

    private static bool eqParameter_name(elmevio.odl_sql.metadata.types.ParametersRow o1, elmevio.odl_sql.metadata.types.ParametersRow o2) {
      string parameter_name1 = o1.getParameter_name();
      string parameter_name2 = o2.getParameter_name();
      if (parameter_name1 == null) {
        return parameter_name2 == null;
      }
      return parameter_name2 != null && com.ms.vjsharp.lang.StringImpl.equals(parameter_name1, (object) parameter_name2);
    }

    private static bool eqData_type(elmevio.odl_sql.metadata.types.ParametersRow o1, elmevio.odl_sql.metadata.types.ParametersRow o2) {
      string data_type1 = o1.getData_type();
      string data_type2 = o2.getData_type();
      if (data_type1 == null) {
        return data_type2 == null;
      }
      return data_type2 != null && com.ms.vjsharp.lang.StringImpl.equals(data_type1, (object) data_type2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      // Produces text such as {specific_schema=S, specific_name=N, parameter_mode=M,
      // parameter_name=P, data_type=T}, with values written unquoted.
      buffer.append("{");
      buffer.append("specific_schema=");
      buffer.append(getSpecific_schema());
      buffer.append(", ");
      buffer.append("specific_name=");
      buffer.append(getSpecific_name());
      buffer.append(", ");
      buffer.append("parameter_mode=");
      buffer.append(getParameter_mode());
      buffer.append(", ");
      buffer.append("parameter_name=");
      buffer.append(getParameter_name());
      buffer.append(", ");
      buffer.append("data_type=");
      buffer.append(getData_type());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Each field's StringImpl hash plus its own offset is XORed into TYPE_HASH. Because the
        // offsets differ, swapping two field values between rows, such as parameter_name and
        // specific_name, usually changes the hash.
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(specific_schema) + -143909378;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(specific_name) + -1658399192;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(parameter_mode) + -543024695;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(parameter_name) + -543008079;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(data_type) + 400361311;
        // A zero XOR result is stored as TYPE_HASH, so the next call sees a computed value instead
        // of recomputing.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

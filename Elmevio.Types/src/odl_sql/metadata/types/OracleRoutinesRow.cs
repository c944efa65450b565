/*
 * Describes one routine record with a schema, a name, an optional package and a datatype, all as
 * strings. create and the set methods for schema, name and datatype refuse null. The package may
 * be null both at creation and through setFunction_package, which is why its getter is named
 * tryGet. Each set method returns a new row built from the current fields plus the one replaced.
 * eq compares all four fields with StringImpl.equals, treating two null packages as equal, and
 * GetHashCode mixes the same fields so that equal rows share a hash.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl_sql.metadata.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class OracleRoutinesRow : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1257641645;

    /// <summary>
    /// Lazily filled hash cache; zero means not yet computed.
    /// </summary>
    private int hash;

    private readonly string function_schema;

    private readonly string function_name;

    private readonly string function_package;

    private readonly string datatype;

    /// <summary>
    /// Takes its values unchecked; validation lives in create and the set methods.
    /// </summary>
    private OracleRoutinesRow(string function_schema, string function_name, string function_package, string datatype) {
      hash = 0;
      this.function_schema = function_schema;
      this.function_name = function_name;
      this.function_package = function_package;
      this.datatype = datatype;
    }

    /// <summary>
    /// Checks schema, name and datatype in that order; function_packageOrNull is passed through as
    /// given.
    /// </summary>
    public static elmevio.odl_sql.metadata.types.OracleRoutinesRow create(string function_schema, string function_name, string function_packageOrNull, string datatype) {
      schema.runtime.err.SchemaException.ensure(function_schema != null);
      schema.runtime.err.SchemaException.ensure(function_name != null);
      schema.runtime.err.SchemaException.ensure(datatype != null);
      return new OracleRoutinesRow(function_schema, function_name, function_packageOrNull, datatype);
    }

    public virtual string getFunction_schema() {
      return function_schema;
    }

    public virtual string getFunction_name() {
      return function_name;
    }

    /// <summary>
    /// Returns null when no package was given, so callers must check before using the value.
    /// </summary>
    public virtual string tryGetFunction_package() {
      return function_package;
    }

    public virtual string getDatatype() {
      return datatype;
    }

    public virtual elmevio.odl_sql.metadata.types.OracleRoutinesRow setFunction_schema(string function_schema) {
      schema.runtime.err.SchemaException.ensure(function_schema != null);
      return new OracleRoutinesRow(function_schema, function_name, function_package, datatype);
    }

    public virtual elmevio.odl_sql.metadata.types.OracleRoutinesRow setFunction_name(string function_name) {
      schema.runtime.err.SchemaException.ensure(function_name != null);
      return new OracleRoutinesRow(function_schema, function_name, function_package, datatype);
    }

    /// <summary>
    /// Unlike the other set methods, this one has no check, so it is also how a package is cleared.
    /// </summary>
    public virtual elmevio.odl_sql.metadata.types.OracleRoutinesRow setFunction_package(string function_packageOrNull) {
      return new OracleRoutinesRow(function_schema, function_name, function_packageOrNull, datatype);
    }

    public virtual elmevio.odl_sql.metadata.types.OracleRoutinesRow setDatatype(string datatype) {
      schema.runtime.err.SchemaException.ensure(datatype != null);
      return new OracleRoutinesRow(function_schema, function_name, function_package, datatype);
    }

    public override bool Equals(object obj) {
      return obj is OracleRoutinesRow && eq((OracleRoutinesRow) obj);
    }

    public virtual bool eq(OracleRoutinesRow obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Stops at the first differing field; the package comparison is the only one that can meet
      // null.
      return eqFunction_schema(this, obj) && eqFunction_name(this, obj) && eqFunction_package(this, obj) && eqDatatype(this, obj);
    }

    private static bool eqFunction_schema(elmevio.odl_sql.metadata.types.OracleRoutinesRow o1, elmevio.odl_sql.metadata.types.OracleRoutinesRow o2) {
      string function_schema1 = o1.getFunction_schema();
      string function_schema2 = o2.getFunction_schema();
      if (function_schema1 == null) {
        return function_schema2 == null;
      }
      return function_schema2 != null && com.ms.vjsharp.lang.StringImpl.equals(function_schema1, (object) function_schema2);
    }

    private static bool eqFunction_name(elmevio.odl_sql.metadata.types.OracleRoutinesRow o1, elmevio.odl_sql.metadata.types.OracleRoutinesRow o2) {
      string function_name1 = o1.getFunction_name();
      string function_name2 = o2.getFunction_name();
      if (function_name1 == null) {
        return function_name2 == null;
      }
      return function_name2 != null && com.ms.vjsharp.lang.StringImpl.equals(function_name1, (object) function_name2);
    }

    private static bool eqFunction_package(elmevio.odl_sql.metadata.types.OracleRoutinesRow o1, elmevio.odl_sql.metadata.types.OracleRoutinesRow o2) {
      string function_package1 = o1.tryGetFunction_package();
      string function_package2 = o2.tryGetFunction_package();
      // A null package matches only another null package, so a row with a package never equals one
      // without.
      if (function_package1 == null) {
        return function_package2 == null;
      }
      return function_package2 != null && com.ms.vjsharp.lang.StringImpl.equals(function_package1, (object) function_package2);
    }

    private static bool eqDatatype(elmevio.odl_sql.metadata.types.OracleRoutinesRow o1, elmevio.odl_sql.metadata.types.OracleRoutinesRow o2) {
      string datatype1 = o1.getDatatype();
      string datatype2 = o2.getDatatype();
      if (datatype1 == null) {
        return datatype2 == null;
      }
      return datatype2 != null && com.ms.vjsharp.lang.StringImpl.equals(datatype1, (object) datatype2);
    }

    /// <summary>
    /// Lists the four fields as name=value pairs inside braces, in declaration order.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("function_schema=");
      buffer.append(getFunction_schema());
      buffer.append(", ");
      buffer.append("function_name=");
      buffer.append(getFunction_name());
      buffer.append(", ");
      buffer.append("function_package=");
      buffer.append(tryGetFunction_package());
      buffer.append(", ");
      buffer.append("datatype=");
      buffer.append(getDatatype());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(function_schema) + 1714384024;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(function_name) + -910097598;
        // A null package adds only the constant and skips the hash call; a row with no package
        // therefore XORs in -1117922257 by itself.
        h ^= function_package != null ? com.ms.vjsharp.lang.StringImpl.hashCode(function_package) + -1117922257 : -1117922257;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(datatype) + 290639668;
        // A zero result is stored as TYPE_HASH, so the cache test above sees a computed value next
        // time.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

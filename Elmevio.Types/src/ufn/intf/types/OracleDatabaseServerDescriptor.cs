/*
 * Tagged union choosing between a JDBC thin and a .NET OLE DB server description. The variant
 * number records which case was built, 0 for jdbcThin and 1 for dotnetOleDb, and value holds the
 * matching descriptor object. Callers test with isX and then read with asX. The mk factories build
 * the inner descriptor from strings and wrap it, so that descriptor's null checks on the strings
 * apply as well.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class OracleDatabaseServerDescriptor : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 824408683;

    private int hash;

    /// <summary>
    /// Set only by the create factories, so it is 0 or 1 for every instance they build.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Rejects a null payload, so value is never null afterwards.
    /// </summary>
    private OracleDatabaseServerDescriptor(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.ufn.intf.types.OracleDatabaseServerDescriptor createJdbcThin(elmevio.ufn.intf.types.OracleJdbcThinDatabaseServerDescriptor value) {
      return new OracleDatabaseServerDescriptor(0, value);
    }

    public static elmevio.ufn.intf.types.OracleDatabaseServerDescriptor createDotnetOleDb(elmevio.ufn.intf.types.OracleDotnetOleDbDatabaseServerDescriptor value) {
      return new OracleDatabaseServerDescriptor(1, value);
    }

    public static elmevio.ufn.intf.types.OracleDatabaseServerDescriptor mkJdbcThin(string address, string database) {
      return createJdbcThin(elmevio.ufn.intf.types.OracleJdbcThinDatabaseServerDescriptor.create(address, database));
    }

    public static elmevio.ufn.intf.types.OracleDatabaseServerDescriptor mkDotnetOleDb(string provider, string datasource) {
      return createDotnetOleDb(elmevio.ufn.intf.types.OracleDotnetOleDbDatabaseServerDescriptor.create(provider, datasource));
    }

    public virtual bool isJdbcThin() {
      return variant == 0;
    }

    /// <summary>
    /// The ensure check guards the cast, so calling this on the other variant fails the check
    /// instead of returning the wrong type.
    /// </summary>
    public virtual elmevio.ufn.intf.types.OracleJdbcThinDatabaseServerDescriptor asJdbcThin() {
      schema.runtime.err.SchemaException.ensure(isJdbcThin());
      return (elmevio.ufn.intf.types.OracleJdbcThinDatabaseServerDescriptor) value;
    }

    public virtual bool isDotnetOleDb() {
      return variant == 1;
    }

    public virtual elmevio.ufn.intf.types.OracleDotnetOleDbDatabaseServerDescriptor asDotnetOleDb() {
      schema.runtime.err.SchemaException.ensure(isDotnetOleDb());
      return (elmevio.ufn.intf.types.OracleDotnetOleDbDatabaseServerDescriptor) value;
    }

    public virtual void match() {
      if (!isJdbcThin() && !isDotnetOleDb()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Calls the accessor for the current variant and discards its result, which runs that
    /// accessor's ensure and cast. Any unknown variant throws.
    /// </summary>
    public virtual void matchUnpack() {
      if (isJdbcThin()) {
        asJdbcThin();
      } else if (isDotnetOleDb()) {
        asDotnetOleDb();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Wraps the payload's own text in the variant name, for example jdbcThin({address=a,
    /// database=d}).
    /// </summary>
    public override string ToString() {
      string name;
      if (isJdbcThin()) {
        name = new java.lang.StringBuffer().append("jdbcThin(").append((object) asJdbcThin()).append(")").ToString();
      } else if (isDotnetOleDb()) {
        name = new java.lang.StringBuffer().append("dotnetOleDb(").append((object) asDotnetOleDb()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(OracleDatabaseServerDescriptor obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Both the variant and the payload must match. Payload equality goes through the inner
      // descriptor's Equals override.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is OracleDatabaseServerDescriptor && eq((OracleDatabaseServerDescriptor) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // For variant 0 the seed is 1601, and for variant 1 it is 1 * -78 + 1601 = 1523, so the
        // two cases start from different seeds before the payload hash is mixed in.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

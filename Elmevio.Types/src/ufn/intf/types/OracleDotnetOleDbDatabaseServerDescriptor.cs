/*
 * Immutable pair of a provider name and a datasource string, used as the payload of the
 * dotnetOleDb case of OracleDatabaseServerDescriptor. create and both setters reject null, so both
 * fields are always set, and each setter returns a new instance rather than changing this one.
 * Equality compares the two strings by content, and the hash is cached after its first
 * computation.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class OracleDotnetOleDbDatabaseServerDescriptor : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1522628545;

    /// <summary>
    /// Cached hash, with 0 meaning not yet computed. It is not readonly because GetHashCode fills
    /// it lazily.
    /// </summary>
    private int hash;

    private readonly string provider;

    private readonly string datasource;

    /// <summary>
    /// Performs no null checks itself. create and the setters do that before calling it.
    /// </summary>
    private OracleDotnetOleDbDatabaseServerDescriptor(string provider, string datasource) {
      hash = 0;
      this.provider = provider;
      this.datasource = datasource;
    }

    public static elmevio.ufn.intf.types.OracleDotnetOleDbDatabaseServerDescriptor create(string provider, string datasource) {
      schema.runtime.err.SchemaException.ensure(provider != null);
      schema.runtime.err.SchemaException.ensure(datasource != null);
      return new OracleDotnetOleDbDatabaseServerDescriptor(provider, datasource);
    }

    public virtual string getProvider() {
      return provider;
    }

    public virtual string getDatasource() {
      return datasource;
    }

    public virtual elmevio.ufn.intf.types.OracleDotnetOleDbDatabaseServerDescriptor setProvider(string provider) {
      schema.runtime.err.SchemaException.ensure(provider != null);
      return new OracleDotnetOleDbDatabaseServerDescriptor(provider, datasource);
    }

    public virtual elmevio.ufn.intf.types.OracleDotnetOleDbDatabaseServerDescriptor setDatasource(string datasource) {
      schema.runtime.err.SchemaException.ensure(datasource != null);
      return new OracleDotnetOleDbDatabaseServerDescriptor(provider, datasource);
    }

    public override bool Equals(object obj) {
      return obj is OracleDotnetOleDbDatabaseServerDescriptor && eq((OracleDotnetOleDbDatabaseServerDescriptor) obj);
    }

    /// <summary>
    /// Returns true at once for the same instance. Otherwise both strings must match, provider
    /// first.
    /// </summary>
    public virtual bool eq(OracleDotnetOleDbDatabaseServerDescriptor obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqProvider(this, obj) && eqDatasource(this, obj);
    }

    /// <summary>
    /// The null branches keep the comparison total even though create and the setters never store
    /// null.
    /// </summary>
    private static bool eqProvider(elmevio.ufn.intf.types.OracleDotnetOleDbDatabaseServerDescriptor o1, elmevio.ufn.intf.types.OracleDotnetOleDbDatabaseServerDescriptor o2) {
      string provider1 = o1.getProvider();
      string provider2 = o2.getProvider();
      if (provider1 == null) {
        return provider2 == null;
      }
      return provider2 != null && com.ms.vjsharp.lang.StringImpl.equals(provider1, (object) provider2);
    }

    private static bool eqDatasource(elmevio.ufn.intf.types.OracleDotnetOleDbDatabaseServerDescriptor o1, elmevio.ufn.intf.types.OracleDotnetOleDbDatabaseServerDescriptor o2) {
      string datasource1 = o1.getDatasource();
      string datasource2 = o2.getDatasource();
      if (datasource1 == null) {
        return datasource2 == null;
      }
      return datasource2 != null && com.ms.vjsharp.lang.StringImpl.equals(datasource1, (object) datasource2);
    }

    /// <summary>
    /// Produces text such as {provider=p, datasource=d}, which
    /// OracleDatabaseServerDescriptor.ToString wraps in dotnetOleDb(...).
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("provider=");
      buffer.append(getProvider());
      buffer.append(", ");
      buffer.append("datasource=");
      buffer.append(getDatasource());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each string hash is offset by its own constant before the XOR, so swapping provider and
    /// datasource generally changes the hash. A zero result is replaced by TYPE_HASH because 0
    /// marks an unset cache.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(provider) + 1808087873;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(datasource) + 94146965;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

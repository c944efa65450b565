/*
 * Represents a choice of data source as a tagged value: variant 0 is none, 1 holds a
 * DatabaseServer, 2 an XMLFile and 3 an OracleDatabaseServer, with the payload in one object
 * field. Callers test the case with an is method, then read the payload with the matching as
 * method, which checks the variant first. The create methods wrap a ready payload, while the mk
 * methods build the payload from its parts first. Equality and hashing combine the variant number
 * with the payload's own Equals and GetHashCode.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DatabaseServerOption : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -2114969901;

    private int hash;

    /// <summary>
    /// Shared instance for none, so createNone allocates nothing; it is built with the one-argument
    /// constructor, the only path that leaves value null.
    /// </summary>
    private static readonly DatabaseServerOption CONST_NONE = new DatabaseServerOption(0);

    private readonly int variant;

    private readonly object value;

    private DatabaseServerOption(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Every payload variant is built here, so a null payload passed to any create method fails
    /// this ensure check.
    /// </summary>
    private DatabaseServerOption(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.ufn.intf.types.DatabaseServerOption createNone() {
      return CONST_NONE;
    }

    public static elmevio.ufn.intf.types.DatabaseServerOption createServer(elmevio.ufn.intf.types.DatabaseServer value) {
      return new DatabaseServerOption(1, value);
    }

    public static elmevio.ufn.intf.types.DatabaseServerOption createXml(elmevio.ufn.intf.types.XMLFile value) {
      return new DatabaseServerOption(2, value);
    }

    public static elmevio.ufn.intf.types.DatabaseServerOption createOracle(elmevio.ufn.intf.types.OracleDatabaseServer value) {
      return new DatabaseServerOption(3, value);
    }

    /// <summary>
    /// Builds the payload through DatabaseServer.create before wrapping, so that method's non-null
    /// checks apply here too.
    /// </summary>
    public static elmevio.ufn.intf.types.DatabaseServerOption mkServer(string address, string database, string user, string passwordOrNull) {
      return createServer(elmevio.ufn.intf.types.DatabaseServer.create(address, database, user, passwordOrNull));
    }

    public static elmevio.ufn.intf.types.DatabaseServerOption mkXml(string uri, string xsd) {
      return createXml(elmevio.ufn.intf.types.XMLFile.create(uri, xsd));
    }

    public static elmevio.ufn.intf.types.DatabaseServerOption mkOracle(elmevio.ufn.intf.types.OracleDatabaseServerDescriptor descriptor, string user, string passwordOrNull) {
      return createOracle(elmevio.ufn.intf.types.OracleDatabaseServer.create(descriptor, user, passwordOrNull));
    }

    public virtual bool isNone() {
      return variant == 0;
    }

    public virtual bool isServer() {
      return variant == 1;
    }

    /// <summary>
    /// Checks that the variant is 1 before casting, so calling it on another case fails the check
    /// instead of returning a wrong type.
    /// </summary>
    public virtual elmevio.ufn.intf.types.DatabaseServer asServer() {
      schema.runtime.err.SchemaException.ensure(isServer());
      return (elmevio.ufn.intf.types.DatabaseServer) value;
    }

    public virtual bool isXml() {
      return variant == 2;
    }

    public virtual elmevio.ufn.intf.types.XMLFile asXml() {
      schema.runtime.err.SchemaException.ensure(isXml());
      return (elmevio.ufn.intf.types.XMLFile) value;
    }

    public virtual bool isOracle() {
      return variant == 3;
    }

    public virtual elmevio.ufn.intf.types.OracleDatabaseServer asOracle() {
      schema.runtime.err.SchemaException.ensure(isOracle());
      return (elmevio.ufn.intf.types.OracleDatabaseServer) value;
    }

    /// <summary>
    /// Throws through Err.errM for any variant outside 0 to 3; the factories shown use only those
    /// four numbers.
    /// </summary>
    public virtual void match() {
      if (!isNone() && !isServer() && !isXml() && !isOracle()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Calls each as method only for its check and discards the payload; the none case needs no
    /// check.
    /// </summary>
    public virtual void matchUnpack() {
      if (isNone()) {
      } else if (isServer()) {
        asServer();
      } else if (isXml()) {
        asXml();
      } else if (isOracle()) {
        asOracle();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Wraps the payload's own text in the case name, for example server({address=a, database=d,
    /// user=u, password=p}).
    /// </summary>
    public override string ToString() {
      string name;
      if (isNone()) {
        name = "none";
      } else if (isServer()) {
        name = new java.lang.StringBuffer().append("server(").append((object) asServer()).append(")").ToString();
      } else if (isXml()) {
        name = new java.lang.StringBuffer().append("xml(").append((object) asXml()).append(")").ToString();
      } else if (isOracle()) {
        name = new java.lang.StringBuffer().append("oracle(").append((object) asOracle()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Equal only when the variant numbers match and the payloads are equal; for none both values
    /// are null, so any two none values are equal.
    /// </summary>
    public virtual bool eq(DatabaseServerOption obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is DatabaseServerOption && eq((DatabaseServerOption) obj);
    }

    /// <summary>
    /// Seeds with variant*(variant-79)+1601, giving 1601 for none, 1523 for server, 1447 for xml
    /// and 1373 for oracle, then XORs in the payload hash, or TYPE_HASH when there is no payload.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // Zero is replaced by TYPE_HASH so the cache never stays at its not-yet-computed value.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

/*
 * Holds an immutable pair of strings, an address and a database name, with value equality, a
 * cached hash and a brace-style text form. The only way in is create, which rejects null fields
 * through SchemaException.ensure. The two set methods check their argument the same way and return
 * a fresh instance rather than changing this one. Equals forwards to eq, which compares both
 * fields, and GetHashCode mixes those same two fields, so equal descriptors hash alike.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.intf.types.server {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class OracleJdbcThinDescriptor : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1601386753;

    /// <summary>
    /// Lazily filled hash cache, where 0 means not yet computed; this is why the field is not
    /// readonly.
    /// </summary>
    private int hash;

    private readonly string address;

    private readonly string database;

    private OracleJdbcThinDescriptor(string address, string database) {
      hash = 0;
      this.address = address;
      this.database = database;
    }

    /// <summary>
    /// The constructor is private, so this is the only entry point, and a null address or database
    /// fails here rather than later in eq or GetHashCode.
    /// </summary>
    public static elmevio.odl.intf.types.server.OracleJdbcThinDescriptor create(string address, string database) {
      schema.runtime.err.SchemaException.ensure(address != null);
      schema.runtime.err.SchemaException.ensure(database != null);
      return new OracleJdbcThinDescriptor(address, database);
    }

    public virtual string getAddress() {
      return address;
    }

    public virtual string getDatabase() {
      return database;
    }

    /// <summary>
    /// The result carries the new address with this instance's database, and this instance is left
    /// as it was.
    /// </summary>
    public virtual elmevio.odl.intf.types.server.OracleJdbcThinDescriptor setAddress(string address) {
      schema.runtime.err.SchemaException.ensure(address != null);
      return new OracleJdbcThinDescriptor(address, database);
    }

    public virtual elmevio.odl.intf.types.server.OracleJdbcThinDescriptor setDatabase(string database) {
      schema.runtime.err.SchemaException.ensure(database != null);
      return new OracleJdbcThinDescriptor(address, database);
    }

    public override bool Equals(object obj) {
      return obj is OracleJdbcThinDescriptor && eq((OracleJdbcThinDescriptor) obj);
    }

    public virtual bool eq(OracleJdbcThinDescriptor obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqAddress(this, obj) && eqDatabase(this, obj);
    }

    private static bool eqAddress(elmevio.odl.intf.types.server.OracleJdbcThinDescriptor o1, elmevio.odl.intf.types.server.OracleJdbcThinDescriptor o2) {
      string address1 = o1.getAddress();
      string address2 = o2.getAddress();
      // Two nulls count as equal, though create and the set methods never let a null field in.
      if (address1 == null) {
        return address2 == null;
      }
      return address2 != null && com.ms.vjsharp.lang.StringImpl.equals(address1, (object) address2);
    }

    private static bool eqDatabase(elmevio.odl.intf.types.server.OracleJdbcThinDescriptor o1, elmevio.odl.intf.types.server.OracleJdbcThinDescriptor o2) {
      string database1 = o1.getDatabase();
      string database2 = o2.getDatabase();
      if (database1 == null) {
        return database2 == null;
      }
      return database2 != null && com.ms.vjsharp.lang.StringImpl.equals(database1, (object) database2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("address=");
      buffer.append(getAddress());
      buffer.append(", ");
      buffer.append("database=");
      buffer.append(getDatabase());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field's StringImpl hash gets its own constant offset before the XOR, so the two
        // fields contribute differently even when both strings are the same.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(address) + 743603364;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(database) + 290080459;
        // A mix that came out as 0 would look uncomputed and be recalculated on every call, so it
        // is replaced by TYPE_HASH.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

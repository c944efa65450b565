/*
 * Holds a schema description as one immutable record of eight parts: names, exprs, userDefEnts,
 * relDefaults, userDefRels and userDefKeys, plus an optional server and optional privileges.
 * create requires the six other parts to be non-null and lets server and privileges be null. Each
 * set method returns a new record with one part replaced. Equality walks the eight parts in order
 * with null-aware helpers. GetHashCode caches a value in which an absent optional part adds a
 * fixed contribution.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFSchema : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed for the hash, also stored when the mix comes out zero.
    /// </summary>
    private const int TYPE_HASH = -2013381742;

    /// <summary>
    /// Zero means uncomputed; this is the only field that is not readonly.
    /// </summary>
    private int hash;

    private readonly elmevio.ufn.intf.types.UFNames names;

    private readonly elmevio.ufn.intf.types.UFExprs exprs;

    private readonly elmevio.ufn.intf.types.UFUserDefEntArray userDefEnts;

    private readonly elmevio.ufn.intf.types.UFRelDefaultArray relDefaults;

    private readonly elmevio.ufn.intf.types.UFUserDefRelArray userDefRels;

    /// <summary>
    /// May be null; read through tryGetServer.
    /// </summary>
    private readonly elmevio.ufn.intf.types.DatabaseServerOption server;

    /// <summary>
    /// May be null; read through tryGetPrivileges.
    /// </summary>
    private readonly SchemaPrivileges privileges;

    private readonly elmevio.ufn.intf.types.UFUserDefKeysArray userDefKeys;

    /// <summary>
    /// Takes the parts as given with no checks; create and the set methods decide which may be
    /// null.
    /// </summary>
    private UFSchema(elmevio.ufn.intf.types.UFNames names, elmevio.ufn.intf.types.UFExprs exprs, elmevio.ufn.intf.types.UFUserDefEntArray userDefEnts, elmevio.ufn.intf.types.UFRelDefaultArray relDefaults, elmevio.ufn.intf.types.UFUserDefRelArray userDefRels, elmevio.ufn.intf.types.DatabaseServerOption server, SchemaPrivileges privileges, elmevio.ufn.intf.types.UFUserDefKeysArray userDefKeys) {
      hash = 0;
      this.names = names;
      this.exprs = exprs;
      this.userDefEnts = userDefEnts;
      this.relDefaults = relDefaults;
      this.userDefRels = userDefRels;
      this.server = server;
      this.privileges = privileges;
      this.userDefKeys = userDefKeys;
    }

    /// <summary>
    /// serverOrNull and privilegesOrNull pass through unchecked, so a schema can be built without
    /// them; the other six must be non-null.
    /// </summary>
    public static elmevio.ufn.intf.types.UFSchema create(elmevio.ufn.intf.types.UFNames names, elmevio.ufn.intf.types.UFExprs exprs, elmevio.ufn.intf.types.UFUserDefEntArray userDefEnts, elmevio.ufn.intf.types.UFRelDefaultArray relDefaults, elmevio.ufn.intf.types.UFUserDefRelArray userDefRels, elmevio.ufn.intf.types.DatabaseServerOption serverOrNull, SchemaPrivileges privilegesOrNull, elmevio.ufn.intf.types.UFUserDefKeysArray userDefKeys) {
      schema.runtime.err.SchemaException.ensure(names != null);
      schema.runtime.err.SchemaException.ensure(exprs != null);
      schema.runtime.err.SchemaException.ensure(userDefEnts != null);
      schema.runtime.err.SchemaException.ensure(relDefaults != null);
      schema.runtime.err.SchemaException.ensure(userDefRels != null);
      // userDefKeys comes last in the parameter list, after the optional parts, but is required
      // like the first five.
      schema.runtime.err.SchemaException.ensure(userDefKeys != null);
      return new UFSchema(names, exprs, userDefEnts, relDefaults, userDefRels, serverOrNull, privilegesOrNull, userDefKeys);
    }

    public virtual elmevio.ufn.intf.types.UFNames getNames() {
      return names;
    }

    public virtual elmevio.ufn.intf.types.UFExprs getExprs() {
      return exprs;
    }

    public virtual elmevio.ufn.intf.types.UFUserDefEntArray getUserDefEnts() {
      return userDefEnts;
    }

    public virtual elmevio.ufn.intf.types.UFRelDefaultArray getRelDefaults() {
      return relDefaults;
    }

    public virtual elmevio.ufn.intf.types.UFUserDefRelArray getUserDefRels() {
      return userDefRels;
    }

    /// <summary>
    /// Returns null when the schema has no server option, so callers must test the result.
    /// </summary>
    public virtual elmevio.ufn.intf.types.DatabaseServerOption tryGetServer() {
      return server;
    }

    /// <summary>
    /// Returns null when no privileges are set.
    /// </summary>
    public virtual SchemaPrivileges tryGetPrivileges() {
      return privileges;
    }

    public virtual elmevio.ufn.intf.types.UFUserDefKeysArray getUserDefKeys() {
      return userDefKeys;
    }

    /// <summary>
    /// New schema with names replaced; the other seven parts, including any null server or
    /// privileges, carry over.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFSchema setNames(elmevio.ufn.intf.types.UFNames names) {
      schema.runtime.err.SchemaException.ensure(names != null);
      return new UFSchema(names, exprs, userDefEnts, relDefaults, userDefRels, server, privileges, userDefKeys);
    }

    public virtual elmevio.ufn.intf.types.UFSchema setExprs(elmevio.ufn.intf.types.UFExprs exprs) {
      schema.runtime.err.SchemaException.ensure(exprs != null);
      return new UFSchema(names, exprs, userDefEnts, relDefaults, userDefRels, server, privileges, userDefKeys);
    }

    public virtual elmevio.ufn.intf.types.UFSchema setUserDefEnts(elmevio.ufn.intf.types.UFUserDefEntArray userDefEnts) {
      schema.runtime.err.SchemaException.ensure(userDefEnts != null);
      return new UFSchema(names, exprs, userDefEnts, relDefaults, userDefRels, server, privileges, userDefKeys);
    }

    public virtual elmevio.ufn.intf.types.UFSchema setRelDefaults(elmevio.ufn.intf.types.UFRelDefaultArray relDefaults) {
      schema.runtime.err.SchemaException.ensure(relDefaults != null);
      return new UFSchema(names, exprs, userDefEnts, relDefaults, userDefRels, server, privileges, userDefKeys);
    }

    public virtual elmevio.ufn.intf.types.UFSchema setUserDefRels(elmevio.ufn.intf.types.UFUserDefRelArray userDefRels) {
      schema.runtime.err.SchemaException.ensure(userDefRels != null);
      return new UFSchema(names, exprs, userDefEnts, relDefaults, userDefRels, server, privileges, userDefKeys);
    }

    /// <summary>
    /// No null check, so passing null clears the server option in the returned copy.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFSchema setServer(elmevio.ufn.intf.types.DatabaseServerOption serverOrNull) {
      return new UFSchema(names, exprs, userDefEnts, relDefaults, userDefRels, serverOrNull, privileges, userDefKeys);
    }

    /// <summary>
    /// Likewise accepts null, to clear privileges.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFSchema setPrivileges(SchemaPrivileges privilegesOrNull) {
      return new UFSchema(names, exprs, userDefEnts, relDefaults, userDefRels, server, privilegesOrNull, userDefKeys);
    }

    public virtual elmevio.ufn.intf.types.UFSchema setUserDefKeys(elmevio.ufn.intf.types.UFUserDefKeysArray userDefKeys) {
      schema.runtime.err.SchemaException.ensure(userDefKeys != null);
      return new UFSchema(names, exprs, userDefEnts, relDefaults, userDefRels, server, privileges, userDefKeys);
    }

    public override bool Equals(object obj) {
      return obj is UFSchema && eq((UFSchema) obj);
    }

    public virtual bool eq(UFSchema obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The && chain compares names, exprs, userDefEnts, relDefaults, userDefRels, server,
      // privileges and userDefKeys in that order, and stops at the first difference.
      return eqNames(this, obj) && eqExprs(this, obj) && eqUserDefEnts(this, obj) && eqRelDefaults(this, obj) && eqUserDefRels(this, obj) && eqServer(this, obj) && eqPrivileges(this, obj) && eqUserDefKeys(this, obj);
    }

    /// <summary>
    /// Null-aware comparison: both null counts as equal, one null as unequal, otherwise the part's
    /// eq decides. The required parts are never null through create, so for them only the last line
    /// matters.
    /// </summary>
    private static bool eqNames(elmevio.ufn.intf.types.UFSchema o1, elmevio.ufn.intf.types.UFSchema o2) {
      elmevio.ufn.intf.types.UFNames names1 = o1.getNames();
      elmevio.ufn.intf.types.UFNames names2 = o2.getNames();
      if (names1 == null) {
        return names2 == null;
      }
      return names2 != null && names1.eq(names2);
    }

    private static bool eqExprs(elmevio.ufn.intf.types.UFSchema o1, elmevio.ufn.intf.types.UFSchema o2) {
      elmevio.ufn.intf.types.UFExprs exprs1 = o1.getExprs();
      elmevio.ufn.intf.types.UFExprs exprs2 = o2.getExprs();
      if (exprs1 == null) {
        return exprs2 == null;
      }
      return exprs2 != null && exprs1.eq(exprs2);
    }

    private static bool eqUserDefEnts(elmevio.ufn.intf.types.UFSchema o1, elmevio.ufn.intf.types.UFSchema o2) {
      elmevio.ufn.intf.types.UFUserDefEntArray userDefEnts1 = o1.getUserDefEnts();
      elmevio.ufn.intf.types.UFUserDefEntArray userDefEnts2 = o2.getUserDefEnts();
      if (userDefEnts1 == null) {
        return userDefEnts2 == null;
      }
      return userDefEnts2 != null && userDefEnts1.eq(userDefEnts2);
    }

    private static bool eqRelDefaults(elmevio.ufn.intf.types.UFSchema o1, elmevio.ufn.intf.types.UFSchema o2) {
      elmevio.ufn.intf.types.UFRelDefaultArray relDefaults1 = o1.getRelDefaults();
      elmevio.ufn.intf.types.UFRelDefaultArray relDefaults2 = o2.getRelDefaults();
      if (relDefaults1 == null) {
        return relDefaults2 == null;
      }
      return relDefaults2 != null && relDefaults1.eq(relDefaults2);
    }

    private static bool eqUserDefRels(elmevio.ufn.intf.types.UFSchema o1, elmevio.ufn.intf.types.UFSchema o2) {
      elmevio.ufn.intf.types.UFUserDefRelArray userDefRels1 = o1.getUserDefRels();
      elmevio.ufn.intf.types.UFUserDefRelArray userDefRels2 = o2.getUserDefRels();
      if (userDefRels1 == null) {
        return userDefRels2 == null;
      }
      return userDefRels2 != null && userDefRels1.eq(userDefRels2);
    }

    /// <summary>
    /// Here the null branches matter. Two schemas without a server are equal in this part; one with
    /// a server and one without are not.
    /// </summary>
    private static bool eqServer(elmevio.ufn.intf.types.UFSchema o1, elmevio.ufn.intf.types.UFSchema o2) {
      elmevio.ufn.intf.types.DatabaseServerOption server1 = o1.tryGetServer();
      elmevio.ufn.intf.types.DatabaseServerOption server2 = o2.tryGetServer();
      if (server1 == null) {
        return server2 == null;
      }
      return server2 != null && server1.eq(server2);
    }

    /// <summary>
    /// Same rule for privileges: both absent is equal, only one absent is not.
    /// </summary>
    private static bool eqPrivileges(elmevio.ufn.intf.types.UFSchema o1, elmevio.ufn.intf.types.UFSchema o2) {
      SchemaPrivileges privileges1 = o1.tryGetPrivileges();
      SchemaPrivileges privileges2 = o2.tryGetPrivileges();
      if (privileges1 == null) {
        return privileges2 == null;
      }
      return privileges2 != null && privileges1.eq(privileges2);
    }

    private static bool eqUserDefKeys(elmevio.ufn.intf.types.UFSchema o1, elmevio.ufn.intf.types.UFSchema o2) {
      elmevio.ufn.intf.types.UFUserDefKeysArray userDefKeys1 = o1.getUserDefKeys();
      elmevio.ufn.intf.types.UFUserDefKeysArray userDefKeys2 = o2.getUserDefKeys();
      if (userDefKeys1 == null) {
        return userDefKeys2 == null;
      }
      return userDefKeys2 != null && userDefKeys1.eq(userDefKeys2);
    }

    /// <summary>
    /// Lists all eight parts as {names=..., ..., userDefKeys=...}; absent optional parts print as
    /// null through StringBuffer.append.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("names=");
      buffer.append((object) getNames());
      buffer.append(", ");
      buffer.append("exprs=");
      buffer.append((object) getExprs());
      buffer.append(", ");
      buffer.append("userDefEnts=");
      buffer.append((object) getUserDefEnts());
      buffer.append(", ");
      buffer.append("relDefaults=");
      buffer.append((object) getRelDefaults());
      buffer.append(", ");
      buffer.append("userDefRels=");
      buffer.append((object) getUserDefRels());
      buffer.append(", ");
      buffer.append("server=");
      buffer.append((object) tryGetServer());
      buffer.append(", ");
      buffer.append("privileges=");
      buffer.append((object) tryGetPrivileges());
      buffer.append(", ");
      buffer.append("userDefKeys=");
      buffer.append((object) getUserDefKeys());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // Runs once per instance. Each required part's hash plus its own constant is XORed into
      // TYPE_HASH, with int addition wrapping on overflow.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= names.GetHashCode() + -1600707592;
        h ^= exprs.GetHashCode() + -1608330802;
        h ^= userDefEnts.GetHashCode() + 738454770;
        h ^= relDefaults.GetHashCode() + 1206677179;
        h ^= userDefRels.GetHashCode() + 738833156;
        // An absent server contributes the bare constant 2064677011. A server whose hash is 0
        // contributes the same, so those two schemas can share a hash while eq still tells them
        // apart.
        h ^= server != null ? server.GetHashCode() + 2064677011 : 2064677011;
        // Privileges follow the same pattern with their own constant.
        h ^= privileges != null ? privileges.GetHashCode() + 546111794 : 546111794;
        h ^= userDefKeys.GetHashCode() + 738625022;
        // A zero mix is stored as TYPE_HASH, so the cache test on the next call sees a computed
        // value.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

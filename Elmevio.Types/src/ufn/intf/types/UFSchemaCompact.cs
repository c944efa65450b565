/*
 * Holds one immutable snapshot of a schema description: nine required collections plus an optional
 * server option and optional privileges. create checks that each required collection is non-null,
 * then calls the private constructor. Every set method builds a fresh instance with one field
 * replaced, so an existing instance never changes. Equality goes field by field through the static
 * eq helpers. GetHashCode mixes the field hashes once and caches the result in the only mutable
 * field. ToString prints every field in declaration order as name=value pairs.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  /// <summary>
  /// The attribute declares, for the J# runtime, that the class implements the Java interface
  /// ImmObject; equality and hashing below compare contents, with reference identity only as a
  /// shortcut.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFSchemaCompact : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed for GetHashCode, and also the value stored instead when the mixed hash comes out as
    /// zero.
    /// </summary>
    private const int TYPE_HASH = -572207311;

    /// <summary>
    /// Cached hash, where zero means not yet computed; it is the one field that is not readonly,
    /// and only GetHashCode writes it after construction.
    /// </summary>
    private int hash;

    /// <summary>
    /// Required like every collection field below; create and setEntityNames check it against null.
    /// </summary>
    private readonly elmevio.ufn.intf.types.UFEntityArray entityNames;

    private readonly elmevio.ufn.intf.types.UFAttrArray attrNames;

    private readonly elmevio.ufn.intf.types.UFRelArray relNames;

    private readonly elmevio.ufn.intf.types.UFExprs exprs;

    private readonly elmevio.ufn.intf.types.UFRelDefaultArray relDefault;

    private readonly elmevio.ufn.intf.types.UFUserDefRelArray rels;

    private readonly elmevio.ufn.intf.types.UFUserDefEntArray userEnts;

    /// <summary>
    /// May be null, since create and setServer accept null here; equality, hashing and ToString
    /// each handle the null case.
    /// </summary>
    private readonly elmevio.ufn.intf.types.DatabaseServerOption server;

    /// <summary>
    /// May be null under the same rules as server, through create and setPrivileges.
    /// </summary>
    private readonly SchemaPrivileges privileges;

    private readonly elmevio.ufn.intf.types.UFUserDefKeysArray userDefKeys;

    private readonly elmevio.ufn.intf.types.UFFunArray funNames;

    /// <summary>
    /// Stores the arguments without any checks, so the non-null rules depend on create and the set
    /// methods applying them first. The hash starts at 0, so each new instance computes its own
    /// hash.
    /// </summary>
    private UFSchemaCompact(elmevio.ufn.intf.types.UFEntityArray entityNames, elmevio.ufn.intf.types.UFAttrArray attrNames, elmevio.ufn.intf.types.UFRelArray relNames, elmevio.ufn.intf.types.UFExprs exprs, elmevio.ufn.intf.types.UFRelDefaultArray relDefault, elmevio.ufn.intf.types.UFUserDefRelArray rels, elmevio.ufn.intf.types.UFUserDefEntArray userEnts, elmevio.ufn.intf.types.DatabaseServerOption server, SchemaPrivileges privileges, elmevio.ufn.intf.types.UFUserDefKeysArray userDefKeys, elmevio.ufn.intf.types.UFFunArray funNames) {
      hash = 0;
      this.entityNames = entityNames;
      this.attrNames = attrNames;
      this.relNames = relNames;
      this.exprs = exprs;
      this.relDefault = relDefault;
      this.rels = rels;
      this.userEnts = userEnts;
      this.server = server;
      this.privileges = privileges;
      this.userDefKeys = userDefKeys;
      this.funNames = funNames;
    }

    /// <summary>
    /// Each required argument goes through SchemaException.ensure(x != null) in parameter order
    /// before the constructor runs; only serverOrNull and privilegesOrNull skip that check.
    /// </summary>
    public static elmevio.ufn.intf.types.UFSchemaCompact create(elmevio.ufn.intf.types.UFEntityArray entityNames, elmevio.ufn.intf.types.UFAttrArray attrNames, elmevio.ufn.intf.types.UFRelArray relNames, elmevio.ufn.intf.types.UFExprs exprs, elmevio.ufn.intf.types.UFRelDefaultArray relDefault, elmevio.ufn.intf.types.UFUserDefRelArray rels, elmevio.ufn.intf.types.UFUserDefEntArray userEnts, elmevio.ufn.intf.types.DatabaseServerOption serverOrNull, SchemaPrivileges privilegesOrNull, elmevio.ufn.intf.types.UFUserDefKeysArray userDefKeys, elmevio.ufn.intf.types.UFFunArray funNames) {
      schema.runtime.err.SchemaException.ensure(entityNames != null);
      schema.runtime.err.SchemaException.ensure(attrNames != null);
      schema.runtime.err.SchemaException.ensure(relNames != null);
      schema.runtime.err.SchemaException.ensure(exprs != null);
      schema.runtime.err.SchemaException.ensure(relDefault != null);
      schema.runtime.err.SchemaException.ensure(rels != null);
      schema.runtime.err.SchemaException.ensure(userEnts != null);
      schema.runtime.err.SchemaException.ensure(userDefKeys != null);
      schema.runtime.err.SchemaException.ensure(funNames != null);
      return new UFSchemaCompact(entityNames, attrNames, relNames, exprs, relDefault, rels, userEnts, serverOrNull, privilegesOrNull, userDefKeys, funNames);
    }

    public virtual elmevio.ufn.intf.types.UFEntityArray getEntityNames() {
      return entityNames;
    }

    public virtual elmevio.ufn.intf.types.UFAttrArray getAttrNames() {
      return attrNames;
    }

    public virtual elmevio.ufn.intf.types.UFRelArray getRelNames() {
      return relNames;
    }

    public virtual elmevio.ufn.intf.types.UFExprs getExprs() {
      return exprs;
    }

    public virtual elmevio.ufn.intf.types.UFRelDefaultArray getRelDefault() {
      return relDefault;
    }

    public virtual elmevio.ufn.intf.types.UFUserDefRelArray getRels() {
      return rels;
    }

    public virtual elmevio.ufn.intf.types.UFUserDefEntArray getUserEnts() {
      return userEnts;
    }

    /// <summary>
    /// Can return null, unlike the get accessors, whose fields create and the setters keep
    /// non-null.
    /// </summary>
    public virtual elmevio.ufn.intf.types.DatabaseServerOption tryGetServer() {
      return server;
    }

    public virtual SchemaPrivileges tryGetPrivileges() {
      return privileges;
    }

    public virtual elmevio.ufn.intf.types.UFUserDefKeysArray getUserDefKeys() {
      return userDefKeys;
    }

    public virtual elmevio.ufn.intf.types.UFFunArray getFunNames() {
      return funNames;
    }

    /// <summary>
    /// Returns a new instance that copies every other field and replaces entityNames; the receiver
    /// keeps its old value and the copy's cached hash starts again at zero. The other set methods
    /// follow the same pattern for their own field.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFSchemaCompact setEntityNames(elmevio.ufn.intf.types.UFEntityArray entityNames) {
      schema.runtime.err.SchemaException.ensure(entityNames != null);
      return new UFSchemaCompact(entityNames, attrNames, relNames, exprs, relDefault, rels, userEnts, server, privileges, userDefKeys, funNames);
    }

    public virtual elmevio.ufn.intf.types.UFSchemaCompact setAttrNames(elmevio.ufn.intf.types.UFAttrArray attrNames) {
      schema.runtime.err.SchemaException.ensure(attrNames != null);
      return new UFSchemaCompact(entityNames, attrNames, relNames, exprs, relDefault, rels, userEnts, server, privileges, userDefKeys, funNames);
    }

    public virtual elmevio.ufn.intf.types.UFSchemaCompact setRelNames(elmevio.ufn.intf.types.UFRelArray relNames) {
      schema.runtime.err.SchemaException.ensure(relNames != null);
      return new UFSchemaCompact(entityNames, attrNames, relNames, exprs, relDefault, rels, userEnts, server, privileges, userDefKeys, funNames);
    }

    public virtual elmevio.ufn.intf.types.UFSchemaCompact setExprs(elmevio.ufn.intf.types.UFExprs exprs) {
      schema.runtime.err.SchemaException.ensure(exprs != null);
      return new UFSchemaCompact(entityNames, attrNames, relNames, exprs, relDefault, rels, userEnts, server, privileges, userDefKeys, funNames);
    }

    public virtual elmevio.ufn.intf.types.UFSchemaCompact setRelDefault(elmevio.ufn.intf.types.UFRelDefaultArray relDefault) {
      schema.runtime.err.SchemaException.ensure(relDefault != null);
      return new UFSchemaCompact(entityNames, attrNames, relNames, exprs, relDefault, rels, userEnts, server, privileges, userDefKeys, funNames);
    }

    public virtual elmevio.ufn.intf.types.UFSchemaCompact setRels(elmevio.ufn.intf.types.UFUserDefRelArray rels) {
      schema.runtime.err.SchemaException.ensure(rels != null);
      return new UFSchemaCompact(entityNames, attrNames, relNames, exprs, relDefault, rels, userEnts, server, privileges, userDefKeys, funNames);
    }

    public virtual elmevio.ufn.intf.types.UFSchemaCompact setUserEnts(elmevio.ufn.intf.types.UFUserDefEntArray userEnts) {
      schema.runtime.err.SchemaException.ensure(userEnts != null);
      return new UFSchemaCompact(entityNames, attrNames, relNames, exprs, relDefault, rels, userEnts, server, privileges, userDefKeys, funNames);
    }

    /// <summary>
    /// Unlike most setters, this one has no null check, so passing null clears the optional server
    /// in the returned copy.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFSchemaCompact setServer(elmevio.ufn.intf.types.DatabaseServerOption serverOrNull) {
      return new UFSchemaCompact(entityNames, attrNames, relNames, exprs, relDefault, rels, userEnts, serverOrNull, privileges, userDefKeys, funNames);
    }

    /// <summary>
    /// Passing null clears privileges in the returned copy, while the receiver keeps its own value.
    /// </summary>
    public virtual elmevio.ufn.intf.types.UFSchemaCompact setPrivileges(SchemaPrivileges privilegesOrNull) {
      return new UFSchemaCompact(entityNames, attrNames, relNames, exprs, relDefault, rels, userEnts, server, privilegesOrNull, userDefKeys, funNames);
    }

    public virtual elmevio.ufn.intf.types.UFSchemaCompact setUserDefKeys(elmevio.ufn.intf.types.UFUserDefKeysArray userDefKeys) {
      schema.runtime.err.SchemaException.ensure(userDefKeys != null);
      return new UFSchemaCompact(entityNames, attrNames, relNames, exprs, relDefault, rels, userEnts, server, privileges, userDefKeys, funNames);
    }

    public virtual elmevio.ufn.intf.types.UFSchemaCompact setFunNames(elmevio.ufn.intf.types.UFFunArray funNames) {
      schema.runtime.err.SchemaException.ensure(funNames != null);
      return new UFSchemaCompact(entityNames, attrNames, relNames, exprs, relDefault, rels, userEnts, server, privileges, userDefKeys, funNames);
    }

    /// <summary>
    /// Only UFSchemaCompact instances reach eq; any other object, including null, fails the is test
    /// and yields false.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is UFSchemaCompact && eq((UFSchemaCompact) obj);
    }

    /// <summary>
    /// Reference identity short-circuits. Otherwise the &amp;&amp; chain compares fields in
    /// declaration order and stops at the first pair that differs, using each field type's own eq
    /// rather than Equals.
    /// </summary>
    public virtual bool eq(UFSchemaCompact obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEntityNames(this, obj) && eqAttrNames(this, obj) && eqRelNames(this, obj) && eqExprs(this, obj) && eqRelDefault(this, obj) && eqRels(this, obj) && eqUserEnts(this, obj) && eqServer(this, obj) && eqPrivileges(this, obj) && eqUserDefKeys(this, obj) && eqFunNames(this, obj);
    }

    /// <summary>
    /// Two nulls count as equal and one null as unequal. After create both sides are non-null for
    /// required fields, so only server and privileges really take the null branches, in eqServer
    /// and eqPrivileges, which have the same shape.
    /// </summary>
    private static bool eqEntityNames(elmevio.ufn.intf.types.UFSchemaCompact o1, elmevio.ufn.intf.types.UFSchemaCompact o2) {
      elmevio.ufn.intf.types.UFEntityArray entityNames1 = o1.getEntityNames();
      elmevio.ufn.intf.types.UFEntityArray entityNames2 = o2.getEntityNames();
      if (entityNames1 == null) {
        return entityNames2 == null;
      }
      return entityNames2 != null && entityNames1.eq(entityNames2);
    }

    private static bool eqAttrNames(elmevio.ufn.intf.types.UFSchemaCompact o1, elmevio.ufn.intf.types.UFSchemaCompact o2) {
      elmevio.ufn.intf.types.UFAttrArray attrNames1 = o1.getAttrNames();
      elmevio.ufn.intf.types.UFAttrArray attrNames2 = o2.getAttrNames();
      if (attrNames1 == null) {
        return attrNames2 == null;
      }
      return attrNames2 != null && attrNames1.eq(attrNames2);
    }

    private static bool eqRelNames(elmevio.ufn.intf.types.UFSchemaCompact o1, elmevio.ufn.intf.types.UFSchemaCompact o2) {
      elmevio.ufn.intf.types.UFRelArray relNames1 = o1.getRelNames();
      elmevio.ufn.intf.types.UFRelArray relNames2 = o2.getRelNames();
      if (relNames1 == null) {
        return relNames2 == null;
      }
      return relNames2 != null && relNames1.eq(relNames2);
    }

    private static bool eqExprs(elmevio.ufn.intf.types.UFSchemaCompact o1, elmevio.ufn.intf.types.UFSchemaCompact o2) {
      elmevio.ufn.intf.types.UFExprs exprs1 = o1.getExprs();
      elmevio.ufn.intf.types.UFExprs exprs2 = o2.getExprs();
      if (exprs1 == null) {
        return exprs2 == null;
      }
      return exprs2 != null && exprs1.eq(exprs2);
    }

    private static bool eqRelDefault(elmevio.ufn.intf.types.UFSchemaCompact o1, elmevio.ufn.intf.types.UFSchemaCompact o2) {
      elmevio.ufn.intf.types.UFRelDefaultArray relDefault1 = o1.getRelDefault();
      elmevio.ufn.intf.types.UFRelDefaultArray relDefault2 = o2.getRelDefault();
      if (relDefault1 == null) {
        return relDefault2 == null;
      }
      return relDefault2 != null && relDefault1.eq(relDefault2);
    }

    private static bool eqRels(elmevio.ufn.intf.types.UFSchemaCompact o1, elmevio.ufn.intf.types.UFSchemaCompact o2) {
      elmevio.ufn.intf.types.UFUserDefRelArray rels1 = o1.getRels();
      elmevio.ufn.intf.types.UFUserDefRelArray rels2 = o2.getRels();
      if (rels1 == null) {
        return rels2 == null;
      }
      return rels2 != null && rels1.eq(rels2);
    }

    private static bool eqUserEnts(elmevio.ufn.intf.types.UFSchemaCompact o1, elmevio.ufn.intf.types.UFSchemaCompact o2) {
      elmevio.ufn.intf.types.UFUserDefEntArray userEnts1 = o1.getUserEnts();
      elmevio.ufn.intf.types.UFUserDefEntArray userEnts2 = o2.getUserEnts();
      if (userEnts1 == null) {
        return userEnts2 == null;
      }
      return userEnts2 != null && userEnts1.eq(userEnts2);
    }

    /// <summary>
    /// A schema with no server equals another only if that one has no server either.
    /// </summary>
    private static bool eqServer(elmevio.ufn.intf.types.UFSchemaCompact o1, elmevio.ufn.intf.types.UFSchemaCompact o2) {
      elmevio.ufn.intf.types.DatabaseServerOption server1 = o1.tryGetServer();
      elmevio.ufn.intf.types.DatabaseServerOption server2 = o2.tryGetServer();
      if (server1 == null) {
        return server2 == null;
      }
      return server2 != null && server1.eq(server2);
    }

    private static bool eqPrivileges(elmevio.ufn.intf.types.UFSchemaCompact o1, elmevio.ufn.intf.types.UFSchemaCompact o2) {
      SchemaPrivileges privileges1 = o1.tryGetPrivileges();
      SchemaPrivileges privileges2 = o2.tryGetPrivileges();
      if (privileges1 == null) {
        return privileges2 == null;
      }
      return privileges2 != null && privileges1.eq(privileges2);
    }

    private static bool eqUserDefKeys(elmevio.ufn.intf.types.UFSchemaCompact o1, elmevio.ufn.intf.types.UFSchemaCompact o2) {
      elmevio.ufn.intf.types.UFUserDefKeysArray userDefKeys1 = o1.getUserDefKeys();
      elmevio.ufn.intf.types.UFUserDefKeysArray userDefKeys2 = o2.getUserDefKeys();
      if (userDefKeys1 == null) {
        return userDefKeys2 == null;
      }
      return userDefKeys2 != null && userDefKeys1.eq(userDefKeys2);
    }

    private static bool eqFunNames(elmevio.ufn.intf.types.UFSchemaCompact o1, elmevio.ufn.intf.types.UFSchemaCompact o2) {
      elmevio.ufn.intf.types.UFFunArray funNames1 = o1.getFunNames();
      elmevio.ufn.intf.types.UFFunArray funNames2 = o2.getFunNames();
      if (funNames1 == null) {
        return funNames2 == null;
      }
      return funNames2 != null && funNames1.eq(funNames2);
    }

    /// <summary>
    /// Java's StringBuffer prints a null server or privileges as the text null. The output looks
    /// like {entityNames=..., attrNames=..., ..., funNames=...}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entityNames=");
      buffer.append((object) getEntityNames());
      buffer.append(", ");
      buffer.append("attrNames=");
      buffer.append((object) getAttrNames());
      buffer.append(", ");
      buffer.append("relNames=");
      buffer.append((object) getRelNames());
      buffer.append(", ");
      buffer.append("exprs=");
      buffer.append((object) getExprs());
      buffer.append(", ");
      buffer.append("relDefault=");
      buffer.append((object) getRelDefault());
      buffer.append(", ");
      buffer.append("rels=");
      buffer.append((object) getRels());
      buffer.append(", ");
      buffer.append("userEnts=");
      buffer.append((object) getUserEnts());
      buffer.append(", ");
      buffer.append("server=");
      buffer.append((object) tryGetServer());
      buffer.append(", ");
      buffer.append("privileges=");
      buffer.append((object) tryGetPrivileges());
      buffer.append(", ");
      buffer.append("userDefKeys=");
      buffer.append((object) getUserDefKeys());
      buffer.append(", ");
      buffer.append("funNames=");
      buffer.append((object) getFunNames());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computes the hash lazily. Starting from TYPE_HASH, it XORs in each field's hash plus a fixed
    /// per-field constant, in declaration order. Required fields are called without null checks,
    /// relying on create and the setters.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= entityNames.GetHashCode() + 761790933;
        h ^= attrNames.GetHashCode() + 751833223;
        h ^= relNames.GetHashCode() + -2071929985;
        h ^= exprs.GetHashCode() + -1608330802;
        h ^= relDefault.GetHashCode() + 1562945720;
        h ^= rels.GetHashCode() + -605702070;
        h ^= userEnts.GetHashCode() + -1766306653;
        // A null optional field still contributes its constant alone, so a null server and a
        // server whose hash is 0 give the same contribution, 2064677011.
        h ^= server != null ? server.GetHashCode() + 2064677011 : 2064677011;
        h ^= privileges != null ? privileges.GetHashCode() + 546111794 : 546111794;
        h ^= userDefKeys.GetHashCode() + 738625022;
        h ^= funNames.GetHashCode() + -138402215;
        // Zero is reserved as the not-computed marker, so a mix landing exactly on 0 is stored as
        // TYPE_HASH; otherwise such an instance would recompute on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

/*
 * Bundles eleven schema parts into one immutable record: nine required ones plus two optional
 * ones, server and privileges. create and each set method build a fresh instance; required parts
 * are checked against null, while server and privileges may be null. Equality walks the fields in
 * declaration order through one static helper per field, and the hash is computed once and cached.
 * The schema runtime reads the record through FieldTraverser and rebuilds it through Constr and
 * FieldConstr. Both use field indexes 0 to 10 in the constructor's parameter order, so those
 * switches and that order must stay aligned.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.erschema;

namespace elmevio.fileformat.types.ufn {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFSchemaCompact : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "UFSchemaCompact";

    static UFSchemaCompact() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -572207311;

    /// <summary>
    /// Cached hash, 0 until first computed.
    /// </summary>
    private int hash;

    /// <summary>
    /// Field 0 in traversal and construction order; required.
    /// </summary>
    private readonly elmevio.fileformat.types.ufn.UFEntityArray entityNames;

    /// <summary>
    /// Field 1; required.
    /// </summary>
    private readonly elmevio.fileformat.types.ufn.UFAttrArray attrNames;

    /// <summary>
    /// Field 2, the UFRelArray of UFRelName entries; required.
    /// </summary>
    private readonly elmevio.fileformat.types.ufn.UFRelArray relNames;

    /// <summary>
    /// Field 3; required.
    /// </summary>
    private readonly elmevio.fileformat.types.ufn.UFExprs exprs;

    /// <summary>
    /// Field 4, the UFRelDefaultArray; required.
    /// </summary>
    private readonly elmevio.fileformat.types.ufn.UFRelDefaultArray relDefault;

    /// <summary>
    /// Field 5; required.
    /// </summary>
    private readonly elmevio.fileformat.types.ufn.UFUserDefRelArray rels;

    /// <summary>
    /// Field 6; required.
    /// </summary>
    private readonly elmevio.fileformat.types.ufn.UFUserDefEntArray userEnts;

    /// <summary>
    /// Optional field 7. It is null when absent, and tryGetServer returns that null.
    /// </summary>
    private readonly elmevio.fileformat.types.ufn.DatabaseServerOption server;

    /// <summary>
    /// Optional field 8, null when absent.
    /// </summary>
    private readonly elmevio.fileformat.types.erschema.SchemaPrivileges privileges;

    /// <summary>
    /// Field 9. It is required even though it comes after the two optional fields.
    /// </summary>
    private readonly elmevio.fileformat.types.ufn.UFUserDefKeysArray userDefKeys;

    /// <summary>
    /// Field 10, the last one; required.
    /// </summary>
    private readonly elmevio.fileformat.types.ufn.UFFunArray funNames;

    /// <summary>
    /// Private. Every instance comes through create, a set method or Constr.dispose (which calls
    /// create), so the null checks there are the only gate on what reaches these fields.
    /// </summary>
    private UFSchemaCompact(elmevio.fileformat.types.ufn.UFEntityArray entityNames, elmevio.fileformat.types.ufn.UFAttrArray attrNames, elmevio.fileformat.types.ufn.UFRelArray relNames, elmevio.fileformat.types.ufn.UFExprs exprs, elmevio.fileformat.types.ufn.UFRelDefaultArray relDefault, elmevio.fileformat.types.ufn.UFUserDefRelArray rels, elmevio.fileformat.types.ufn.UFUserDefEntArray userEnts, elmevio.fileformat.types.ufn.DatabaseServerOption server, elmevio.fileformat.types.erschema.SchemaPrivileges privileges, elmevio.fileformat.types.ufn.UFUserDefKeysArray userDefKeys, elmevio.fileformat.types.ufn.UFFunArray funNames) {
      // 0 is the not-yet-computed marker for GetHashCode.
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

    public static elmevio.fileformat.types.ufn.UFSchemaCompact create(elmevio.fileformat.types.ufn.UFEntityArray entityNames, elmevio.fileformat.types.ufn.UFAttrArray attrNames, elmevio.fileformat.types.ufn.UFRelArray relNames, elmevio.fileformat.types.ufn.UFExprs exprs, elmevio.fileformat.types.ufn.UFRelDefaultArray relDefault, elmevio.fileformat.types.ufn.UFUserDefRelArray rels, elmevio.fileformat.types.ufn.UFUserDefEntArray userEnts, elmevio.fileformat.types.ufn.DatabaseServerOption serverOrNull, elmevio.fileformat.types.erschema.SchemaPrivileges privilegesOrNull, elmevio.fileformat.types.ufn.UFUserDefKeysArray userDefKeys, elmevio.fileformat.types.ufn.UFFunArray funNames) {
      // Nine ensure checks cover the required parts. serverOrNull and privilegesOrNull are passed
      // through unchecked.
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

    /// <summary>
    /// The getters return the stored reference without copying.
    /// </summary>
    public virtual elmevio.fileformat.types.ufn.UFEntityArray getEntityNames() {
      return entityNames;
    }

    public virtual elmevio.fileformat.types.ufn.UFAttrArray getAttrNames() {
      return attrNames;
    }

    public virtual elmevio.fileformat.types.ufn.UFRelArray getRelNames() {
      return relNames;
    }

    public virtual elmevio.fileformat.types.ufn.UFExprs getExprs() {
      return exprs;
    }

    public virtual elmevio.fileformat.types.ufn.UFRelDefaultArray getRelDefault() {
      return relDefault;
    }

    public virtual elmevio.fileformat.types.ufn.UFUserDefRelArray getRels() {
      return rels;
    }

    public virtual elmevio.fileformat.types.ufn.UFUserDefEntArray getUserEnts() {
      return userEnts;
    }

    /// <summary>
    /// The tryGet prefix marks the two accessors that can return null.
    /// </summary>
    public virtual elmevio.fileformat.types.ufn.DatabaseServerOption tryGetServer() {
      return server;
    }

    public virtual elmevio.fileformat.types.erschema.SchemaPrivileges tryGetPrivileges() {
      return privileges;
    }

    public virtual elmevio.fileformat.types.ufn.UFUserDefKeysArray getUserDefKeys() {
      return userDefKeys;
    }

    public virtual elmevio.fileformat.types.ufn.UFFunArray getFunNames() {
      return funNames;
    }

    /// <summary>
    /// Each setter copies the other ten fields into a new instance and leaves the receiver
    /// unchanged. The new instance starts with hash 0 and so computes its own hash.
    /// </summary>
    public virtual elmevio.fileformat.types.ufn.UFSchemaCompact setEntityNames(elmevio.fileformat.types.ufn.UFEntityArray entityNames) {
      schema.runtime.err.SchemaException.ensure(entityNames != null);
      return new UFSchemaCompact(entityNames, attrNames, relNames, exprs, relDefault, rels, userEnts, server, privileges, userDefKeys, funNames);
    }

    public virtual elmevio.fileformat.types.ufn.UFSchemaCompact setAttrNames(elmevio.fileformat.types.ufn.UFAttrArray attrNames) {
      schema.runtime.err.SchemaException.ensure(attrNames != null);
      return new UFSchemaCompact(entityNames, attrNames, relNames, exprs, relDefault, rels, userEnts, server, privileges, userDefKeys, funNames);
    }

    public virtual elmevio.fileformat.types.ufn.UFSchemaCompact setRelNames(elmevio.fileformat.types.ufn.UFRelArray relNames) {
      schema.runtime.err.SchemaException.ensure(relNames != null);
      return new UFSchemaCompact(entityNames, attrNames, relNames, exprs, relDefault, rels, userEnts, server, privileges, userDefKeys, funNames);
    }

    public virtual elmevio.fileformat.types.ufn.UFSchemaCompact setExprs(elmevio.fileformat.types.ufn.UFExprs exprs) {
      schema.runtime.err.SchemaException.ensure(exprs != null);
      return new UFSchemaCompact(entityNames, attrNames, relNames, exprs, relDefault, rels, userEnts, server, privileges, userDefKeys, funNames);
    }

    public virtual elmevio.fileformat.types.ufn.UFSchemaCompact setRelDefault(elmevio.fileformat.types.ufn.UFRelDefaultArray relDefault) {
      schema.runtime.err.SchemaException.ensure(relDefault != null);
      return new UFSchemaCompact(entityNames, attrNames, relNames, exprs, relDefault, rels, userEnts, server, privileges, userDefKeys, funNames);
    }

    public virtual elmevio.fileformat.types.ufn.UFSchemaCompact setRels(elmevio.fileformat.types.ufn.UFUserDefRelArray rels) {
      schema.runtime.err.SchemaException.ensure(rels != null);
      return new UFSchemaCompact(entityNames, attrNames, relNames, exprs, relDefault, rels, userEnts, server, privileges, userDefKeys, funNames);
    }

    public virtual elmevio.fileformat.types.ufn.UFSchemaCompact setUserEnts(elmevio.fileformat.types.ufn.UFUserDefEntArray userEnts) {
      schema.runtime.err.SchemaException.ensure(userEnts != null);
      return new UFSchemaCompact(entityNames, attrNames, relNames, exprs, relDefault, rels, userEnts, server, privileges, userDefKeys, funNames);
    }

    /// <summary>
    /// No null check here: null removes the server option.
    /// </summary>
    public virtual elmevio.fileformat.types.ufn.UFSchemaCompact setServer(elmevio.fileformat.types.ufn.DatabaseServerOption serverOrNull) {
      return new UFSchemaCompact(entityNames, attrNames, relNames, exprs, relDefault, rels, userEnts, serverOrNull, privileges, userDefKeys, funNames);
    }

    /// <summary>
    /// No null check here either: null removes the privileges.
    /// </summary>
    public virtual elmevio.fileformat.types.ufn.UFSchemaCompact setPrivileges(elmevio.fileformat.types.erschema.SchemaPrivileges privilegesOrNull) {
      return new UFSchemaCompact(entityNames, attrNames, relNames, exprs, relDefault, rels, userEnts, server, privilegesOrNull, userDefKeys, funNames);
    }

    public virtual elmevio.fileformat.types.ufn.UFSchemaCompact setUserDefKeys(elmevio.fileformat.types.ufn.UFUserDefKeysArray userDefKeys) {
      schema.runtime.err.SchemaException.ensure(userDefKeys != null);
      return new UFSchemaCompact(entityNames, attrNames, relNames, exprs, relDefault, rels, userEnts, server, privileges, userDefKeys, funNames);
    }

    public virtual elmevio.fileformat.types.ufn.UFSchemaCompact setFunNames(elmevio.fileformat.types.ufn.UFFunArray funNames) {
      schema.runtime.err.SchemaException.ensure(funNames != null);
      return new UFSchemaCompact(entityNames, attrNames, relNames, exprs, relDefault, rels, userEnts, server, privileges, userDefKeys, funNames);
    }

    public override bool Equals(object obj) {
      // The type test comes first, so null and other types give false without reaching eq.
      return obj is UFSchemaCompact && eq((UFSchemaCompact) obj);
    }

    public virtual bool eq(UFSchemaCompact obj) {
      // Null is unequal and the same reference is equal, before any part is compared.
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Short-circuits in field order: an entityNames mismatch ends the comparison before any
      // later part is examined. The order affects only how much work is done, not the result.
      return eqEntityNames(this, obj) && eqAttrNames(this, obj) && eqRelNames(this, obj) && eqExprs(this, obj) && eqRelDefault(this, obj) && eqRels(this, obj) && eqUserEnts(this, obj) && eqServer(this, obj) && eqPrivileges(this, obj) && eqUserDefKeys(this, obj) && eqFunNames(this, obj);
    }

    /// <summary>
    /// Every helper below follows this pattern: both null is equal, one null is unequal, and
    /// otherwise the part's own eq decides.
    /// </summary>
    private static bool eqEntityNames(elmevio.fileformat.types.ufn.UFSchemaCompact o1, elmevio.fileformat.types.ufn.UFSchemaCompact o2) {
      elmevio.fileformat.types.ufn.UFEntityArray entityNames1 = o1.getEntityNames();
      elmevio.fileformat.types.ufn.UFEntityArray entityNames2 = o2.getEntityNames();
      if (entityNames1 == null) {
        return entityNames2 == null;
      }
      return entityNames2 != null && entityNames1.eq(entityNames2);
    }

    private static bool eqAttrNames(elmevio.fileformat.types.ufn.UFSchemaCompact o1, elmevio.fileformat.types.ufn.UFSchemaCompact o2) {
      elmevio.fileformat.types.ufn.UFAttrArray attrNames1 = o1.getAttrNames();
      elmevio.fileformat.types.ufn.UFAttrArray attrNames2 = o2.getAttrNames();
      if (attrNames1 == null) {
        return attrNames2 == null;
      }
      return attrNames2 != null && attrNames1.eq(attrNames2);
    }

    private static bool eqRelNames(elmevio.fileformat.types.ufn.UFSchemaCompact o1, elmevio.fileformat.types.ufn.UFSchemaCompact o2) {
      elmevio.fileformat.types.ufn.UFRelArray relNames1 = o1.getRelNames();
      elmevio.fileformat.types.ufn.UFRelArray relNames2 = o2.getRelNames();
      if (relNames1 == null) {
        return relNames2 == null;
      }
      return relNames2 != null && relNames1.eq(relNames2);
    }

    private static bool eqExprs(elmevio.fileformat.types.ufn.UFSchemaCompact o1, elmevio.fileformat.types.ufn.UFSchemaCompact o2) {
      elmevio.fileformat.types.ufn.UFExprs exprs1 = o1.getExprs();
      elmevio.fileformat.types.ufn.UFExprs exprs2 = o2.getExprs();
      if (exprs1 == null) {
        return exprs2 == null;
      }
      return exprs2 != null && exprs1.eq(exprs2);
    }

    private static bool eqRelDefault(elmevio.fileformat.types.ufn.UFSchemaCompact o1, elmevio.fileformat.types.ufn.UFSchemaCompact o2) {
      elmevio.fileformat.types.ufn.UFRelDefaultArray relDefault1 = o1.getRelDefault();
      elmevio.fileformat.types.ufn.UFRelDefaultArray relDefault2 = o2.getRelDefault();
      if (relDefault1 == null) {
        return relDefault2 == null;
      }
      return relDefault2 != null && relDefault1.eq(relDefault2);
    }

    private static bool eqRels(elmevio.fileformat.types.ufn.UFSchemaCompact o1, elmevio.fileformat.types.ufn.UFSchemaCompact o2) {
      elmevio.fileformat.types.ufn.UFUserDefRelArray rels1 = o1.getRels();
      elmevio.fileformat.types.ufn.UFUserDefRelArray rels2 = o2.getRels();
      if (rels1 == null) {
        return rels2 == null;
      }
      return rels2 != null && rels1.eq(rels2);
    }

    private static bool eqUserEnts(elmevio.fileformat.types.ufn.UFSchemaCompact o1, elmevio.fileformat.types.ufn.UFSchemaCompact o2) {
      elmevio.fileformat.types.ufn.UFUserDefEntArray userEnts1 = o1.getUserEnts();
      elmevio.fileformat.types.ufn.UFUserDefEntArray userEnts2 = o2.getUserEnts();
      if (userEnts1 == null) {
        return userEnts2 == null;
      }
      return userEnts2 != null && userEnts1.eq(userEnts2);
    }

    /// <summary>
    /// server is optional, so two instances that both lack one are equal on this field.
    /// </summary>
    private static bool eqServer(elmevio.fileformat.types.ufn.UFSchemaCompact o1, elmevio.fileformat.types.ufn.UFSchemaCompact o2) {
      elmevio.fileformat.types.ufn.DatabaseServerOption server1 = o1.tryGetServer();
      elmevio.fileformat.types.ufn.DatabaseServerOption server2 = o2.tryGetServer();
      if (server1 == null) {
        return server2 == null;
      }
      return server2 != null && server1.eq(server2);
    }

    /// <summary>
    /// The same holds for the optional privileges.
    /// </summary>
    private static bool eqPrivileges(elmevio.fileformat.types.ufn.UFSchemaCompact o1, elmevio.fileformat.types.ufn.UFSchemaCompact o2) {
      elmevio.fileformat.types.erschema.SchemaPrivileges privileges1 = o1.tryGetPrivileges();
      elmevio.fileformat.types.erschema.SchemaPrivileges privileges2 = o2.tryGetPrivileges();
      if (privileges1 == null) {
        return privileges2 == null;
      }
      return privileges2 != null && privileges1.eq(privileges2);
    }

    private static bool eqUserDefKeys(elmevio.fileformat.types.ufn.UFSchemaCompact o1, elmevio.fileformat.types.ufn.UFSchemaCompact o2) {
      elmevio.fileformat.types.ufn.UFUserDefKeysArray userDefKeys1 = o1.getUserDefKeys();
      elmevio.fileformat.types.ufn.UFUserDefKeysArray userDefKeys2 = o2.getUserDefKeys();
      if (userDefKeys1 == null) {
        return userDefKeys2 == null;
      }
      return userDefKeys2 != null && userDefKeys1.eq(userDefKeys2);
    }

    private static bool eqFunNames(elmevio.fileformat.types.ufn.UFSchemaCompact o1, elmevio.fileformat.types.ufn.UFSchemaCompact o2) {
      elmevio.fileformat.types.ufn.UFFunArray funNames1 = o1.getFunNames();
      elmevio.fileformat.types.ufn.UFFunArray funNames2 = o2.getFunNames();
      if (funNames1 == null) {
        return funNames2 == null;
      }
      return funNames2 != null && funNames1.eq(funNames2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      // Lists all eleven parts as name=value pairs in field order, separated by ", " and wrapped
      // in braces.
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

    public override int GetHashCode() {
      // Computed once: TYPE_HASH is XORed with each part's hash plus a per-field offset. An absent
      // optional part adds just its offset. A null server and a server whose hash is 0 therefore
      // both XOR in 2064677011 and give the same hash, though eqServer still tells them apart. A
      // total of 0 is stored as TYPE_HASH (-572207311) so that 0 keeps meaning not computed.
      if (hash == 0) {
        int h = TYPE_HASH;
        // Required parts are dereferenced with no null test; only server and privileges get one.
        h ^= entityNames.GetHashCode() + 761790933;
        h ^= attrNames.GetHashCode() + 751833223;
        h ^= relNames.GetHashCode() + -2071929985;
        h ^= exprs.GetHashCode() + -1608330802;
        h ^= relDefault.GetHashCode() + 1562945720;
        h ^= rels.GetHashCode() + -605702070;
        h ^= userEnts.GetHashCode() + -1766306653;
        h ^= server != null ? server.GetHashCode() + 2064677011 : 2064677011;
        h ^= privileges != null ? privileges.GetHashCode() + 546111794 : 546111794;
        h ^= userDefKeys.GetHashCode() + 738625022;
        h ^= funNames.GetHashCode() + -138402215;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      // Reported as a struct, so the schema runtime reads this type through schemaStructTrav.
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new UFSchemaCompact.FieldTraverser(this);
    }

    public static UFSchemaCompact.Constr constructor() {
      return new UFSchemaCompact.Constr();
    }

    public class Constr {
      /// <summary>
      /// Number of fields started or skipped so far, from 0 to 11; done requires 11.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// One pending constructor per field: nextFieldConstr sets it, and disposePrevious consumes
      /// and clears it. The two optional ones stay null when their field is skipped.
      /// </summary>
      private elmevio.fileformat.types.ufn.UFEntityArray.Constr entityNamesConstrOrNull;

      private elmevio.fileformat.types.ufn.UFAttrArray.Constr attrNamesConstrOrNull;

      private elmevio.fileformat.types.ufn.UFRelArray.Constr relNamesConstrOrNull;

      private elmevio.fileformat.types.ufn.UFExprs.Constr exprsConstrOrNull;

      private elmevio.fileformat.types.ufn.UFRelDefaultArray.Constr relDefaultConstrOrNull;

      private elmevio.fileformat.types.ufn.UFUserDefRelArray.Constr relsConstrOrNull;

      private elmevio.fileformat.types.ufn.UFUserDefEntArray.Constr userEntsConstrOrNull;

      private elmevio.fileformat.types.ufn.DatabaseServerOption.Constr serverConstrOrNull;

      private elmevio.fileformat.types.erschema.SchemaPrivileges.Constr privilegesConstrOrNull;

      private elmevio.fileformat.types.ufn.UFUserDefKeysArray.Constr userDefKeysConstrOrNull;

      private elmevio.fileformat.types.ufn.UFFunArray.Constr funNamesConstrOrNull;

      /// <summary>
      /// Finished value per field. disposePrevious fills it, or for server and privileges
      /// skipNextOptField sets it to null; dispose passes all eleven to create.
      /// </summary>
      private elmevio.fileformat.types.ufn.UFEntityArray entityNamesVal;

      private elmevio.fileformat.types.ufn.UFAttrArray attrNamesVal;

      private elmevio.fileformat.types.ufn.UFRelArray relNamesVal;

      private elmevio.fileformat.types.ufn.UFExprs exprsVal;

      private elmevio.fileformat.types.ufn.UFRelDefaultArray relDefaultVal;

      private elmevio.fileformat.types.ufn.UFUserDefRelArray relsVal;

      private elmevio.fileformat.types.ufn.UFUserDefEntArray userEntsVal;

      private elmevio.fileformat.types.ufn.DatabaseServerOption serverVal;

      private elmevio.fileformat.types.erschema.SchemaPrivileges privilegesVal;

      private elmevio.fileformat.types.ufn.UFUserDefKeysArray userDefKeysVal;

      private elmevio.fileformat.types.ufn.UFFunArray funNamesVal;

      /// <summary>
      /// All pending constructors start null, and the Val fields stay null until filled.
      /// </summary>
      public Constr() {
        next = 0;
        isDone = false;
        entityNamesConstrOrNull = null;
        attrNamesConstrOrNull = null;
        relNamesConstrOrNull = null;
        exprsConstrOrNull = null;
        relDefaultConstrOrNull = null;
        relsConstrOrNull = null;
        userEntsConstrOrNull = null;
        serverConstrOrNull = null;
        privilegesConstrOrNull = null;
        userDefKeysConstrOrNull = null;
        funNamesConstrOrNull = null;
      }

      /// <summary>
      /// Each call creates a new FieldConstr over the same owner, so all of them share next and the
      /// collected values.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new UFSchemaCompact.Constr.FieldConstr(this);
      }

      public virtual UFSchemaCompact dispose() {
        // Requires done first. create then applies the required-part null checks again to the
        // collected values.
        schema.runtime.err.SchemaException.ensure(isDone);
        return UFSchemaCompact.create(entityNamesVal, attrNamesVal, relNamesVal, exprsVal, relDefaultVal, relsVal, userEntsVal, serverVal, privilegesVal, userDefKeysVal, funNamesVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.ufn.UFSchemaCompact.Constr owner;

        private void disposePrevious() {
          // Switches on next - 1, the field started most recently, and moves its finished value
          // from the pending constructor into the matching Val field. Required fields (0 to 6, 9
          // and 10) go through errN before dispose. Optional fields 7 and 8 are disposed only when
          // a constructor exists, since a skipped field leaves it null. With next at 0 nothing has
          // started, hence the empty -1 case.
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.entityNamesConstrOrNull);
              owner.entityNamesVal = owner.entityNamesConstrOrNull.dispose();
              owner.entityNamesConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.attrNamesConstrOrNull);
              owner.attrNamesVal = owner.attrNamesConstrOrNull.dispose();
              owner.attrNamesConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.relNamesConstrOrNull);
              owner.relNamesVal = owner.relNamesConstrOrNull.dispose();
              owner.relNamesConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.exprsConstrOrNull);
              owner.exprsVal = owner.exprsConstrOrNull.dispose();
              owner.exprsConstrOrNull = null;
              break;
            case 4 :
              schema.runtime.err.SchemaException.errN(owner.relDefaultConstrOrNull);
              owner.relDefaultVal = owner.relDefaultConstrOrNull.dispose();
              owner.relDefaultConstrOrNull = null;
              break;
            case 5 :
              schema.runtime.err.SchemaException.errN(owner.relsConstrOrNull);
              owner.relsVal = owner.relsConstrOrNull.dispose();
              owner.relsConstrOrNull = null;
              break;
            case 6 :
              schema.runtime.err.SchemaException.errN(owner.userEntsConstrOrNull);
              owner.userEntsVal = owner.userEntsConstrOrNull.dispose();
              owner.userEntsConstrOrNull = null;
              break;
            case 7 :
              // A null constructor here means skipNextOptField handled field 7 and already set
              // serverVal to null.
              if (owner.serverConstrOrNull != null) {
                owner.serverVal = owner.serverConstrOrNull.dispose();
                owner.serverConstrOrNull = null;
              }
              break;
            case 8 :
              if (owner.privilegesConstrOrNull != null) {
                owner.privilegesVal = owner.privilegesConstrOrNull.dispose();
                owner.privilegesConstrOrNull = null;
              }
              break;
            case 9 :
              // Field 9 is required again after the two optional fields, so the errN check applies
              // once more.
              schema.runtime.err.SchemaException.errN(owner.userDefKeysConstrOrNull);
              owner.userDefKeysVal = owner.userDefKeysConstrOrNull.dispose();
              owner.userDefKeysConstrOrNull = null;
              break;
            case 10 :
              schema.runtime.err.SchemaException.errN(owner.funNamesConstrOrNull);
              owner.funNamesVal = owner.funNamesConstrOrNull.dispose();
              owner.funNamesConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          // Call order fixes which field is built: the step taken while next equals k handles
          // field k, and skips count as steps. For example, once fields 0 to 6 have started, next
          // is 7, and this call first disposes userEnts and then returns a DatabaseServerOption
          // constructor. A call made at next 11 disposes funNames and then throws.
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              // Each case stores the typed constructor on the owner, so disposePrevious can later
              // call its typed dispose, and hands the untyped view back to the caller.
              owner.entityNamesConstrOrNull = elmevio.fileformat.types.ufn.UFEntityArray.constructor();
              result = owner.entityNamesConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.attrNamesConstrOrNull = elmevio.fileformat.types.ufn.UFAttrArray.constructor();
              result = owner.attrNamesConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.relNamesConstrOrNull = elmevio.fileformat.types.ufn.UFRelArray.constructor();
              result = owner.relNamesConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.exprsConstrOrNull = elmevio.fileformat.types.ufn.UFExprs.constructor();
              result = owner.exprsConstrOrNull.asUntyped();
              break;
            case 4 :
              owner.relDefaultConstrOrNull = elmevio.fileformat.types.ufn.UFRelDefaultArray.constructor();
              result = owner.relDefaultConstrOrNull.asUntyped();
              break;
            case 5 :
              owner.relsConstrOrNull = elmevio.fileformat.types.ufn.UFUserDefRelArray.constructor();
              result = owner.relsConstrOrNull.asUntyped();
              break;
            case 6 :
              owner.userEntsConstrOrNull = elmevio.fileformat.types.ufn.UFUserDefEntArray.constructor();
              result = owner.userEntsConstrOrNull.asUntyped();
              break;
            case 7 :
              // Field 7 is optional. Taking it through this call instead of skipNextOptField means
              // the server value will be present.
              owner.serverConstrOrNull = elmevio.fileformat.types.ufn.DatabaseServerOption.constructor();
              result = owner.serverConstrOrNull.asUntyped();
              break;
            case 8 :
              owner.privilegesConstrOrNull = elmevio.fileformat.types.erschema.SchemaPrivileges.constructor();
              result = owner.privilegesConstrOrNull.asUntyped();
              break;
            case 9 :
              owner.userDefKeysConstrOrNull = elmevio.fileformat.types.ufn.UFUserDefKeysArray.constructor();
              result = owner.userDefKeysConstrOrNull.asUntyped();
              break;
            case 10 :
              owner.funNamesConstrOrNull = elmevio.fileformat.types.ufn.UFFunArray.constructor();
              result = owner.funNamesConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        public override void skipNextOptField() {
          // Only the optional fields 7 and 8 may be skipped; at any other position next still
          // advances and then err() is thrown. Example: with field 6 started, a skip disposes
          // userEnts, sets serverVal to null and moves next to 8. The following call's
          // disposePrevious then finds serverConstrOrNull null and does nothing for it.
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          switch (field) {
            case 7 :
              owner.serverVal = null;
              break;
            case 8 :
              owner.privilegesVal = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public override void skipNextDefField() {
          // No field of this type has a default, so this always throws.
          throw schema.runtime.err.SchemaException.err();
        }

        public override void done() {
          // Accepted once, after all eleven fields have been started or skipped. It disposes field
          // 10's constructor so funNamesVal is set before dispose can run.
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 11);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(UFSchemaCompact.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      /// <summary>
      /// Instance being read; tryGetField returns its parts.
      /// </summary>
      private elmevio.fileformat.types.ufn.UFSchemaCompact obj;

      /// <summary>
      /// Returns each part as its own traverser, using the same indexes as FieldConstr. For indexes
      /// 7 and 8 a null result means the optional part is absent. Changing an index here without
      /// the matching case in FieldConstr would put a traversed value into a different field when
      /// it is rebuilt.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getEntityNames();
            break;
          case 1 :
            result = obj.getAttrNames();
            break;
          case 2 :
            result = obj.getRelNames();
            break;
          case 3 :
            result = obj.getExprs();
            break;
          case 4 :
            result = obj.getRelDefault();
            break;
          case 5 :
            result = obj.getRels();
            break;
          case 6 :
            result = obj.getUserEnts();
            break;
          case 7 :
            result = obj.tryGetServer();
            break;
          case 8 :
            result = obj.tryGetPrivileges();
            break;
          case 9 :
            result = obj.getUserDefKeys();
            break;
          case 10 :
            result = obj.getFunNames();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        // Always false: none of the eleven fields has a default, which matches skipNextDefField
        // always throwing.
        return false;
      }

      public FieldTraverser(UFSchemaCompact obj) {
        this.obj = obj;
      }
    }
  }
}

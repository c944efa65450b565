/*
 * Holds four required parts of a query description as an immutable value: a name, an entity
 * definition, its SQL mapping and a result column array. create checks each argument for null
 * before it builds the value. Each set method returns a fresh copy with one field replaced and
 * leaves the receiver untouched. Equality compares the fields one by one after a reference
 * shortcut. ToString prints them in brace form, and GetHashCode computes a hash once and caches it
 * in the mutable hash field, the only state that changes after construction.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.misc {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class QueryInfo : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 196767094;

    /// <summary>
    /// Cache for GetHashCode. The value 0 means the hash has not been computed yet, which is why
    /// GetHashCode never stores 0 here.
    /// </summary>
    private int hash;

    private readonly string queryName;

    private readonly elmevio.odl.intf.types.erschema.Entity entityDef;

    private readonly elmevio.odl.intf.types.erschema.EntitySQLMapping entSQLMapping;

    private readonly elmevio.odl.intf.types.erschema.SPResultColArray cols;

    /// <summary>
    /// Private, so every instance comes through create or a set method, and those check their
    /// arguments for null first.
    /// </summary>
    private QueryInfo(string queryName, elmevio.odl.intf.types.erschema.Entity entityDef, elmevio.odl.intf.types.erschema.EntitySQLMapping entSQLMapping, elmevio.odl.intf.types.erschema.SPResultColArray cols) {
      hash = 0;
      this.queryName = queryName;
      this.entityDef = entityDef;
      this.entSQLMapping = entSQLMapping;
      this.cols = cols;
    }

    public static elmevio.odl.intf.types.misc.QueryInfo create(string queryName, elmevio.odl.intf.types.erschema.Entity entityDef, elmevio.odl.intf.types.erschema.EntitySQLMapping entSQLMapping, elmevio.odl.intf.types.erschema.SPResultColArray cols) {
      // Each field must be non-null. All four are checked through SchemaException.ensure before
      // any instance exists.
      schema.runtime.err.SchemaException.ensure(queryName != null);
      schema.runtime.err.SchemaException.ensure(entityDef != null);
      schema.runtime.err.SchemaException.ensure(entSQLMapping != null);
      schema.runtime.err.SchemaException.ensure(cols != null);
      return new QueryInfo(queryName, entityDef, entSQLMapping, cols);
    }

    public virtual string getQueryName() {
      return queryName;
    }

    public virtual elmevio.odl.intf.types.erschema.Entity getEntityDef() {
      return entityDef;
    }

    public virtual elmevio.odl.intf.types.erschema.EntitySQLMapping getEntSQLMapping() {
      return entSQLMapping;
    }

    public virtual elmevio.odl.intf.types.erschema.SPResultColArray getCols() {
      return cols;
    }

    /// <summary>
    /// Copy-on-write: the new instance starts with hash 0, so its hash code is computed fresh and
    /// not carried over from this one.
    /// </summary>
    public virtual elmevio.odl.intf.types.misc.QueryInfo setQueryName(string queryName) {
      schema.runtime.err.SchemaException.ensure(queryName != null);
      return new QueryInfo(queryName, entityDef, entSQLMapping, cols);
    }

    public virtual elmevio.odl.intf.types.misc.QueryInfo setEntityDef(elmevio.odl.intf.types.erschema.Entity entityDef) {
      schema.runtime.err.SchemaException.ensure(entityDef != null);
      return new QueryInfo(queryName, entityDef, entSQLMapping, cols);
    }

    public virtual elmevio.odl.intf.types.misc.QueryInfo setEntSQLMapping(elmevio.odl.intf.types.erschema.EntitySQLMapping entSQLMapping) {
      schema.runtime.err.SchemaException.ensure(entSQLMapping != null);
      return new QueryInfo(queryName, entityDef, entSQLMapping, cols);
    }

    public virtual elmevio.odl.intf.types.misc.QueryInfo setCols(elmevio.odl.intf.types.erschema.SPResultColArray cols) {
      schema.runtime.err.SchemaException.ensure(cols != null);
      return new QueryInfo(queryName, entityDef, entSQLMapping, cols);
    }

    public override bool Equals(object obj) {
      return obj is QueryInfo && eq((QueryInfo) obj);
    }

    public virtual bool eq(QueryInfo obj) {
      if (obj == null) {
        return false;
      }
      // Reference shortcut: an instance equals itself without running the four field comparisons.
      if ((object) this == (object) obj) {
        return true;
      }
      // Fields are compared in declaration order, and && stops at the first mismatch, so the
      // string compare on the name runs before the nested eq calls.
      return eqQueryName(this, obj) && eqEntityDef(this, obj) && eqEntSQLMapping(this, obj) && eqCols(this, obj);
    }

    private static bool eqQueryName(elmevio.odl.intf.types.misc.QueryInfo o1, elmevio.odl.intf.types.misc.QueryInfo o2) {
      string queryName1 = o1.getQueryName();
      string queryName2 = o2.getQueryName();
      // Treats two null names as equal and a null name against a non-null one as unequal, so the
      // comparison never dereferences null.
      if (queryName1 == null) {
        return queryName2 == null;
      }
      return queryName2 != null && com.ms.vjsharp.lang.StringImpl.equals(queryName1, (object) queryName2);
    }

    private static bool eqEntityDef(elmevio.odl.intf.types.misc.QueryInfo o1, elmevio.odl.intf.types.misc.QueryInfo o2) {
      elmevio.odl.intf.types.erschema.Entity entityDef1 = o1.getEntityDef();
      elmevio.odl.intf.types.erschema.Entity entityDef2 = o2.getEntityDef();
      if (entityDef1 == null) {
        return entityDef2 == null;
      }
      // Delegates to the entity's own eq, so the nested value's equality decides the result; the
      // mapping and column comparisons below follow the same pattern.
      return entityDef2 != null && entityDef1.eq(entityDef2);
    }

    private static bool eqEntSQLMapping(elmevio.odl.intf.types.misc.QueryInfo o1, elmevio.odl.intf.types.misc.QueryInfo o2) {
      elmevio.odl.intf.types.erschema.EntitySQLMapping entSQLMapping1 = o1.getEntSQLMapping();
      elmevio.odl.intf.types.erschema.EntitySQLMapping entSQLMapping2 = o2.getEntSQLMapping();
      if (entSQLMapping1 == null) {
        return entSQLMapping2 == null;
      }
      return entSQLMapping2 != null && entSQLMapping1.eq(entSQLMapping2);
    }

    private static bool eqCols(elmevio.odl.intf.types.misc.QueryInfo o1, elmevio.odl.intf.types.misc.QueryInfo o2) {
      elmevio.odl.intf.types.erschema.SPResultColArray cols1 = o1.getCols();
      elmevio.odl.intf.types.erschema.SPResultColArray cols2 = o2.getCols();
      if (cols1 == null) {
        return cols2 == null;
      }
      return cols2 != null && cols1.eq(cols2);
    }

    /// <summary>
    /// Produces text of the form {queryName=q1, entityDef=..., entSQLMapping=..., cols=...}, where
    /// each nested value is printed by its own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("queryName=");
      buffer.append(getQueryName());
      buffer.append(", ");
      buffer.append("entityDef=");
      buffer.append((object) getEntityDef());
      buffer.append(", ");
      buffer.append("entSQLMapping=");
      buffer.append((object) getEntSQLMapping());
      buffer.append(", ");
      buffer.append("cols=");
      buffer.append((object) getCols());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // The hash is computed on the first call only and cached. Later calls return the cached
      // value, which stays valid because every field it reads is readonly.
      if (hash == 0) {
        int h = TYPE_HASH;
        // Starting from TYPE_HASH, the hash of each field is offset by its own constant and XORed
        // into h.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(queryName) + -1043343325;
        h ^= entityDef.GetHashCode() + 23129554;
        h ^= entSQLMapping.GetHashCode() + -1200092389;
        h ^= cols.GetHashCode() + -606139325;
        // If the XOR comes out as exactly 0, TYPE_HASH is stored instead. A stored 0 would read as
        // "not computed" and force a recompute on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

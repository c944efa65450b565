/*
 * Bundles three required parts of a compact description into one immutable value: an
 * EntitiesCompact, a RelsCompact and a FunctionMapping. create and each set method check their
 * argument for null and return a new instance that carries over the other two parts. Equality
 * compares entities, then rels, then functions, using each part's eq method. The hash is built
 * from all three parts and then cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ODDLCompact : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1426335930;

    /// <summary>
    /// Cached hash. A value of 0 means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.erschema.EntitiesCompact entities;

    private readonly elmevio.odl.intf.types.erschema.RelsCompact rels;

    private readonly elmevio.odl.intf.types.erschema.FunctionMapping functions;

    /// <summary>
    /// The constructor is private so every instance comes through the null checks. GetHashCode
    /// calls GetHashCode on all three fields without its own null test.
    /// </summary>
    private ODDLCompact(elmevio.odl.intf.types.erschema.EntitiesCompact entities, elmevio.odl.intf.types.erschema.RelsCompact rels, elmevio.odl.intf.types.erschema.FunctionMapping functions) {
      hash = 0;
      this.entities = entities;
      this.rels = rels;
      this.functions = functions;
    }

    public static elmevio.odl.intf.types.erschema.ODDLCompact create(elmevio.odl.intf.types.erschema.EntitiesCompact entities, elmevio.odl.intf.types.erschema.RelsCompact rels, elmevio.odl.intf.types.erschema.FunctionMapping functions) {
      schema.runtime.err.SchemaException.ensure(entities != null);
      schema.runtime.err.SchemaException.ensure(rels != null);
      schema.runtime.err.SchemaException.ensure(functions != null);
      return new ODDLCompact(entities, rels, functions);
    }

    public virtual elmevio.odl.intf.types.erschema.EntitiesCompact getEntities() {
      return entities;
    }

    public virtual elmevio.odl.intf.types.erschema.RelsCompact getRels() {
      return rels;
    }

    public virtual elmevio.odl.intf.types.erschema.FunctionMapping getFunctions() {
      return functions;
    }

    /// <summary>
    /// Returns a new value with the replaced entities. The original stays as it was, and the new
    /// one starts with no cached hash.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.ODDLCompact setEntities(elmevio.odl.intf.types.erschema.EntitiesCompact entities) {
      schema.runtime.err.SchemaException.ensure(entities != null);
      return new ODDLCompact(entities, rels, functions);
    }

    public virtual elmevio.odl.intf.types.erschema.ODDLCompact setRels(elmevio.odl.intf.types.erschema.RelsCompact rels) {
      schema.runtime.err.SchemaException.ensure(rels != null);
      return new ODDLCompact(entities, rels, functions);
    }

    public virtual elmevio.odl.intf.types.erschema.ODDLCompact setFunctions(elmevio.odl.intf.types.erschema.FunctionMapping functions) {
      schema.runtime.err.SchemaException.ensure(functions != null);
      return new ODDLCompact(entities, rels, functions);
    }

    public override bool Equals(object obj) {
      return obj is ODDLCompact && eq((ODDLCompact) obj);
    }

    /// <summary>
    /// Identical references are equal at once. Otherwise all three parts must match, and the first
    /// mismatch ends the comparison.
    /// </summary>
    public virtual bool eq(ODDLCompact obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEntities(this, obj) && eqRels(this, obj) && eqFunctions(this, obj);
    }

    /// <summary>
    /// Two null parts count as equal and a single null as unequal; otherwise EntitiesCompact.eq
    /// decides. eqRels and eqFunctions follow the same pattern.
    /// </summary>
    private static bool eqEntities(elmevio.odl.intf.types.erschema.ODDLCompact o1, elmevio.odl.intf.types.erschema.ODDLCompact o2) {
      elmevio.odl.intf.types.erschema.EntitiesCompact entities1 = o1.getEntities();
      elmevio.odl.intf.types.erschema.EntitiesCompact entities2 = o2.getEntities();
      if (entities1 == null) {
        return entities2 == null;
      }
      return entities2 != null && entities1.eq(entities2);
    }

    private static bool eqRels(elmevio.odl.intf.types.erschema.ODDLCompact o1, elmevio.odl.intf.types.erschema.ODDLCompact o2) {
      elmevio.odl.intf.types.erschema.RelsCompact rels1 = o1.getRels();
      elmevio.odl.intf.types.erschema.RelsCompact rels2 = o2.getRels();
      if (rels1 == null) {
        return rels2 == null;
      }
      return rels2 != null && rels1.eq(rels2);
    }

    private static bool eqFunctions(elmevio.odl.intf.types.erschema.ODDLCompact o1, elmevio.odl.intf.types.erschema.ODDLCompact o2) {
      elmevio.odl.intf.types.erschema.FunctionMapping functions1 = o1.getFunctions();
      elmevio.odl.intf.types.erschema.FunctionMapping functions2 = o2.getFunctions();
      if (functions1 == null) {
        return functions2 == null;
      }
      return functions2 != null && functions1.eq(functions2);
    }

    /// <summary>
    /// Renders {entities=..., rels=..., functions=...} using each part's own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entities=");
      buffer.append((object) getEntities());
      buffer.append(", ");
      buffer.append("rels=");
      buffer.append((object) getRels());
      buffer.append(", ");
      buffer.append("functions=");
      buffer.append((object) getFunctions());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs TYPE_HASH with each part's hash plus a separate offset for each part. If the result is
    /// 0, TYPE_HASH is stored instead, so the cache check above does not treat the hash as missing.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= entities.GetHashCode() + 693468433;
        h ^= rels.GetHashCode() + -605702070;
        h ^= functions.GetHashCode() + 623148107;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

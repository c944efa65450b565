/*
 * Wraps one EqConds value as an immutable mapping object. create and setConds both reject null and
 * build a new instance, so conds is set once per object and never changes. Equality compares conds
 * through EqConds.eq, and the hash code is computed on first use and then cached in hash.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RelSQLMapping : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -922841991;

    /// <summary>
    /// Cached hash code; 0 means not yet computed, which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.erschema.EqConds conds;

    private RelSQLMapping(elmevio.odl.intf.types.erschema.EqConds conds) {
      hash = 0;
      this.conds = conds;
    }

    public static elmevio.odl.intf.types.erschema.RelSQLMapping create(elmevio.odl.intf.types.erschema.EqConds conds) {
      schema.runtime.err.SchemaException.ensure(conds != null);
      return new RelSQLMapping(conds);
    }

    public virtual elmevio.odl.intf.types.erschema.EqConds getConds() {
      return conds;
    }

    public virtual elmevio.odl.intf.types.erschema.RelSQLMapping setConds(elmevio.odl.intf.types.erschema.EqConds conds) {
      schema.runtime.err.SchemaException.ensure(conds != null);
      return new RelSQLMapping(conds);
    }

    public override bool Equals(object obj) {
      return obj is RelSQLMapping && eq((RelSQLMapping) obj);
    }

    public virtual bool eq(RelSQLMapping obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqConds(this, obj);
    }

    private static bool eqConds(elmevio.odl.intf.types.erschema.RelSQLMapping o1, elmevio.odl.intf.types.erschema.RelSQLMapping o2) {
      elmevio.odl.intf.types.erschema.EqConds conds1 = o1.getConds();
      elmevio.odl.intf.types.erschema.EqConds conds2 = o2.getConds();
      // Two null conds count as equal. Instances from create or setConds always hold non-null
      // conds, so in practice the EqConds.eq branch decides.
      if (conds1 == null) {
        return conds2 == null;
      }
      return conds2 != null && conds1.eq(conds2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("conds=");
      buffer.append((object) getConds());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= conds.GetHashCode() + -1610448319;
        // A computed value of 0 is replaced by TYPE_HASH so that 0 keeps meaning not yet computed.
        // For example, if conds' hash plus -1610448319 equals TYPE_HASH, the XOR gives 0 and
        // TYPE_HASH is stored instead.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

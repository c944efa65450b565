/*
 * Immutable description of a relation between two entities named by strings, with a RelQty for
 * each side and optional EqConds. create rejects null names and quantities but lets the conditions
 * be null. Each setter returns a copy with one field replaced and re-checks the same rule, while
 * setConds accepts null to clear the conditions. Equality compares all five fields in declaration
 * order. Names compare as strings, quantities through RelQty.eq, and conditions through
 * EqConds.eq, with null equal to null. The hash mixes all five fields with distinct offsets and is
 * cached in a mutable field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RelCompact : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 761579626;

    /// <summary>
    /// Hash cache. 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly string ent1;

    private readonly string ent2;

    private readonly elmevio.odl.intf.types.erschema.RelQty qty1;

    private readonly elmevio.odl.intf.types.erschema.RelQty qty2;

    /// <summary>
    /// The only field allowed to be null, which is why its getter is tryGetConds.
    /// </summary>
    private readonly elmevio.odl.intf.types.erschema.EqConds conds;

    /// <summary>
    /// No checks here. create and the setters enforce the non-null rules.
    /// </summary>
    private RelCompact(string ent1, string ent2, elmevio.odl.intf.types.erschema.RelQty qty1, elmevio.odl.intf.types.erschema.RelQty qty2, elmevio.odl.intf.types.erschema.EqConds conds) {
      hash = 0;
      this.ent1 = ent1;
      this.ent2 = ent2;
      this.qty1 = qty1;
      this.qty2 = qty2;
      this.conds = conds;
    }

    public static elmevio.odl.intf.types.erschema.RelCompact create(string ent1, string ent2, elmevio.odl.intf.types.erschema.RelQty qty1, elmevio.odl.intf.types.erschema.RelQty qty2, elmevio.odl.intf.types.erschema.EqConds condsOrNull) {
      schema.runtime.err.SchemaException.ensure(ent1 != null);
      schema.runtime.err.SchemaException.ensure(ent2 != null);
      schema.runtime.err.SchemaException.ensure(qty1 != null);
      schema.runtime.err.SchemaException.ensure(qty2 != null);
      // condsOrNull passes through unchecked, so a relation without conditions stores null.
      return new RelCompact(ent1, ent2, qty1, qty2, condsOrNull);
    }

    public virtual string getEnt1() {
      return ent1;
    }

    public virtual string getEnt2() {
      return ent2;
    }

    public virtual elmevio.odl.intf.types.erschema.RelQty getQty1() {
      return qty1;
    }

    public virtual elmevio.odl.intf.types.erschema.RelQty getQty2() {
      return qty2;
    }

    public virtual elmevio.odl.intf.types.erschema.EqConds tryGetConds() {
      return conds;
    }

    public virtual elmevio.odl.intf.types.erschema.RelCompact setEnt1(string ent1) {
      schema.runtime.err.SchemaException.ensure(ent1 != null);
      return new RelCompact(ent1, ent2, qty1, qty2, conds);
    }

    public virtual elmevio.odl.intf.types.erschema.RelCompact setEnt2(string ent2) {
      schema.runtime.err.SchemaException.ensure(ent2 != null);
      return new RelCompact(ent1, ent2, qty1, qty2, conds);
    }

    public virtual elmevio.odl.intf.types.erschema.RelCompact setQty1(elmevio.odl.intf.types.erschema.RelQty qty1) {
      schema.runtime.err.SchemaException.ensure(qty1 != null);
      return new RelCompact(ent1, ent2, qty1, qty2, conds);
    }

    public virtual elmevio.odl.intf.types.erschema.RelCompact setQty2(elmevio.odl.intf.types.erschema.RelQty qty2) {
      schema.runtime.err.SchemaException.ensure(qty2 != null);
      return new RelCompact(ent1, ent2, qty1, qty2, conds);
    }

    /// <summary>
    /// No null check: passing null removes the conditions from the copy.
    /// </summary>
    public virtual elmevio.odl.intf.types.erschema.RelCompact setConds(elmevio.odl.intf.types.erschema.EqConds condsOrNull) {
      return new RelCompact(ent1, ent2, qty1, qty2, condsOrNull);
    }

    public override bool Equals(object obj) {
      return obj is RelCompact && eq((RelCompact) obj);
    }

    public virtual bool eq(RelCompact obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Short-circuits at the first differing field, starting with ent1.
      return eqEnt1(this, obj) && eqEnt2(this, obj) && eqQty1(this, obj) && eqQty2(this, obj) && eqConds(this, obj);
    }

    private static bool eqEnt1(elmevio.odl.intf.types.erschema.RelCompact o1, elmevio.odl.intf.types.erschema.RelCompact o2) {
      string ent11 = o1.getEnt1();
      string ent12 = o2.getEnt1();
      if (ent11 == null) {
        return ent12 == null;
      }
      // Entity names compare by content through StringImpl.equals, not by reference.
      return ent12 != null && com.ms.vjsharp.lang.StringImpl.equals(ent11, (object) ent12);
    }

    private static bool eqEnt2(elmevio.odl.intf.types.erschema.RelCompact o1, elmevio.odl.intf.types.erschema.RelCompact o2) {
      string ent21 = o1.getEnt2();
      string ent22 = o2.getEnt2();
      if (ent21 == null) {
        return ent22 == null;
      }
      return ent22 != null && com.ms.vjsharp.lang.StringImpl.equals(ent21, (object) ent22);
    }

    private static bool eqQty1(elmevio.odl.intf.types.erschema.RelCompact o1, elmevio.odl.intf.types.erschema.RelCompact o2) {
      elmevio.odl.intf.types.erschema.RelQty qty11 = o1.getQty1();
      elmevio.odl.intf.types.erschema.RelQty qty12 = o2.getQty1();
      if (qty11 == null) {
        return qty12 == null;
      }
      // RelQty.eq compares only the variant, so the one/oneOrNone/many case decides equality
      // whatever instance holds it.
      return qty12 != null && qty11.eq(qty12);
    }

    private static bool eqQty2(elmevio.odl.intf.types.erschema.RelCompact o1, elmevio.odl.intf.types.erschema.RelCompact o2) {
      elmevio.odl.intf.types.erschema.RelQty qty21 = o1.getQty2();
      elmevio.odl.intf.types.erschema.RelQty qty22 = o2.getQty2();
      if (qty21 == null) {
        return qty22 == null;
      }
      return qty22 != null && qty21.eq(qty22);
    }

    private static bool eqConds(elmevio.odl.intf.types.erschema.RelCompact o1, elmevio.odl.intf.types.erschema.RelCompact o2) {
      elmevio.odl.intf.types.erschema.EqConds conds1 = o1.tryGetConds();
      elmevio.odl.intf.types.erschema.EqConds conds2 = o2.tryGetConds();
      // A relation with no conditions equals only another relation with no conditions.
      if (conds1 == null) {
        return conds2 == null;
      }
      return conds2 != null && conds1.eq(conds2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("ent1=");
      buffer.append(getEnt1());
      buffer.append(", ");
      buffer.append("ent2=");
      buffer.append(getEnt2());
      buffer.append(", ");
      buffer.append("qty1=");
      buffer.append((object) getQty1());
      buffer.append(", ");
      buffer.append("qty2=");
      buffer.append((object) getQty2());
      buffer.append(", ");
      buffer.append("conds=");
      // When conds is null, a null object reference is appended for it.
      buffer.append((object) tryGetConds());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // The ent1 and ent2 offsets are one apart, as are the qty1 and qty2 offsets, so swapping
        // the two sides usually changes the hash.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(ent1) + -606080522;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(ent2) + -606080521;
        h ^= qty1.GetHashCode() + -605717109;
        h ^= qty2.GetHashCode() + -605717108;
        // Missing conds contribute only the offset itself, so a null and a present conds usually
        // hash differently.
        h ^= conds != null ? conds.GetHashCode() + -1610448319 : -1610448319;
        // Zero is replaced by TYPE_HASH to keep 0 as the uncached marker.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UserDefRel : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1153043937;

    private int hash;

    private readonly elmevio.odl.intf.types.erschema.RelRef rel;

    private readonly elmevio.odl.intf.types.erschema.EqConds eqConds;

    private UserDefRel(elmevio.odl.intf.types.erschema.RelRef rel, elmevio.odl.intf.types.erschema.EqConds eqConds) {
      hash = 0;
      this.rel = rel;
      this.eqConds = eqConds;
    }

    public static elmevio.odl.intf.types.erschema.UserDefRel create(elmevio.odl.intf.types.erschema.RelRef rel, elmevio.odl.intf.types.erschema.EqConds eqConds) {
      schema.runtime.err.SchemaException.ensure(rel != null);
      schema.runtime.err.SchemaException.ensure(eqConds != null);
      return new UserDefRel(rel, eqConds);
    }

    public virtual elmevio.odl.intf.types.erschema.RelRef getRel() {
      return rel;
    }

    public virtual elmevio.odl.intf.types.erschema.EqConds getEqConds() {
      return eqConds;
    }

    public virtual elmevio.odl.intf.types.erschema.UserDefRel setRel(elmevio.odl.intf.types.erschema.RelRef rel) {
      schema.runtime.err.SchemaException.ensure(rel != null);
      return new UserDefRel(rel, eqConds);
    }

    public virtual elmevio.odl.intf.types.erschema.UserDefRel setEqConds(elmevio.odl.intf.types.erschema.EqConds eqConds) {
      schema.runtime.err.SchemaException.ensure(eqConds != null);
      return new UserDefRel(rel, eqConds);
    }

    public override bool Equals(object obj) {
      return obj is UserDefRel && eq((UserDefRel) obj);
    }

    public virtual bool eq(UserDefRel obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqRel(this, obj) && eqEqConds(this, obj);
    }

    private static bool eqRel(elmevio.odl.intf.types.erschema.UserDefRel o1, elmevio.odl.intf.types.erschema.UserDefRel o2) {
      elmevio.odl.intf.types.erschema.RelRef rel1 = o1.getRel();
      elmevio.odl.intf.types.erschema.RelRef rel2 = o2.getRel();
      if (rel1 == null) {
        return rel2 == null;
      }
      return rel2 != null && rel1.eq(rel2);
    }

    private static bool eqEqConds(elmevio.odl.intf.types.erschema.UserDefRel o1, elmevio.odl.intf.types.erschema.UserDefRel o2) {
      elmevio.odl.intf.types.erschema.EqConds eqConds1 = o1.getEqConds();
      elmevio.odl.intf.types.erschema.EqConds eqConds2 = o2.getEqConds();
      if (eqConds1 == null) {
        return eqConds2 == null;
      }
      return eqConds2 != null && eqConds1.eq(eqConds2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("rel=");
      buffer.append((object) getRel());
      buffer.append(", ");
      buffer.append("eqConds=");
      buffer.append((object) getEqConds());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= rel.GetHashCode() + 1227387209;
        h ^= eqConds.GetHashCode() + 340272373;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

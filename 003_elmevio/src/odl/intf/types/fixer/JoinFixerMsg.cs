using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.odl.intf.types.fixer {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class JoinFixerMsg : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1667970039;

    private int hash;

    private readonly elmevio.odl.intf.types.fixer.AttributeFixerMsg attr1;

    private readonly elmevio.odl.intf.types.fixer.AttributeFixerMsg attr2;

    private JoinFixerMsg(elmevio.odl.intf.types.fixer.AttributeFixerMsg attr1, elmevio.odl.intf.types.fixer.AttributeFixerMsg attr2) {
      hash = 0;
      this.attr1 = attr1;
      this.attr2 = attr2;
    }

    public static elmevio.odl.intf.types.fixer.JoinFixerMsg create(elmevio.odl.intf.types.fixer.AttributeFixerMsg attr1, elmevio.odl.intf.types.fixer.AttributeFixerMsg attr2) {
      schema.runtime.err.SchemaException.ensure(attr1 != null);
      schema.runtime.err.SchemaException.ensure(attr2 != null);
      return new JoinFixerMsg(attr1, attr2);
    }

    public virtual elmevio.odl.intf.types.fixer.AttributeFixerMsg getAttr1() {
      return attr1;
    }

    public virtual elmevio.odl.intf.types.fixer.AttributeFixerMsg getAttr2() {
      return attr2;
    }

    public virtual elmevio.odl.intf.types.fixer.JoinFixerMsg setAttr1(elmevio.odl.intf.types.fixer.AttributeFixerMsg attr1) {
      schema.runtime.err.SchemaException.ensure(attr1 != null);
      return new JoinFixerMsg(attr1, attr2);
    }

    public virtual elmevio.odl.intf.types.fixer.JoinFixerMsg setAttr2(elmevio.odl.intf.types.fixer.AttributeFixerMsg attr2) {
      schema.runtime.err.SchemaException.ensure(attr2 != null);
      return new JoinFixerMsg(attr1, attr2);
    }

    public override bool Equals(object obj) {
      return obj is JoinFixerMsg && eq((JoinFixerMsg) obj);
    }

    public virtual bool eq(JoinFixerMsg obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqAttr1(this, obj) && eqAttr2(this, obj);
    }

    private static bool eqAttr1(elmevio.odl.intf.types.fixer.JoinFixerMsg o1, elmevio.odl.intf.types.fixer.JoinFixerMsg o2) {
      elmevio.odl.intf.types.fixer.AttributeFixerMsg attr11 = o1.getAttr1();
      elmevio.odl.intf.types.fixer.AttributeFixerMsg attr12 = o2.getAttr1();
      if (attr11 == null) {
        return attr12 == null;
      }
      return attr12 != null && attr11.eq(attr12);
    }

    private static bool eqAttr2(elmevio.odl.intf.types.fixer.JoinFixerMsg o1, elmevio.odl.intf.types.fixer.JoinFixerMsg o2) {
      elmevio.odl.intf.types.fixer.AttributeFixerMsg attr21 = o1.getAttr2();
      elmevio.odl.intf.types.fixer.AttributeFixerMsg attr22 = o2.getAttr2();
      if (attr21 == null) {
        return attr22 == null;
      }
      return attr22 != null && attr21.eq(attr22);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("attr1=");
      buffer.append((object) getAttr1());
      buffer.append(", ");
      buffer.append("attr2=");
      buffer.append((object) getAttr2());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= attr1.GetHashCode() + -1612140272;
        h ^= attr2.GetHashCode() + -1612140271;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

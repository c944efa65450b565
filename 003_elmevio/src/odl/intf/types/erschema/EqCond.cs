using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EqCond : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 2081875470;

    private int hash;

    private readonly string col1;

    private readonly string col2;

    private EqCond(string col1, string col2) {
      hash = 0;
      this.col1 = col1;
      this.col2 = col2;
    }

    public static elmevio.odl.intf.types.erschema.EqCond create(string col1, string col2) {
      schema.runtime.err.SchemaException.ensure(col1 != null);
      schema.runtime.err.SchemaException.ensure(col2 != null);
      return new EqCond(col1, col2);
    }

    public virtual string getCol1() {
      return col1;
    }

    public virtual string getCol2() {
      return col2;
    }

    public virtual elmevio.odl.intf.types.erschema.EqCond setCol1(string col1) {
      schema.runtime.err.SchemaException.ensure(col1 != null);
      return new EqCond(col1, col2);
    }

    public virtual elmevio.odl.intf.types.erschema.EqCond setCol2(string col2) {
      schema.runtime.err.SchemaException.ensure(col2 != null);
      return new EqCond(col1, col2);
    }

    public override bool Equals(object obj) {
      return obj is EqCond && eq((EqCond) obj);
    }

    public virtual bool eq(EqCond obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqCol1(this, obj) && eqCol2(this, obj);
    }

    private static bool eqCol1(elmevio.odl.intf.types.erschema.EqCond o1, elmevio.odl.intf.types.erschema.EqCond o2) {
      string col11 = o1.getCol1();
      string col12 = o2.getCol1();
      if (col11 == null) {
        return col12 == null;
      }
      return col12 != null && com.ms.vjsharp.lang.StringImpl.equals(col11, (object) col12);
    }

    private static bool eqCol2(elmevio.odl.intf.types.erschema.EqCond o1, elmevio.odl.intf.types.erschema.EqCond o2) {
      string col21 = o1.getCol2();
      string col22 = o2.getCol2();
      if (col21 == null) {
        return col22 == null;
      }
      return col22 != null && com.ms.vjsharp.lang.StringImpl.equals(col21, (object) col22);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("col1=");
      buffer.append(getCol1());
      buffer.append(", ");
      buffer.append("col2=");
      buffer.append(getCol2());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(col1) + -606139391;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(col2) + -606139390;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

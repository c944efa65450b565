using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RelRef : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1850801830;

    private int hash;

    private readonly string relName;

    private RelRef(string relName) {
      hash = 0;
      this.relName = relName;
    }

    public static elmevio.odl.intf.types.erschema.RelRef create(string relName) {
      schema.runtime.err.SchemaException.ensure(relName != null);
      return new RelRef(relName);
    }

    public virtual string getRelName() {
      return relName;
    }

    public virtual elmevio.odl.intf.types.erschema.RelRef setRelName(string relName) {
      schema.runtime.err.SchemaException.ensure(relName != null);
      return new RelRef(relName);
    }

    public override bool Equals(object obj) {
      return obj is RelRef && eq((RelRef) obj);
    }

    public virtual bool eq(RelRef obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqRelName(this, obj);
    }

    private static bool eqRelName(elmevio.odl.intf.types.erschema.RelRef o1, elmevio.odl.intf.types.erschema.RelRef o2) {
      string relName1 = o1.getRelName();
      string relName2 = o2.getRelName();
      if (relName1 == null) {
        return relName2 == null;
      }
      return relName2 != null && com.ms.vjsharp.lang.StringImpl.equals(relName1, (object) relName2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("relName=");
      buffer.append(getRelName());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(relName) + -1313762444;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class AttrRef : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 989785282;

    private int hash;

    private readonly string key;

    private AttrRef(string key) {
      hash = 0;
      this.key = key;
    }

    public static elmevio.odl.intf.types.erschema.AttrRef create(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new AttrRef(key);
    }

    public virtual string getKey() {
      return key;
    }

    public virtual elmevio.odl.intf.types.erschema.AttrRef setKey(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new AttrRef(key);
    }

    public override bool Equals(object obj) {
      return obj is AttrRef && eq((AttrRef) obj);
    }

    public virtual bool eq(AttrRef obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqKey(this, obj);
    }

    private static bool eqKey(elmevio.odl.intf.types.erschema.AttrRef o1, elmevio.odl.intf.types.erschema.AttrRef o2) {
      string key1 = o1.getKey();
      string key2 = o2.getKey();
      if (key1 == null) {
        return key2 == null;
      }
      return key2 != null && com.ms.vjsharp.lang.StringImpl.equals(key1, (object) key2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("key=");
      buffer.append(getKey());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSAnchorData : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -427324128;

    private int hash;

    private readonly string label;

    private RSAnchorData(string label) {
      hash = 0;
      this.label = label;
    }

    public static elmevio.reportschema.document.RSAnchorData create(string label) {
      schema.runtime.err.SchemaException.ensure(label != null);
      return new RSAnchorData(label);
    }

    public virtual string getLabel() {
      return label;
    }

    public virtual elmevio.reportschema.document.RSAnchorData setLabel(string label) {
      schema.runtime.err.SchemaException.ensure(label != null);
      return new RSAnchorData(label);
    }

    public override bool Equals(object obj) {
      return obj is RSAnchorData && eq((RSAnchorData) obj);
    }

    public virtual bool eq(RSAnchorData obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqLabel(this, obj);
    }

    private static bool eqLabel(elmevio.reportschema.document.RSAnchorData o1, elmevio.reportschema.document.RSAnchorData o2) {
      string label1 = o1.getLabel();
      string label2 = o2.getLabel();
      if (label1 == null) {
        return label2 == null;
      }
      return label2 != null && com.ms.vjsharp.lang.StringImpl.equals(label1, (object) label2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("label=");
      buffer.append(getLabel());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(label) + -1602565212;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSPageHeader : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1828098845;

    private int hash;

    private readonly bool always;

    private readonly elmevio.reportschema.document.RSContent header;

    private RSPageHeader(bool always, elmevio.reportschema.document.RSContent header) {
      hash = 0;
      this.always = always;
      this.header = header;
    }

    public static elmevio.reportschema.document.RSPageHeader create(bool always, elmevio.reportschema.document.RSContent header) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(header != null);
      return new RSPageHeader(always, header);
    }

    public virtual bool getAlways() {
      return always;
    }

    public virtual elmevio.reportschema.document.RSContent getHeader() {
      return header;
    }

    public virtual elmevio.reportschema.document.RSPageHeader setAlways(bool always) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSPageHeader(always, header);
    }

    public virtual elmevio.reportschema.document.RSPageHeader setHeader(elmevio.reportschema.document.RSContent header) {
      schema.runtime.err.SchemaException.ensure(header != null);
      return new RSPageHeader(always, header);
    }

    public override bool Equals(object obj) {
      return obj is RSPageHeader && eq((RSPageHeader) obj);
    }

    public virtual bool eq(RSPageHeader obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqAlways(this, obj) && eqHeader(this, obj);
    }

    private static bool eqAlways(elmevio.reportschema.document.RSPageHeader o1, elmevio.reportschema.document.RSPageHeader o2) {
      return o1.getAlways() == o2.getAlways();
    }

    private static bool eqHeader(elmevio.reportschema.document.RSPageHeader o1, elmevio.reportschema.document.RSPageHeader o2) {
      elmevio.reportschema.document.RSContent header1 = o1.getHeader();
      elmevio.reportschema.document.RSContent header2 = o2.getHeader();
      if (header1 == null) {
        return header2 == null;
      }
      return header2 != null && header1.eq(header2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("always=");
      buffer.append(getAlways());
      buffer.append(", ");
      buffer.append("header=");
      buffer.append((object) getHeader());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= !always ? -1555946336 : 1555946335;
        h ^= header.GetHashCode() + 1749232605;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

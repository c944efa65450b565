using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Formatting : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1976740987;

    private int hash;

    private readonly elmevio.reportschema.document.ExprFormat format;

    private Formatting(elmevio.reportschema.document.ExprFormat format) {
      hash = 0;
      this.format = format;
    }

    public static elmevio.reportschema.document.Formatting create(elmevio.reportschema.document.ExprFormat format) {
      schema.runtime.err.SchemaException.ensure(format != null);
      return new Formatting(format);
    }

    public virtual elmevio.reportschema.document.ExprFormat getFormat() {
      return format;
    }

    public virtual elmevio.reportschema.document.Formatting setFormat(elmevio.reportschema.document.ExprFormat format) {
      schema.runtime.err.SchemaException.ensure(format != null);
      return new Formatting(format);
    }

    public override bool Equals(object obj) {
      return obj is Formatting && eq((Formatting) obj);
    }

    public virtual bool eq(Formatting obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqFormat(this, obj);
    }

    private static bool eqFormat(elmevio.reportschema.document.Formatting o1, elmevio.reportschema.document.Formatting o2) {
      elmevio.reportschema.document.ExprFormat format1 = o1.getFormat();
      elmevio.reportschema.document.ExprFormat format2 = o2.getFormat();
      if (format1 == null) {
        return format2 == null;
      }
      return format2 != null && format1.eq(format2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("format=");
      buffer.append((object) getFormat());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= format.GetHashCode() + 1701724487;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSChartAxes : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1162140958;

    private int hash;

    private readonly elmevio.reportschema.document.RSChartAxe x;

    private readonly elmevio.reportschema.document.RSChartAxe y;

    private RSChartAxes(elmevio.reportschema.document.RSChartAxe x, elmevio.reportschema.document.RSChartAxe y) {
      hash = 0;
      this.x = x;
      this.y = y;
    }

    public static elmevio.reportschema.document.RSChartAxes create(elmevio.reportschema.document.RSChartAxe x, elmevio.reportschema.document.RSChartAxe y) {
      schema.runtime.err.SchemaException.ensure(x != null);
      schema.runtime.err.SchemaException.ensure(y != null);
      return new RSChartAxes(x, y);
    }

    public virtual elmevio.reportschema.document.RSChartAxe getX() {
      return x;
    }

    public virtual elmevio.reportschema.document.RSChartAxe getY() {
      return y;
    }

    public virtual elmevio.reportschema.document.RSChartAxes setX(elmevio.reportschema.document.RSChartAxe x) {
      schema.runtime.err.SchemaException.ensure(x != null);
      return new RSChartAxes(x, y);
    }

    public virtual elmevio.reportschema.document.RSChartAxes setY(elmevio.reportschema.document.RSChartAxe y) {
      schema.runtime.err.SchemaException.ensure(y != null);
      return new RSChartAxes(x, y);
    }

    public override bool Equals(object obj) {
      return obj is RSChartAxes && eq((RSChartAxes) obj);
    }

    public virtual bool eq(RSChartAxes obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqX(this, obj) && eqY(this, obj);
    }

    private static bool eqX(elmevio.reportschema.document.RSChartAxes o1, elmevio.reportschema.document.RSChartAxes o2) {
      elmevio.reportschema.document.RSChartAxe x1 = o1.getX();
      elmevio.reportschema.document.RSChartAxe x2 = o2.getX();
      if (x1 == null) {
        return x2 == null;
      }
      return x2 != null && x1.eq(x2);
    }

    private static bool eqY(elmevio.reportschema.document.RSChartAxes o1, elmevio.reportschema.document.RSChartAxes o2) {
      elmevio.reportschema.document.RSChartAxe y1 = o1.getY();
      elmevio.reportschema.document.RSChartAxe y2 = o2.getY();
      if (y1 == null) {
        return y2 == null;
      }
      return y2 != null && y1.eq(y2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("x=");
      buffer.append((object) getX());
      buffer.append(", ");
      buffer.append("y=");
      buffer.append((object) getY());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= x.GetHashCode() + -874699480;
        h ^= y.GetHashCode() + -874699479;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

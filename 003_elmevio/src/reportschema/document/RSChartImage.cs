using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSChartImage : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1659574978;

    private int hash;

    private readonly int width;

    private readonly int heigth;

    private readonly schema.runtime.datatypes.SchemaBinary data;

    private RSChartImage(int width, int heigth, schema.runtime.datatypes.SchemaBinary data) {
      hash = 0;
      this.width = width;
      this.heigth = heigth;
      this.data = data;
    }

    public static elmevio.reportschema.document.RSChartImage create(int width, int heigth, schema.runtime.datatypes.SchemaBinary data) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(data != null);
      return new RSChartImage(width, heigth, data);
    }

    public virtual int getWidth() {
      return width;
    }

    public virtual int getHeigth() {
      return heigth;
    }

    public virtual schema.runtime.datatypes.SchemaBinary getData() {
      return data;
    }

    public virtual elmevio.reportschema.document.RSChartImage setWidth(int width) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSChartImage(width, heigth, data);
    }

    public virtual elmevio.reportschema.document.RSChartImage setHeigth(int heigth) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSChartImage(width, heigth, data);
    }

    public virtual elmevio.reportschema.document.RSChartImage setData(schema.runtime.datatypes.SchemaBinary data) {
      schema.runtime.err.SchemaException.ensure(data != null);
      return new RSChartImage(width, heigth, data);
    }

    public override bool Equals(object obj) {
      return obj is RSChartImage && eq((RSChartImage) obj);
    }

    public virtual bool eq(RSChartImage obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqWidth(this, obj) && eqHeigth(this, obj) && eqData(this, obj);
    }

    private static bool eqWidth(elmevio.reportschema.document.RSChartImage o1, elmevio.reportschema.document.RSChartImage o2) {
      return o1.getWidth() == o2.getWidth();
    }

    private static bool eqHeigth(elmevio.reportschema.document.RSChartImage o1, elmevio.reportschema.document.RSChartImage o2) {
      return o1.getHeigth() == o2.getHeigth();
    }

    private static bool eqData(elmevio.reportschema.document.RSChartImage o1, elmevio.reportschema.document.RSChartImage o2) {
      schema.runtime.datatypes.SchemaBinary data1 = o1.getData();
      schema.runtime.datatypes.SchemaBinary data2 = o2.getData();
      if (data1 == null) {
        return data2 == null;
      }
      return data2 != null && data1.eq(data2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("width=");
      buffer.append(getWidth());
      buffer.append(", ");
      buffer.append("heigth=");
      buffer.append(getHeigth());
      buffer.append(", ");
      buffer.append("data=");
      buffer.append((object) getData());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= width + -1592165770;
        h ^= heigth + 1749474271;
        h ^= data.GetHashCode() + -606122758;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

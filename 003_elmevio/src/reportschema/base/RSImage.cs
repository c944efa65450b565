using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.reportschema.@base {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSImage : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -2087129190;

    private int hash;

    private readonly int width;

    private readonly int heigth;

    private readonly elmevio.reportschema.@base.Length horizontalSize;

    private readonly elmevio.reportschema.@base.Length verticalSize;

    private readonly schema.runtime.datatypes.SchemaBinary data;

    private RSImage(int width, int heigth, elmevio.reportschema.@base.Length horizontalSize, elmevio.reportschema.@base.Length verticalSize, schema.runtime.datatypes.SchemaBinary data) {
      hash = 0;
      this.width = width;
      this.heigth = heigth;
      this.horizontalSize = horizontalSize;
      this.verticalSize = verticalSize;
      this.data = data;
    }

    public static elmevio.reportschema.@base.RSImage create(int width, int heigth, elmevio.reportschema.@base.Length horizontalSize, elmevio.reportschema.@base.Length verticalSize, schema.runtime.datatypes.SchemaBinary data) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(horizontalSize != null);
      schema.runtime.err.SchemaException.ensure(verticalSize != null);
      schema.runtime.err.SchemaException.ensure(data != null);
      return new RSImage(width, heigth, horizontalSize, verticalSize, data);
    }

    public virtual int getWidth() {
      return width;
    }

    public virtual int getHeigth() {
      return heigth;
    }

    public virtual elmevio.reportschema.@base.Length getHorizontalSize() {
      return horizontalSize;
    }

    public virtual elmevio.reportschema.@base.Length getVerticalSize() {
      return verticalSize;
    }

    public virtual schema.runtime.datatypes.SchemaBinary getData() {
      return data;
    }

    public virtual elmevio.reportschema.@base.RSImage setWidth(int width) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSImage(width, heigth, horizontalSize, verticalSize, data);
    }

    public virtual elmevio.reportschema.@base.RSImage setHeigth(int heigth) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSImage(width, heigth, horizontalSize, verticalSize, data);
    }

    public virtual elmevio.reportschema.@base.RSImage setHorizontalSize(elmevio.reportschema.@base.Length horizontalSize) {
      schema.runtime.err.SchemaException.ensure(horizontalSize != null);
      return new RSImage(width, heigth, horizontalSize, verticalSize, data);
    }

    public virtual elmevio.reportschema.@base.RSImage setVerticalSize(elmevio.reportschema.@base.Length verticalSize) {
      schema.runtime.err.SchemaException.ensure(verticalSize != null);
      return new RSImage(width, heigth, horizontalSize, verticalSize, data);
    }

    public virtual elmevio.reportschema.@base.RSImage setData(schema.runtime.datatypes.SchemaBinary data) {
      schema.runtime.err.SchemaException.ensure(data != null);
      return new RSImage(width, heigth, horizontalSize, verticalSize, data);
    }

    public override bool Equals(object obj) {
      return obj is RSImage && eq((RSImage) obj);
    }

    public virtual bool eq(RSImage obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqWidth(this, obj) && eqHeigth(this, obj) && eqHorizontalSize(this, obj) && eqVerticalSize(this, obj) && eqData(this, obj);
    }

    private static bool eqWidth(elmevio.reportschema.@base.RSImage o1, elmevio.reportschema.@base.RSImage o2) {
      return o1.getWidth() == o2.getWidth();
    }

    private static bool eqHeigth(elmevio.reportschema.@base.RSImage o1, elmevio.reportschema.@base.RSImage o2) {
      return o1.getHeigth() == o2.getHeigth();
    }

    private static bool eqHorizontalSize(elmevio.reportschema.@base.RSImage o1, elmevio.reportschema.@base.RSImage o2) {
      elmevio.reportschema.@base.Length horizontalSize1 = o1.getHorizontalSize();
      elmevio.reportschema.@base.Length horizontalSize2 = o2.getHorizontalSize();
      if (horizontalSize1 == null) {
        return horizontalSize2 == null;
      }
      return horizontalSize2 != null && horizontalSize1.eq(horizontalSize2);
    }

    private static bool eqVerticalSize(elmevio.reportschema.@base.RSImage o1, elmevio.reportschema.@base.RSImage o2) {
      elmevio.reportschema.@base.Length verticalSize1 = o1.getVerticalSize();
      elmevio.reportschema.@base.Length verticalSize2 = o2.getVerticalSize();
      if (verticalSize1 == null) {
        return verticalSize2 == null;
      }
      return verticalSize2 != null && verticalSize1.eq(verticalSize2);
    }

    private static bool eqData(elmevio.reportschema.@base.RSImage o1, elmevio.reportschema.@base.RSImage o2) {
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
      buffer.append("horizontalSize=");
      buffer.append((object) getHorizontalSize());
      buffer.append(", ");
      buffer.append("verticalSize=");
      buffer.append((object) getVerticalSize());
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
        h ^= horizontalSize.GetHashCode() + 1128933269;
        h ^= verticalSize.GetHashCode() + 1530732007;
        h ^= data.GetHashCode() + -606122758;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

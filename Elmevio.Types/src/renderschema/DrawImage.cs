/*
 * Describes one image draw as an immutable value: a long x/y position, an int heigth and width, a
 * long visualHeight and visualWidth, and a SchemaBinary data payload. create and the seven setters
 * each build a new instance. Only data is checked for null; the six numbers accept any value. eq
 * compares all seven fields in declaration order, and ToString prints them in the same order.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DrawImage : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 2130204247;

    private int hash;

    private readonly long x;

    private readonly long y;

    /// <summary>
    /// These int sizes sit beside the long visualHeight and visualWidth. The two pairs are stored
    /// and compared independently, and no code here links their values.
    /// </summary>
    private readonly int heigth;

    private readonly int width;

    private readonly long visualHeight;

    private readonly long visualWidth;

    private readonly schema.runtime.datatypes.SchemaBinary data;

    private DrawImage(long x, long y, int heigth, int width, long visualHeight, long visualWidth, schema.runtime.datatypes.SchemaBinary data) {
      hash = 0;
      this.x = x;
      this.y = y;
      this.heigth = heigth;
      this.width = width;
      this.visualHeight = visualHeight;
      this.visualWidth = visualWidth;
      this.data = data;
    }

    public static elmevio.renderschema.DrawImage create(long x, long y, int heigth, int width, long visualHeight, long visualWidth, schema.runtime.datatypes.SchemaBinary data) {
      // The six ensure(true) calls accept any x, y, heigth, width, visualHeight and visualWidth,
      // including zero and negative values. data is the only argument with a condition.
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(data != null);
      return new DrawImage(x, y, heigth, width, visualHeight, visualWidth, data);
    }

    public virtual long getX() {
      return x;
    }

    public virtual long getY() {
      return y;
    }

    public virtual int getHeigth() {
      return heigth;
    }

    public virtual int getWidth() {
      return width;
    }

    public virtual long getVisualHeight() {
      return visualHeight;
    }

    public virtual long getVisualWidth() {
      return visualWidth;
    }

    public virtual schema.runtime.datatypes.SchemaBinary getData() {
      return data;
    }

    /// <summary>
    /// The parameter shadows the field, so the new instance takes the argument for x and the
    /// current values of the other six fields. Each setter below follows the same pattern.
    /// </summary>
    public virtual elmevio.renderschema.DrawImage setX(long x) {
      schema.runtime.err.SchemaException.ensure(true);
      return new DrawImage(x, y, heigth, width, visualHeight, visualWidth, data);
    }

    public virtual elmevio.renderschema.DrawImage setY(long y) {
      schema.runtime.err.SchemaException.ensure(true);
      return new DrawImage(x, y, heigth, width, visualHeight, visualWidth, data);
    }

    public virtual elmevio.renderschema.DrawImage setHeigth(int heigth) {
      schema.runtime.err.SchemaException.ensure(true);
      return new DrawImage(x, y, heigth, width, visualHeight, visualWidth, data);
    }

    public virtual elmevio.renderschema.DrawImage setWidth(int width) {
      schema.runtime.err.SchemaException.ensure(true);
      return new DrawImage(x, y, heigth, width, visualHeight, visualWidth, data);
    }

    public virtual elmevio.renderschema.DrawImage setVisualHeight(long visualHeight) {
      schema.runtime.err.SchemaException.ensure(true);
      return new DrawImage(x, y, heigth, width, visualHeight, visualWidth, data);
    }

    public virtual elmevio.renderschema.DrawImage setVisualWidth(long visualWidth) {
      schema.runtime.err.SchemaException.ensure(true);
      return new DrawImage(x, y, heigth, width, visualHeight, visualWidth, data);
    }

    /// <summary>
    /// data is the only setter argument checked for null.
    /// </summary>
    public virtual elmevio.renderschema.DrawImage setData(schema.runtime.datatypes.SchemaBinary data) {
      schema.runtime.err.SchemaException.ensure(data != null);
      return new DrawImage(x, y, heigth, width, visualHeight, visualWidth, data);
    }

    /// <summary>
    /// Only DrawImage arguments reach eq; null or another type gives false.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is DrawImage && eq((DrawImage) obj);
    }

    public virtual bool eq(DrawImage obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The same reference returns true at once. Otherwise && stops at the first differing field,
      // so the data comparison, the only one that calls another type, runs last and only when all
      // six numbers agree.
      return eqX(this, obj) && eqY(this, obj) && eqHeigth(this, obj) && eqWidth(this, obj) && eqVisualHeight(this, obj) && eqVisualWidth(this, obj) && eqData(this, obj);
    }

    private static bool eqX(elmevio.renderschema.DrawImage o1, elmevio.renderschema.DrawImage o2) {
      return o1.getX() == o2.getX();
    }

    private static bool eqY(elmevio.renderschema.DrawImage o1, elmevio.renderschema.DrawImage o2) {
      return o1.getY() == o2.getY();
    }

    private static bool eqHeigth(elmevio.renderschema.DrawImage o1, elmevio.renderschema.DrawImage o2) {
      return o1.getHeigth() == o2.getHeigth();
    }

    private static bool eqWidth(elmevio.renderschema.DrawImage o1, elmevio.renderschema.DrawImage o2) {
      return o1.getWidth() == o2.getWidth();
    }

    private static bool eqVisualHeight(elmevio.renderschema.DrawImage o1, elmevio.renderschema.DrawImage o2) {
      return o1.getVisualHeight() == o2.getVisualHeight();
    }

    private static bool eqVisualWidth(elmevio.renderschema.DrawImage o1, elmevio.renderschema.DrawImage o2) {
      return o1.getVisualWidth() == o2.getVisualWidth();
    }

    /// <summary>
    /// data is compared with SchemaBinary.eq, not by reference. A null on only one side gives
    /// false.
    /// </summary>
    private static bool eqData(elmevio.renderschema.DrawImage o1, elmevio.renderschema.DrawImage o2) {
      schema.runtime.datatypes.SchemaBinary data1 = o1.getData();
      schema.runtime.datatypes.SchemaBinary data2 = o2.getData();
      if (data1 == null) {
        return data2 == null;
      }
      return data2 != null && data1.eq(data2);
    }

    /// <summary>
    /// For example, create(5, 7, 32, 64, 16, 32, d) prints {x=5, y=7, heigth=32, width=64,
    /// visualHeight=16, visualWidth=32, data=...}. The data part is whatever SchemaBinary's
    /// ToString returns.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("x=");
      buffer.append(getX());
      buffer.append(", ");
      buffer.append("y=");
      buffer.append(getY());
      buffer.append(", ");
      buffer.append("heigth=");
      buffer.append(getHeigth());
      buffer.append(", ");
      buffer.append("width=");
      buffer.append(getWidth());
      buffer.append(", ");
      buffer.append("visualHeight=");
      buffer.append(getVisualHeight());
      buffer.append(", ");
      buffer.append("visualWidth=");
      buffer.append(getVisualWidth());
      buffer.append(", ");
      buffer.append("data=");
      buffer.append((object) getData());
      buffer.append("}");
      return buffer.ToString();
    }
  }
}

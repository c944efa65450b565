using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSAreaFill : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -231028463;

    private int hash;

    private readonly elmevio.reportschema.document.RSChartBackground background;

    private readonly elmevio.reportschema.@base.RSBorderLine borderLine;

    private RSAreaFill(elmevio.reportschema.document.RSChartBackground background, elmevio.reportschema.@base.RSBorderLine borderLine) {
      hash = 0;
      this.background = background;
      this.borderLine = borderLine;
    }

    public static elmevio.reportschema.document.RSAreaFill create(elmevio.reportschema.document.RSChartBackground background, elmevio.reportschema.@base.RSBorderLine borderLine) {
      schema.runtime.err.SchemaException.ensure(background != null);
      schema.runtime.err.SchemaException.ensure(borderLine != null);
      return new RSAreaFill(background, borderLine);
    }

    public virtual elmevio.reportschema.document.RSChartBackground getBackground() {
      return background;
    }

    public virtual elmevio.reportschema.@base.RSBorderLine getBorderLine() {
      return borderLine;
    }

    public virtual elmevio.reportschema.document.RSAreaFill setBackground(elmevio.reportschema.document.RSChartBackground background) {
      schema.runtime.err.SchemaException.ensure(background != null);
      return new RSAreaFill(background, borderLine);
    }

    public virtual elmevio.reportschema.document.RSAreaFill setBorderLine(elmevio.reportschema.@base.RSBorderLine borderLine) {
      schema.runtime.err.SchemaException.ensure(borderLine != null);
      return new RSAreaFill(background, borderLine);
    }

    public override bool Equals(object obj) {
      return obj is RSAreaFill && eq((RSAreaFill) obj);
    }

    public virtual bool eq(RSAreaFill obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqBackground(this, obj) && eqBorderLine(this, obj);
    }

    private static bool eqBackground(elmevio.reportschema.document.RSAreaFill o1, elmevio.reportschema.document.RSAreaFill o2) {
      elmevio.reportschema.document.RSChartBackground background1 = o1.getBackground();
      elmevio.reportschema.document.RSChartBackground background2 = o2.getBackground();
      if (background1 == null) {
        return background2 == null;
      }
      return background2 != null && background1.eq(background2);
    }

    private static bool eqBorderLine(elmevio.reportschema.document.RSAreaFill o1, elmevio.reportschema.document.RSAreaFill o2) {
      elmevio.reportschema.@base.RSBorderLine borderLine1 = o1.getBorderLine();
      elmevio.reportschema.@base.RSBorderLine borderLine2 = o2.getBorderLine();
      if (borderLine1 == null) {
        return borderLine2 == null;
      }
      return borderLine2 != null && borderLine1.eq(borderLine2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("background=");
      buffer.append((object) getBackground());
      buffer.append(", ");
      buffer.append("borderLine=");
      buffer.append((object) getBorderLine());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= background.GetHashCode() + 868316798;
        h ^= borderLine.GetHashCode() + -269761648;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

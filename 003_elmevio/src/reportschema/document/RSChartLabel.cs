using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSChartLabel : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1657161001;

    private int hash;

    private readonly string text;

    private readonly elmevio.reportschema.document.RSFont font;

    private RSChartLabel(string text, elmevio.reportschema.document.RSFont font) {
      hash = 0;
      this.text = text;
      this.font = font;
    }

    public static elmevio.reportschema.document.RSChartLabel create(string text, elmevio.reportschema.document.RSFont font) {
      schema.runtime.err.SchemaException.ensure(text != null);
      schema.runtime.err.SchemaException.ensure(font != null);
      return new RSChartLabel(text, font);
    }

    public virtual string getText() {
      return text;
    }

    public virtual elmevio.reportschema.document.RSFont getFont() {
      return font;
    }

    public virtual elmevio.reportschema.document.RSChartLabel setText(string text) {
      schema.runtime.err.SchemaException.ensure(text != null);
      return new RSChartLabel(text, font);
    }

    public virtual elmevio.reportschema.document.RSChartLabel setFont(elmevio.reportschema.document.RSFont font) {
      schema.runtime.err.SchemaException.ensure(font != null);
      return new RSChartLabel(text, font);
    }

    public override bool Equals(object obj) {
      return obj is RSChartLabel && eq((RSChartLabel) obj);
    }

    public virtual bool eq(RSChartLabel obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqText(this, obj) && eqFont(this, obj);
    }

    private static bool eqText(elmevio.reportschema.document.RSChartLabel o1, elmevio.reportschema.document.RSChartLabel o2) {
      string text1 = o1.getText();
      string text2 = o2.getText();
      if (text1 == null) {
        return text2 == null;
      }
      return text2 != null && com.ms.vjsharp.lang.StringImpl.equals(text1, (object) text2);
    }

    private static bool eqFont(elmevio.reportschema.document.RSChartLabel o1, elmevio.reportschema.document.RSChartLabel o2) {
      elmevio.reportschema.document.RSFont font1 = o1.getFont();
      elmevio.reportschema.document.RSFont font2 = o2.getFont();
      if (font1 == null) {
        return font2 == null;
      }
      return font2 != null && font1.eq(font2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("text=");
      buffer.append(getText());
      buffer.append(", ");
      buffer.append("font=");
      buffer.append((object) getFont());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(text) + -605642115;
        h ^= font.GetHashCode() + -606049889;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

/*
 * Immutable four-field value made of an expression string (expr) and three object fields:
 * lineStyle, fillColor and name. Instances come from create, and each setX method copies the other
 * three fields into a new instance, so an existing Serie never changes. create and every setter
 * run a non-null check on what they receive before the private constructor is reached. eq compares
 * the four fields in declaration order, using string equality for expr and each field type's eq
 * for the rest. GetHashCode mixes the same four fields once and caches the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Serie : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 79774044;

    /// <summary>
    /// Lazily filled hash. The value 0 is reserved to mean not yet computed.
    /// </summary>
    private int hash;

    private readonly string expr;

    private readonly elmevio.reportschema.@base.RSBorderLine lineStyle;

    private readonly elmevio.reportschema.document.RSSerieStyle fillColor;

    private readonly elmevio.reportschema.document.RSChartLabel name;

    /// <summary>
    /// Stores the arguments as given, with no checks of its own. Callers are create and the four
    /// setters, which have already checked their inputs.
    /// </summary>
    private Serie(string expr, elmevio.reportschema.@base.RSBorderLine lineStyle, elmevio.reportschema.document.RSSerieStyle fillColor, elmevio.reportschema.document.RSChartLabel name) {
      hash = 0;
      this.expr = expr;
      this.lineStyle = lineStyle;
      this.fillColor = fillColor;
      this.name = name;
    }

    /// <summary>
    /// Each argument goes through its own ensure check before construction, in parameter order, so
    /// a null expr is reported before any null style object.
    /// </summary>
    public static elmevio.reportschema.document.Serie create(string expr, elmevio.reportschema.@base.RSBorderLine lineStyle, elmevio.reportschema.document.RSSerieStyle fillColor, elmevio.reportschema.document.RSChartLabel name) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      schema.runtime.err.SchemaException.ensure(lineStyle != null);
      schema.runtime.err.SchemaException.ensure(fillColor != null);
      schema.runtime.err.SchemaException.ensure(name != null);
      return new Serie(expr, lineStyle, fillColor, name);
    }

    public virtual string getExpr() {
      return expr;
    }

    public virtual elmevio.reportschema.@base.RSBorderLine getLineStyle() {
      return lineStyle;
    }

    public virtual elmevio.reportschema.document.RSSerieStyle getFillColor() {
      return fillColor;
    }

    public virtual elmevio.reportschema.document.RSChartLabel getName() {
      return name;
    }

    /// <summary>
    /// Returns a copy with only expr replaced. lineStyle, fillColor and name are shared with this
    /// instance, not rebuilt.
    /// </summary>
    public virtual elmevio.reportschema.document.Serie setExpr(string expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new Serie(expr, lineStyle, fillColor, name);
    }

    public virtual elmevio.reportschema.document.Serie setLineStyle(elmevio.reportschema.@base.RSBorderLine lineStyle) {
      schema.runtime.err.SchemaException.ensure(lineStyle != null);
      return new Serie(expr, lineStyle, fillColor, name);
    }

    public virtual elmevio.reportschema.document.Serie setFillColor(elmevio.reportschema.document.RSSerieStyle fillColor) {
      schema.runtime.err.SchemaException.ensure(fillColor != null);
      return new Serie(expr, lineStyle, fillColor, name);
    }

    public virtual elmevio.reportschema.document.Serie setName(elmevio.reportschema.document.RSChartLabel name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new Serie(expr, lineStyle, fillColor, name);
    }

    public override bool Equals(object obj) {
      return obj is Serie && eq((Serie) obj);
    }

    /// <summary>
    /// Short-circuits on null (false) and on the identical reference (true). After that, all four
    /// per-field helpers must agree; evaluation stops at the first field that differs, so expr is
    /// always compared first.
    /// </summary>
    public virtual bool eq(Serie obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqExpr(this, obj) && eqLineStyle(this, obj) && eqFillColor(this, obj) && eqName(this, obj);
    }

    /// <summary>
    /// Null on both sides is treated as equal. Otherwise StringImpl.equals decides, which compares
    /// string contents rather than references.
    /// </summary>
    private static bool eqExpr(elmevio.reportschema.document.Serie o1, elmevio.reportschema.document.Serie o2) {
      string expr1 = o1.getExpr();
      string expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && com.ms.vjsharp.lang.StringImpl.equals(expr1, (object) expr2);
    }

    /// <summary>
    /// Same null pattern as the other helpers, then delegates to RSBorderLine.eq. eqFillColor and
    /// eqName below follow it with their own field types.
    /// </summary>
    private static bool eqLineStyle(elmevio.reportschema.document.Serie o1, elmevio.reportschema.document.Serie o2) {
      elmevio.reportschema.@base.RSBorderLine lineStyle1 = o1.getLineStyle();
      elmevio.reportschema.@base.RSBorderLine lineStyle2 = o2.getLineStyle();
      if (lineStyle1 == null) {
        return lineStyle2 == null;
      }
      return lineStyle2 != null && lineStyle1.eq(lineStyle2);
    }

    private static bool eqFillColor(elmevio.reportschema.document.Serie o1, elmevio.reportschema.document.Serie o2) {
      elmevio.reportschema.document.RSSerieStyle fillColor1 = o1.getFillColor();
      elmevio.reportschema.document.RSSerieStyle fillColor2 = o2.getFillColor();
      if (fillColor1 == null) {
        return fillColor2 == null;
      }
      return fillColor2 != null && fillColor1.eq(fillColor2);
    }

    private static bool eqName(elmevio.reportschema.document.Serie o1, elmevio.reportschema.document.Serie o2) {
      elmevio.reportschema.document.RSChartLabel name1 = o1.getName();
      elmevio.reportschema.document.RSChartLabel name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && name1.eq(name2);
    }

    /// <summary>
    /// Writes {expr=..., lineStyle=..., fillColor=..., name=...} with ", " between entries. The
    /// three object fields contribute through their own ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("expr=");
      buffer.append(getExpr());
      buffer.append(", ");
      buffer.append("lineStyle=");
      buffer.append((object) getLineStyle());
      buffer.append(", ");
      buffer.append("fillColor=");
      buffer.append((object) getFillColor());
      buffer.append(", ");
      buffer.append("name=");
      buffer.append((object) getName());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XOR fold over TYPE_HASH: each field's hash, shifted by its own constant offset, is XORed in,
    /// in the order expr, lineStyle, fillColor, name. A final mix of 0 is swapped for TYPE_HASH so
    /// that the cached value can never look uncomputed. After the first call, later calls return
    /// the stored hash without touching the fields.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(expr) + -606070971;
        h ^= lineStyle.GetHashCode() + -1043412275;
        h ^= fillColor.GetHashCode() + -378161072;
        h ^= name.GetHashCode() + -605825061;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

/*
 * Holds one chart series as an immutable record of four required parts: an expression, a line
 * style, a fill style and a label. create and each set method reject null and return a new
 * instance, so an existing one never changes. Schema-driven code reads the parts by index 0 to 3
 * through FieldTraverser. It builds a series through Constr and FieldConstr, which hand out one
 * sub-constructor per field in that same order and keep each finished part; once done confirms all
 * four were started, dispose calls create. Equality and the cached hash code combine all four
 * parts.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSChartSerie : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSChartSerie";

    static RSChartSerie() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    private const int TYPE_HASH = -1650561697;

    /// <summary>
    /// Cached hash; 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.document.Expr expr;

    private readonly elmevio.reportschema.@base.RSBorderLine lineStyle;

    private readonly elmevio.reportschema.document.RSSerieStyle fillColor;

    private readonly elmevio.reportschema.document.RSChartLabel label;

    /// <summary>
    /// Does no checks itself; create and the setters check for null before calling it, so all four
    /// fields are non-null.
    /// </summary>
    private RSChartSerie(elmevio.reportschema.document.Expr expr, elmevio.reportschema.@base.RSBorderLine lineStyle, elmevio.reportschema.document.RSSerieStyle fillColor, elmevio.reportschema.document.RSChartLabel label) {
      hash = 0;
      this.expr = expr;
      this.lineStyle = lineStyle;
      this.fillColor = fillColor;
      this.label = label;
    }

    /// <summary>
    /// Every part is required; the setters are the only other way to get a new series.
    /// </summary>
    public static elmevio.reportschema.document.RSChartSerie create(elmevio.reportschema.document.Expr expr, elmevio.reportschema.@base.RSBorderLine lineStyle, elmevio.reportschema.document.RSSerieStyle fillColor, elmevio.reportschema.document.RSChartLabel label) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      schema.runtime.err.SchemaException.ensure(lineStyle != null);
      schema.runtime.err.SchemaException.ensure(fillColor != null);
      schema.runtime.err.SchemaException.ensure(label != null);
      return new RSChartSerie(expr, lineStyle, fillColor, label);
    }

    public virtual elmevio.reportschema.document.Expr getExpr() {
      return expr;
    }

    public virtual elmevio.reportschema.@base.RSBorderLine getLineStyle() {
      return lineStyle;
    }

    public virtual elmevio.reportschema.document.RSSerieStyle getFillColor() {
      return fillColor;
    }

    public virtual elmevio.reportschema.document.RSChartLabel getLabel() {
      return label;
    }

    /// <summary>
    /// Returns a new series that differs only in expr and leaves this instance unchanged. The other
    /// three setters work the same way for their own field.
    /// </summary>
    public virtual elmevio.reportschema.document.RSChartSerie setExpr(elmevio.reportschema.document.Expr expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new RSChartSerie(expr, lineStyle, fillColor, label);
    }

    public virtual elmevio.reportschema.document.RSChartSerie setLineStyle(elmevio.reportschema.@base.RSBorderLine lineStyle) {
      schema.runtime.err.SchemaException.ensure(lineStyle != null);
      return new RSChartSerie(expr, lineStyle, fillColor, label);
    }

    public virtual elmevio.reportschema.document.RSChartSerie setFillColor(elmevio.reportschema.document.RSSerieStyle fillColor) {
      schema.runtime.err.SchemaException.ensure(fillColor != null);
      return new RSChartSerie(expr, lineStyle, fillColor, label);
    }

    public virtual elmevio.reportschema.document.RSChartSerie setLabel(elmevio.reportschema.document.RSChartLabel label) {
      schema.runtime.err.SchemaException.ensure(label != null);
      return new RSChartSerie(expr, lineStyle, fillColor, label);
    }

    public override bool Equals(object obj) {
      return obj is RSChartSerie && eq((RSChartSerie) obj);
    }

    public virtual bool eq(RSChartSerie obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Compares part by part with each part type's own eq and stops at the first difference.
      return eqExpr(this, obj) && eqLineStyle(this, obj) && eqFillColor(this, obj) && eqLabel(this, obj);
    }

    /// <summary>
    /// Null-tolerant comparison: two nulls match and a single null does not; otherwise the part's
    /// own eq decides. The three helpers below follow the same pattern.
    /// </summary>
    private static bool eqExpr(elmevio.reportschema.document.RSChartSerie o1, elmevio.reportschema.document.RSChartSerie o2) {
      elmevio.reportschema.document.Expr expr1 = o1.getExpr();
      elmevio.reportschema.document.Expr expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    private static bool eqLineStyle(elmevio.reportschema.document.RSChartSerie o1, elmevio.reportschema.document.RSChartSerie o2) {
      elmevio.reportschema.@base.RSBorderLine lineStyle1 = o1.getLineStyle();
      elmevio.reportschema.@base.RSBorderLine lineStyle2 = o2.getLineStyle();
      if (lineStyle1 == null) {
        return lineStyle2 == null;
      }
      return lineStyle2 != null && lineStyle1.eq(lineStyle2);
    }

    private static bool eqFillColor(elmevio.reportschema.document.RSChartSerie o1, elmevio.reportschema.document.RSChartSerie o2) {
      elmevio.reportschema.document.RSSerieStyle fillColor1 = o1.getFillColor();
      elmevio.reportschema.document.RSSerieStyle fillColor2 = o2.getFillColor();
      if (fillColor1 == null) {
        return fillColor2 == null;
      }
      return fillColor2 != null && fillColor1.eq(fillColor2);
    }

    private static bool eqLabel(elmevio.reportschema.document.RSChartSerie o1, elmevio.reportschema.document.RSChartSerie o2) {
      elmevio.reportschema.document.RSChartLabel label1 = o1.getLabel();
      elmevio.reportschema.document.RSChartLabel label2 = o2.getLabel();
      if (label1 == null) {
        return label2 == null;
      }
      return label2 != null && label1.eq(label2);
    }

    /// <summary>
    /// Produces {expr=..., lineStyle=..., fillColor=..., label=...} using each part's own string
    /// form.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("expr=");
      buffer.append((object) getExpr());
      buffer.append(", ");
      buffer.append("lineStyle=");
      buffer.append((object) getLineStyle());
      buffer.append(", ");
      buffer.append("fillColor=");
      buffer.append((object) getFillColor());
      buffer.append(", ");
      buffer.append("label=");
      buffer.append((object) getLabel());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Each part's hash is offset by its own constant before the XOR, so the same hash in two
        // fields does not cancel to 0 as a plain XOR of equal values would. The parts are never
        // null, so no null checks are needed.
        int h = TYPE_HASH;
        h ^= expr.GetHashCode() + -606070971;
        h ^= lineStyle.GetHashCode() + -1043412275;
        h ^= fillColor.GetHashCode() + -378161072;
        h ^= label.GetHashCode() + -1602565212;
        // A 0 result becomes TYPE_HASH so that it stays cached.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      // Creates a new traverser on each call; it reads the fields straight from this instance.
      return new RSChartSerie.FieldTraverser(this);
    }

    public static RSChartSerie.Constr constructor() {
      return new RSChartSerie.Constr();
    }

    /// <summary>
    /// Builds one RSChartSerie field by field. next is the index of the next field to start, each
    /// ConstrOrNull field holds the sub-constructor still in progress, and each Val field holds a
    /// finished part. All state lives here and is shared by every FieldConstr that asUntyped
    /// returns.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.reportschema.document.Expr.Constr exprConstrOrNull;

      private elmevio.reportschema.@base.RSBorderLine.Constr lineStyleConstrOrNull;

      private elmevio.reportschema.document.RSSerieStyle.Constr fillColorConstrOrNull;

      private elmevio.reportschema.document.RSChartLabel.Constr labelConstrOrNull;

      private elmevio.reportschema.document.Expr exprVal;

      private elmevio.reportschema.@base.RSBorderLine lineStyleVal;

      private elmevio.reportschema.document.RSSerieStyle fillColorVal;

      private elmevio.reportschema.document.RSChartLabel labelVal;

      public Constr() {
        next = 0;
        isDone = false;
        exprConstrOrNull = null;
        lineStyleConstrOrNull = null;
        fillColorConstrOrNull = null;
        labelConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSChartSerie.Constr.FieldConstr(this);
      }

      /// <summary>
      /// done must have run first; create then checks that every part was filled.
      /// </summary>
      public virtual RSChartSerie dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSChartSerie.create(exprVal, lineStyleVal, fillColorVal, labelVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.document.RSChartSerie.Constr owner;

        /// <summary>
        /// Finishes the field started by the last nextFieldConstr call, at index next - 1. It moves
        /// that field's result into the matching Val field and clears the sub-constructor. With
        /// next at 0 nothing has started yet, so case -1 does nothing; next above 4 lands in the
        /// default and throws.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.exprConstrOrNull);
              owner.exprVal = owner.exprConstrOrNull.dispose();
              owner.exprConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.lineStyleConstrOrNull);
              owner.lineStyleVal = owner.lineStyleConstrOrNull.dispose();
              owner.lineStyleConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.fillColorConstrOrNull);
              owner.fillColorVal = owner.fillColorConstrOrNull.dispose();
              owner.fillColorConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.labelConstrOrNull);
              owner.labelVal = owner.labelConstrOrNull.dispose();
              owner.labelConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Fields must be built in the order 0 expr, 1 lineStyle, 2 fillColor, 3 label. For
        /// example, the first call finishes nothing, returns an Expr constructor and sets next to
        /// 1. The second call disposes that Expr into exprVal and starts lineStyle. A fifth call
        /// finishes the label and then throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.exprConstrOrNull = elmevio.reportschema.document.Expr.constructor();
              result = owner.exprConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.lineStyleConstrOrNull = elmevio.reportschema.@base.RSBorderLine.constructor();
              result = owner.lineStyleConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.fillColorConstrOrNull = elmevio.reportschema.document.RSSerieStyle.constructor();
              result = owner.fillColorConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.labelConstrOrNull = elmevio.reportschema.document.RSChartLabel.constructor();
              result = owner.labelConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// No field of a series can be skipped: this method and skipNextDefField both end in a
        /// SchemaException.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        public override void done() {
          // done runs once, and only after all four fields were started. It then finishes the
          // label, which no later nextFieldConstr call would dispose.
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 4);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSChartSerie.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.document.RSChartSerie obj;

      /// <summary>
      /// Indices match the constructor's order. Each part is itself a SchemaTraverser, so it is
      /// returned directly.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getExpr();
            break;
          case 1 :
            result = obj.getLineStyle();
            break;
          case 2 :
            result = obj.getFillColor();
            break;
          case 3 :
            result = obj.getLabel();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Every field is required, so none is ever reported as default.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSChartSerie obj) {
        this.obj = obj;
      }
    }
  }
}

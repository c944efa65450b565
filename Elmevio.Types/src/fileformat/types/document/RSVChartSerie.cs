/*
 * Holds one chart series as an immutable value made of four required parts: an expression, a line
 * style, a fill color and a label. Instances come from create, from the copy-on-write setters, or
 * from the nested Constr builder, which receives the four parts one at a time in schema field
 * order and assembles them when done is called. FieldTraverser exposes the same four parts by
 * index for generic schema walkers. Equality compares the parts one by one, and the hash is
 * computed on first use and then cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.@base;

namespace elmevio.fileformat.types.document {
  /// <summary>
  /// Instances never change after construction, so a value can be shared freely and its cached hash
  /// stays valid for its whole life.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSVChartSerie : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Every type in this namespace points at the same MetaSchemaElmevioGrs.SCHEMA, assigned in the
    /// static constructor below.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSVChartSerie";

    static RSVChartSerie() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Seeds the hash mix, and replaces it whenever the mixed result comes out as zero.
    /// </summary>
    private const int TYPE_HASH = -906608557;

    /// <summary>
    /// Lazily filled cache for GetHashCode; zero means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.document.Expr expr;

    private readonly elmevio.fileformat.types.@base.RSBorderLine lineStyle;

    private readonly elmevio.fileformat.types.document.RSVChartSerieColor fillColor;

    private readonly elmevio.fileformat.types.document.RSVChartLabel label;

    /// <summary>
    /// Performs no checks; every caller (create and the four setters) has already rejected null
    /// arguments.
    /// </summary>
    private RSVChartSerie(elmevio.fileformat.types.document.Expr expr, elmevio.fileformat.types.@base.RSBorderLine lineStyle, elmevio.fileformat.types.document.RSVChartSerieColor fillColor, elmevio.fileformat.types.document.RSVChartLabel label) {
      hash = 0;
      this.expr = expr;
      this.lineStyle = lineStyle;
      this.fillColor = fillColor;
      this.label = label;
    }

    /// <summary>
    /// Each argument must be non-null, otherwise ensure raises a SchemaException before anything is
    /// built.
    /// </summary>
    public static elmevio.fileformat.types.document.RSVChartSerie create(elmevio.fileformat.types.document.Expr expr, elmevio.fileformat.types.@base.RSBorderLine lineStyle, elmevio.fileformat.types.document.RSVChartSerieColor fillColor, elmevio.fileformat.types.document.RSVChartLabel label) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      schema.runtime.err.SchemaException.ensure(lineStyle != null);
      schema.runtime.err.SchemaException.ensure(fillColor != null);
      schema.runtime.err.SchemaException.ensure(label != null);
      return new RSVChartSerie(expr, lineStyle, fillColor, label);
    }

    public virtual elmevio.fileformat.types.document.Expr getExpr() {
      return expr;
    }

    public virtual elmevio.fileformat.types.@base.RSBorderLine getLineStyle() {
      return lineStyle;
    }

    public virtual elmevio.fileformat.types.document.RSVChartSerieColor getFillColor() {
      return fillColor;
    }

    public virtual elmevio.fileformat.types.document.RSVChartLabel getLabel() {
      return label;
    }

    /// <summary>
    /// Setters never modify the receiver; they return a new instance that reuses the other three
    /// parts by reference, and they reject null the same way create does.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSVChartSerie setExpr(elmevio.fileformat.types.document.Expr expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new RSVChartSerie(expr, lineStyle, fillColor, label);
    }

    public virtual elmevio.fileformat.types.document.RSVChartSerie setLineStyle(elmevio.fileformat.types.@base.RSBorderLine lineStyle) {
      schema.runtime.err.SchemaException.ensure(lineStyle != null);
      return new RSVChartSerie(expr, lineStyle, fillColor, label);
    }

    public virtual elmevio.fileformat.types.document.RSVChartSerie setFillColor(elmevio.fileformat.types.document.RSVChartSerieColor fillColor) {
      schema.runtime.err.SchemaException.ensure(fillColor != null);
      return new RSVChartSerie(expr, lineStyle, fillColor, label);
    }

    public virtual elmevio.fileformat.types.document.RSVChartSerie setLabel(elmevio.fileformat.types.document.RSVChartLabel label) {
      schema.runtime.err.SchemaException.ensure(label != null);
      return new RSVChartSerie(expr, lineStyle, fillColor, label);
    }

    public override bool Equals(object obj) {
      return obj is RSVChartSerie && eq((RSVChartSerie) obj);
    }

    /// <summary>
    /// Returns false for null and true for the same reference; otherwise compares expr, lineStyle,
    /// fillColor and label in that order through each part's own eq, stopping at the first
    /// mismatch.
    /// </summary>
    public virtual bool eq(RSVChartSerie obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqExpr(this, obj) && eqLineStyle(this, obj) && eqFillColor(this, obj) && eqLabel(this, obj);
    }

    /// <summary>
    /// Two null parts count as equal and a single null counts as unequal; otherwise the part's own
    /// eq decides.
    /// </summary>
    private static bool eqExpr(elmevio.fileformat.types.document.RSVChartSerie o1, elmevio.fileformat.types.document.RSVChartSerie o2) {
      elmevio.fileformat.types.document.Expr expr1 = o1.getExpr();
      elmevio.fileformat.types.document.Expr expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    private static bool eqLineStyle(elmevio.fileformat.types.document.RSVChartSerie o1, elmevio.fileformat.types.document.RSVChartSerie o2) {
      elmevio.fileformat.types.@base.RSBorderLine lineStyle1 = o1.getLineStyle();
      elmevio.fileformat.types.@base.RSBorderLine lineStyle2 = o2.getLineStyle();
      if (lineStyle1 == null) {
        return lineStyle2 == null;
      }
      return lineStyle2 != null && lineStyle1.eq(lineStyle2);
    }

    private static bool eqFillColor(elmevio.fileformat.types.document.RSVChartSerie o1, elmevio.fileformat.types.document.RSVChartSerie o2) {
      elmevio.fileformat.types.document.RSVChartSerieColor fillColor1 = o1.getFillColor();
      elmevio.fileformat.types.document.RSVChartSerieColor fillColor2 = o2.getFillColor();
      if (fillColor1 == null) {
        return fillColor2 == null;
      }
      return fillColor2 != null && fillColor1.eq(fillColor2);
    }

    private static bool eqLabel(elmevio.fileformat.types.document.RSVChartSerie o1, elmevio.fileformat.types.document.RSVChartSerie o2) {
      elmevio.fileformat.types.document.RSVChartLabel label1 = o1.getLabel();
      elmevio.fileformat.types.document.RSVChartLabel label2 = o2.getLabel();
      if (label1 == null) {
        return label2 == null;
      }
      return label2 != null && label1.eq(label2);
    }

    /// <summary>
    /// Produces text such as {expr=A, lineStyle=B, fillColor=C, label=D}, where each letter is that
    /// part's own ToString.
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

    /// <summary>
    /// Starts from TYPE_HASH and XORs in each part's hash plus a fixed per-part offset, so two
    /// values that are eq get the same result as long as each part's hash agrees with its eq.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= expr.GetHashCode() + -606070971;
        h ^= lineStyle.GetHashCode() + -1043412275;
        h ^= fillColor.GetHashCode() + -378161072;
        h ^= label.GetHashCode() + -1602565212;
        // A result of zero would be taken for "not computed" and recalculated on every call, so it
        // is stored as TYPE_HASH.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    /// <summary>
    /// Returns a new traverser on each call; it only reads this value and keeps no state beyond a
    /// reference to it.
    /// </summary>
    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSVChartSerie.FieldTraverser(this);
    }

    public static RSVChartSerie.Constr constructor() {
      return new RSVChartSerie.Constr();
    }

    /// <summary>
    /// Streaming builder: the caller wraps it with asUntyped, calls nextFieldConstr exactly four
    /// times to fill fields 0 to 3 in order, then calls done, and only after that may dispose
    /// return the finished value.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Index of the next field to open; next - 1 is the field whose sub-constructor may still be
      /// pending.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// Each OrNull field holds the sub-constructor of a field while it is being filled and goes
      /// back to null once its value has been moved into the matching Val field.
      /// </summary>
      private elmevio.fileformat.types.document.Expr.Constr exprConstrOrNull;

      private elmevio.fileformat.types.@base.RSBorderLine.Constr lineStyleConstrOrNull;

      private elmevio.fileformat.types.document.RSVChartSerieColor.Constr fillColorConstrOrNull;

      private elmevio.fileformat.types.document.RSVChartLabel.Constr labelConstrOrNull;

      private elmevio.fileformat.types.document.Expr exprVal;

      private elmevio.fileformat.types.@base.RSBorderLine lineStyleVal;

      private elmevio.fileformat.types.document.RSVChartSerieColor fillColorVal;

      private elmevio.fileformat.types.document.RSVChartLabel labelVal;

      public Constr() {
        next = 0;
        isDone = false;
        exprConstrOrNull = null;
        lineStyleConstrOrNull = null;
        fillColorConstrOrNull = null;
        labelConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSVChartSerie.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Fails unless done has run; create then checks again that none of the four collected values
      /// is null.
      /// </summary>
      public virtual RSVChartSerie dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSVChartSerie.create(exprVal, lineStyleVal, fillColorVal, labelVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSVChartSerie.Constr owner;

        /// <summary>
        /// Completes the field opened last (index next - 1) and stores its value. For example, with
        /// next at 2 the lineStyle builder is disposed into lineStyleVal; with next at 0 nothing
        /// has been opened and nothing happens.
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
        /// Completes the previous field before opening the next one, so at most one sub-constructor
        /// is pending at a time. A fifth call completes the label and then throws, because index 4
        /// has no case.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.exprConstrOrNull = elmevio.fileformat.types.document.Expr.constructor();
              result = owner.exprConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.lineStyleConstrOrNull = elmevio.fileformat.types.@base.RSBorderLine.constructor();
              result = owner.lineStyleConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.fillColorConstrOrNull = elmevio.fileformat.types.document.RSVChartSerieColor.constructor();
              result = owner.fillColorConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.labelConstrOrNull = elmevio.fileformat.types.document.RSVChartLabel.constructor();
              result = owner.labelConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Every field of this type is required, so this always ends in a SchemaException, after
        /// completing the pending field and advancing next.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default value, so skipping one is always rejected.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires that all four fields were opened (next == 4) and that done has not already run;
        /// it then completes the label, the last pending part, and marks the builder finished. For
        /// example, calling it after only two nextFieldConstr calls fails the next == 4 check.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 4);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSVChartSerie.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSVChartSerie obj;

      /// <summary>
      /// Field indexes follow the builder order: 0 expr, 1 lineStyle, 2 fillColor, 3 label. The
      /// parts are themselves SchemaTraversers, so they are returned directly; any other index
      /// throws.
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
      /// No field is ever reported as holding a default value.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSVChartSerie obj) {
        this.obj = obj;
      }
    }
  }
}

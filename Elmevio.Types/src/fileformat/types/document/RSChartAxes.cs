/*
 * Holds an immutable chart-axes record of four required fields, a visibility flag, an axes color
 * string and two axis labels, and lets a schema runtime read and rebuild it. Instances come only
 * from create, which rejects a null color or label, or from the setters, which copy the other
 * fields into a new object, so every instance keeps non-null reference fields. Equality and the
 * cached hash cover all four fields and hand the labels to RSChartAxisLabel. FieldTraverser
 * exposes the fields by index 0 to 3 for reading, and Constr with its FieldConstr collects them in
 * that same order and finishes through create.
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
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSChartAxes : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Set once in the static constructor below from the same meta-schema the other chart types in
    /// this namespace use.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSChartAxes";

    static RSChartAxes() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Seed for GetHashCode, and also the value stored in place of a computed hash that comes out
    /// as zero.
    /// </summary>
    private const int TYPE_HASH = -1162140958;

    /// <summary>
    /// Cached hash where zero means not yet computed. It is not readonly because GetHashCode fills
    /// it on first use.
    /// </summary>
    private int hash;

    private readonly bool visible;

    private readonly string axesColor;

    private readonly elmevio.fileformat.types.document.RSChartAxisLabel xLabel;

    private readonly elmevio.fileformat.types.document.RSChartAxisLabel yLabel;

    /// <summary>
    /// Private, so every instance passes through create or a setter, and those keep axesColor,
    /// xLabel and yLabel non-null.
    /// </summary>
    private RSChartAxes(bool visible, string axesColor, elmevio.fileformat.types.document.RSChartAxisLabel xLabel, elmevio.fileformat.types.document.RSChartAxisLabel yLabel) {
      hash = 0;
      this.visible = visible;
      this.axesColor = axesColor;
      this.xLabel = xLabel;
      this.yLabel = yLabel;
    }

    /// <summary>
    /// Only public way to build from scratch: a null axesColor, xLabel or yLabel fails its check
    /// before any object exists. Constr.dispose also ends up here.
    /// </summary>
    public static elmevio.fileformat.types.document.RSChartAxes create(bool visible, string axesColor, elmevio.fileformat.types.document.RSChartAxisLabel xLabel, elmevio.fileformat.types.document.RSChartAxisLabel yLabel) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(axesColor != null);
      schema.runtime.err.SchemaException.ensure(xLabel != null);
      schema.runtime.err.SchemaException.ensure(yLabel != null);
      return new RSChartAxes(visible, axesColor, xLabel, yLabel);
    }

    public virtual bool getVisible() {
      return visible;
    }

    public virtual string getAxesColor() {
      return axesColor;
    }

    public virtual elmevio.fileformat.types.document.RSChartAxisLabel getXLabel() {
      return xLabel;
    }

    public virtual elmevio.fileformat.types.document.RSChartAxisLabel getYLabel() {
      return yLabel;
    }

    /// <summary>
    /// Setters never mutate: each returns a new instance with one field replaced and a hash of
    /// zero, so the hash is recomputed. This instance is left unchanged.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSChartAxes setVisible(bool visible) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSChartAxes(visible, axesColor, xLabel, yLabel);
    }

    public virtual elmevio.fileformat.types.document.RSChartAxes setAxesColor(string axesColor) {
      schema.runtime.err.SchemaException.ensure(axesColor != null);
      return new RSChartAxes(visible, axesColor, xLabel, yLabel);
    }

    public virtual elmevio.fileformat.types.document.RSChartAxes setXLabel(elmevio.fileformat.types.document.RSChartAxisLabel xLabel) {
      schema.runtime.err.SchemaException.ensure(xLabel != null);
      return new RSChartAxes(visible, axesColor, xLabel, yLabel);
    }

    public virtual elmevio.fileformat.types.document.RSChartAxes setYLabel(elmevio.fileformat.types.document.RSChartAxisLabel yLabel) {
      schema.runtime.err.SchemaException.ensure(yLabel != null);
      return new RSChartAxes(visible, axesColor, xLabel, yLabel);
    }

    /// <summary>
    /// Only another RSChartAxes can be equal; any other type, and null, fail the is test and yield
    /// false.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is RSChartAxes && eq((RSChartAxes) obj);
    }

    /// <summary>
    /// Compares field by field in declaration order and stops at the first mismatch. The same
    /// reference counts as equal without looking at the fields.
    /// </summary>
    public virtual bool eq(RSChartAxes obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqVisible(this, obj) && eqAxesColor(this, obj) && eqXLabel(this, obj) && eqYLabel(this, obj);
    }

    private static bool eqVisible(elmevio.fileformat.types.document.RSChartAxes o1, elmevio.fileformat.types.document.RSChartAxes o2) {
      return o1.getVisible() == o2.getVisible();
    }

    /// <summary>
    /// Two nulls count as equal and a single null as unequal; otherwise the strings are compared
    /// with StringImpl.equals.
    /// </summary>
    private static bool eqAxesColor(elmevio.fileformat.types.document.RSChartAxes o1, elmevio.fileformat.types.document.RSChartAxes o2) {
      string axesColor1 = o1.getAxesColor();
      string axesColor2 = o2.getAxesColor();
      if (axesColor1 == null) {
        return axesColor2 == null;
      }
      return axesColor2 != null && com.ms.vjsharp.lang.StringImpl.equals(axesColor1, (object) axesColor2);
    }

    /// <summary>
    /// Label equality goes through RSChartAxisLabel.eq, which compares variant and payload, so two
    /// separately built custom labels with the same text compare equal.
    /// </summary>
    private static bool eqXLabel(elmevio.fileformat.types.document.RSChartAxes o1, elmevio.fileformat.types.document.RSChartAxes o2) {
      elmevio.fileformat.types.document.RSChartAxisLabel xLabel1 = o1.getXLabel();
      elmevio.fileformat.types.document.RSChartAxisLabel xLabel2 = o2.getXLabel();
      if (xLabel1 == null) {
        return xLabel2 == null;
      }
      return xLabel2 != null && xLabel1.eq(xLabel2);
    }

    private static bool eqYLabel(elmevio.fileformat.types.document.RSChartAxes o1, elmevio.fileformat.types.document.RSChartAxes o2) {
      elmevio.fileformat.types.document.RSChartAxisLabel yLabel1 = o1.getYLabel();
      elmevio.fileformat.types.document.RSChartAxisLabel yLabel2 = o2.getYLabel();
      if (yLabel1 == null) {
        return yLabel2 == null;
      }
      return yLabel2 != null && yLabel1.eq(yLabel2);
    }

    /// <summary>
    /// Renders all four fields in braces, with the labels in their own ToString form, so a custom x
    /// label with text Time appears as xLabel=custom(Time).
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("visible=");
      buffer.append(getVisible());
      buffer.append(", ");
      buffer.append("axesColor=");
      buffer.append(getAxesColor());
      buffer.append(", ");
      buffer.append("xLabel=");
      buffer.append((object) getXLabel());
      buffer.append(", ");
      buffer.append("yLabel=");
      buffer.append((object) getYLabel());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed once and then cached. Each field's hash is offset by its own constant before being
    /// XORed in. Color and labels are hashed without null checks, which relies on the non-null rule
    /// that create and the setters keep.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= !visible ? 1936928477 : -1936928478;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(axesColor) + -1275626514;
        h ^= xLabel.GetHashCode() + -2110758228;
        h ^= yLabel.GetHashCode() + -2082129077;
        // A zero result would look uncomputed and be redone on every call, so it is stored as
        // TYPE_HASH instead; for example, XORs that cancel to 0 leave hash at -1162140958.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Tells the schema runtime to read this value as a struct through schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    /// <summary>
    /// Each call returns a new field traverser bound to this instance.
    /// </summary>
    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSChartAxes.FieldTraverser(this);
    }

    /// <summary>
    /// Starts a fresh builder; one Constr builds one value.
    /// </summary>
    public static RSChartAxes.Constr constructor() {
      return new RSChartAxes.Constr();
    }

    /// <summary>
    /// Builder state for reading an RSChartAxes field by field. next counts the fields started.
    /// Each ConstrOrNull field holds the sub-constructor of the field in progress until it is
    /// turned into the matching Val field, and isDone records that done has run.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr visibleConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr axesColorConstrOrNull;

      private elmevio.fileformat.types.document.RSChartAxisLabel.Constr xLabelConstrOrNull;

      private elmevio.fileformat.types.document.RSChartAxisLabel.Constr yLabelConstrOrNull;

      private bool visibleVal;

      private string axesColorVal;

      private elmevio.fileformat.types.document.RSChartAxisLabel xLabelVal;

      private elmevio.fileformat.types.document.RSChartAxisLabel yLabelVal;

      public Constr() {
        next = 0;
        isDone = false;
        visibleConstrOrNull = null;
        axesColorConstrOrNull = null;
        xLabelConstrOrNull = null;
        yLabelConstrOrNull = null;
      }

      /// <summary>
      /// The untyped view is a FieldConstr that shares this builder's state, so the progress made
      /// through it is what dispose later reads.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSChartAxes.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after FieldConstr.done. The collected values then go through create, which
      /// rejects any null color or label.
      /// </summary>
      public virtual RSChartAxes dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSChartAxes.create(visibleVal, axesColorVal, xLabelVal, yLabelVal);
      }

      /// <summary>
      /// Struct constructor protocol: call nextFieldConstr once per field in the order visible,
      /// axesColor, xLabel, yLabel, fill each constructor it returns, then call done.
      /// </summary>
      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSChartAxes.Constr owner;

        /// <summary>
        /// Turns the sub-constructor of field next minus one into its value and drops the
        /// reference. With next at 0 nothing has started, hence case -1; any index beyond 3 throws.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.visibleConstrOrNull);
              owner.visibleVal = owner.visibleConstrOrNull.dispose().asBool();
              owner.visibleConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.axesColorConstrOrNull);
              owner.axesColorVal = owner.axesColorConstrOrNull.dispose().asString();
              owner.axesColorConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.xLabelConstrOrNull);
              owner.xLabelVal = owner.xLabelConstrOrNull.dispose();
              owner.xLabelConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.yLabelConstrOrNull);
              owner.yLabelVal = owner.yLabelConstrOrNull.dispose();
              owner.yLabelConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Example: the third call sees next 2, turns the axesColor constructor into axesColorVal,
        /// then creates the xLabel constructor and sets next to 3. A fifth call finishes yLabel and
        /// then throws on index 4.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.visibleConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.visibleConstrOrNull;
              break;
            case 1 :
              owner.axesColorConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.axesColorConstrOrNull;
              break;
            case 2 :
              owner.xLabelConstrOrNull = elmevio.fileformat.types.document.RSChartAxisLabel.constructor();
              result = owner.xLabelConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.yLabelConstrOrNull = elmevio.fileformat.types.document.RSChartAxisLabel.constructor();
              result = owner.yLabelConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// No field of this struct is optional: the pending field is finished and next advanced,
        /// but the call always ends in an exception.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default, so skipping to one always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires all four fields to be started and done not yet called. yLabel is only turned
        /// into a value here, so leaving out done makes dispose fail its isDone check.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 4);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSChartAxes.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read side of the struct, mapping indices 0 to 3 to fields in the same order the builder
    /// uses.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSChartAxes obj;

      /// <summary>
      /// The simple fields get small wrapper traversers that produce a SimpleVal. The label fields
      /// are returned as themselves because RSChartAxisLabel is itself a SchemaTraverser. Indices
      /// outside 0 to 3 throw.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new RSChartAxes.FieldTraverser.VisibleTraverser(this);
            break;
          case 1 :
            result = new RSChartAxes.FieldTraverser.AxesColorTraverser(this);
            break;
          case 2 :
            result = obj.getXLabel();
            break;
          case 3 :
            result = obj.getYLabel();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Every field is required and has no default, so no index reports one.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSChartAxes obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Wraps the flag as a boolean SimpleVal, reading it from the owning traverser's object on
      /// each call.
      /// </summary>
      public class VisibleTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSChartAxes.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getVisible());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public VisibleTraverser(RSChartAxes.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Wraps the color as a string SimpleVal in the same way.
      /// </summary>
      public class AxesColorTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSChartAxes.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getAxesColor());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public AxesColorTraverser(RSChartAxes.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

/*
 * Holds an immutable record of five fields (visible, an optional label, lineStyle, valueLabelStyle
 * and labelVisible) and connects it to the schema runtime for reading and for building. Instances
 * come from create, which requires non-null lineStyle and valueLabelStyle, or from the set
 * methods, each of which copies the other four fields into a new instance. Equality compares all
 * five fields, nested ones through their own eq, and the hash code is computed once and then
 * cached. FieldTraverser exposes the fields by index 0 to 4, and Constr collects the same five
 * fields in that order through per-field sub-constructors before handing them to create.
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
  /// Immutable value type: every field except the cached hash is readonly, so a change always
  /// produces a new instance through a set method.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSVChartAxe : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared schema object, assigned once in the static constructor from MetaSchemaElmevioGrs
    /// rather than built per type.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSVChartAxe";

    static RSVChartAxe() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 226972581;

    /// <summary>
    /// Cached hash code, where 0 means not yet computed; GetHashCode never stores 0, so a computed
    /// value is never recomputed.
    /// </summary>
    private int hash;

    private readonly bool visible;

    private readonly elmevio.fileformat.types.document.RSVChartLabel label;

    private readonly elmevio.fileformat.types.@base.RSBorderLine lineStyle;

    private readonly elmevio.fileformat.types.document.RSFont valueLabelStyle;

    private readonly bool labelVisible;

    /// <summary>
    /// Stores arguments without checks; callers outside the class go through create or a set
    /// method, which check the non-null fields first.
    /// </summary>
    private RSVChartAxe(bool visible, elmevio.fileformat.types.document.RSVChartLabel label, elmevio.fileformat.types.@base.RSBorderLine lineStyle, elmevio.fileformat.types.document.RSFont valueLabelStyle, bool labelVisible) {
      hash = 0;
      this.visible = visible;
      this.label = label;
      this.lineStyle = lineStyle;
      this.valueLabelStyle = valueLabelStyle;
      this.labelVisible = labelVisible;
    }

    /// <summary>
    /// Only label may be null; lineStyle and valueLabelStyle are checked through
    /// SchemaException.ensure before construction, and Constr.dispose also ends here, so built
    /// objects get the same checks.
    /// </summary>
    public static elmevio.fileformat.types.document.RSVChartAxe create(bool visible, elmevio.fileformat.types.document.RSVChartLabel labelOrNull, elmevio.fileformat.types.@base.RSBorderLine lineStyle, elmevio.fileformat.types.document.RSFont valueLabelStyle, bool labelVisible) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(lineStyle != null);
      schema.runtime.err.SchemaException.ensure(valueLabelStyle != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new RSVChartAxe(visible, labelOrNull, lineStyle, valueLabelStyle, labelVisible);
    }

    public virtual bool getVisible() {
      return visible;
    }

    /// <summary>
    /// May return null when no label is set; the other getters for reference fields return values
    /// that create and the set methods required to be non-null.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSVChartLabel tryGetLabel() {
      return label;
    }

    public virtual elmevio.fileformat.types.@base.RSBorderLine getLineStyle() {
      return lineStyle;
    }

    public virtual elmevio.fileformat.types.document.RSFont getValueLabelStyle() {
      return valueLabelStyle;
    }

    public virtual bool getLabelVisible() {
      return labelVisible;
    }

    /// <summary>
    /// Each set method returns a fresh instance and leaves this one unchanged; the new instance
    /// starts with hash 0 and computes its own hash code.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSVChartAxe setVisible(bool visible) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSVChartAxe(visible, label, lineStyle, valueLabelStyle, labelVisible);
    }

    /// <summary>
    /// Accepts null to clear the label, so unlike setLineStyle and setValueLabelStyle it has no
    /// check.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSVChartAxe setLabel(elmevio.fileformat.types.document.RSVChartLabel labelOrNull) {
      return new RSVChartAxe(visible, labelOrNull, lineStyle, valueLabelStyle, labelVisible);
    }

    public virtual elmevio.fileformat.types.document.RSVChartAxe setLineStyle(elmevio.fileformat.types.@base.RSBorderLine lineStyle) {
      schema.runtime.err.SchemaException.ensure(lineStyle != null);
      return new RSVChartAxe(visible, label, lineStyle, valueLabelStyle, labelVisible);
    }

    public virtual elmevio.fileformat.types.document.RSVChartAxe setValueLabelStyle(elmevio.fileformat.types.document.RSFont valueLabelStyle) {
      schema.runtime.err.SchemaException.ensure(valueLabelStyle != null);
      return new RSVChartAxe(visible, label, lineStyle, valueLabelStyle, labelVisible);
    }

    public virtual elmevio.fileformat.types.document.RSVChartAxe setLabelVisible(bool labelVisible) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSVChartAxe(visible, label, lineStyle, valueLabelStyle, labelVisible);
    }

    /// <summary>
    /// Any object that is not an RSVChartAxe, null included, is unequal; otherwise the comparison
    /// is delegated to eq.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is RSVChartAxe && eq((RSVChartAxe) obj);
    }

    /// <summary>
    /// Reference identity short-circuits; otherwise the five field comparisons run in declaration
    /// order and stop at the first mismatch.
    /// </summary>
    public virtual bool eq(RSVChartAxe obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqVisible(this, obj) && eqLabel(this, obj) && eqLineStyle(this, obj) && eqValueLabelStyle(this, obj) && eqLabelVisible(this, obj);
    }

    private static bool eqVisible(elmevio.fileformat.types.document.RSVChartAxe o1, elmevio.fileformat.types.document.RSVChartAxe o2) {
      return o1.getVisible() == o2.getVisible();
    }

    /// <summary>
    /// Two absent labels count as equal and one absent label as unequal; only when both are present
    /// is RSVChartLabel.eq called.
    /// </summary>
    private static bool eqLabel(elmevio.fileformat.types.document.RSVChartAxe o1, elmevio.fileformat.types.document.RSVChartAxe o2) {
      elmevio.fileformat.types.document.RSVChartLabel label1 = o1.tryGetLabel();
      elmevio.fileformat.types.document.RSVChartLabel label2 = o2.tryGetLabel();
      if (label1 == null) {
        return label2 == null;
      }
      return label2 != null && label1.eq(label2);
    }

    /// <summary>
    /// Uses the same null pattern as eqLabel, so the comparison does not depend on the non-null
    /// check in create.
    /// </summary>
    private static bool eqLineStyle(elmevio.fileformat.types.document.RSVChartAxe o1, elmevio.fileformat.types.document.RSVChartAxe o2) {
      elmevio.fileformat.types.@base.RSBorderLine lineStyle1 = o1.getLineStyle();
      elmevio.fileformat.types.@base.RSBorderLine lineStyle2 = o2.getLineStyle();
      if (lineStyle1 == null) {
        return lineStyle2 == null;
      }
      return lineStyle2 != null && lineStyle1.eq(lineStyle2);
    }

    private static bool eqValueLabelStyle(elmevio.fileformat.types.document.RSVChartAxe o1, elmevio.fileformat.types.document.RSVChartAxe o2) {
      elmevio.fileformat.types.document.RSFont valueLabelStyle1 = o1.getValueLabelStyle();
      elmevio.fileformat.types.document.RSFont valueLabelStyle2 = o2.getValueLabelStyle();
      if (valueLabelStyle1 == null) {
        return valueLabelStyle2 == null;
      }
      return valueLabelStyle2 != null && valueLabelStyle1.eq(valueLabelStyle2);
    }

    private static bool eqLabelVisible(elmevio.fileformat.types.document.RSVChartAxe o1, elmevio.fileformat.types.document.RSVChartAxe o2) {
      return o1.getLabelVisible() == o2.getLabelVisible();
    }

    /// <summary>
    /// Produces a brace-wrapped list of name=value pairs in field order, for example {visible=true,
    /// label=..., lineStyle=..., valueLabelStyle=..., labelVisible=false}, with nested values
    /// rendered by their own string conversion.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("visible=");
      buffer.append(getVisible());
      buffer.append(", ");
      buffer.append("label=");
      buffer.append((object) tryGetLabel());
      buffer.append(", ");
      buffer.append("lineStyle=");
      buffer.append((object) getLineStyle());
      buffer.append(", ");
      buffer.append("valueLabelStyle=");
      buffer.append((object) getValueLabelStyle());
      buffer.append(", ");
      buffer.append("labelVisible=");
      buffer.append(getLabelVisible());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed lazily and stored in the mutable hash field; two threads racing here compute the
    /// same value from readonly fields, so either write gives the same result.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // The two constants are bitwise complements of each other, so true and false flip every
        // bit of the contribution.
        h ^= !visible ? 1936928477 : -1936928478;
        // An absent label contributes the bare constant, the same as a label whose own hash code
        // is 0.
        h ^= label != null ? label.GetHashCode() + -1602565212 : -1602565212;
        h ^= lineStyle.GetHashCode() + -1043412275;
        h ^= valueLabelStyle.GetHashCode() + -593679330;
        h ^= !labelVisible ? -1546001455 : 1546001454;
        // A result of exactly 0 is replaced by TYPE_HASH so that 0 keeps meaning not computed and
        // the cache stays effective.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Reports the object as a struct to the traverser framework, which then reads its fields
    /// through schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSVChartAxe.FieldTraverser(this);
    }

    /// <summary>
    /// Entry point for building an instance field by field; each call gives an independent Constr
    /// with next at 0.
    /// </summary>
    public static RSVChartAxe.Constr constructor() {
      return new RSVChartAxe.Constr();
    }

    /// <summary>
    /// Mutable builder whose state is shared with its FieldConstr: next is the index of the next
    /// field to open, the ConstrOrNull fields hold the sub-constructor of the field in progress,
    /// and the Val fields hold finished values.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr visibleConstrOrNull;

      private elmevio.fileformat.types.document.RSVChartLabel.Constr labelConstrOrNull;

      private elmevio.fileformat.types.@base.RSBorderLine.Constr lineStyleConstrOrNull;

      private elmevio.fileformat.types.document.RSFont.Constr valueLabelStyleConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr labelVisibleConstrOrNull;

      private bool visibleVal;

      private elmevio.fileformat.types.document.RSVChartLabel labelVal;

      private elmevio.fileformat.types.@base.RSBorderLine lineStyleVal;

      private elmevio.fileformat.types.document.RSFont valueLabelStyleVal;

      private bool labelVisibleVal;

      public Constr() {
        next = 0;
        isDone = false;
        visibleConstrOrNull = null;
        labelConstrOrNull = null;
        lineStyleConstrOrNull = null;
        valueLabelStyleConstrOrNull = null;
        labelVisibleConstrOrNull = null;
      }

      /// <summary>
      /// Each call wraps the same Constr state, so several untyped views would advance one shared
      /// field counter.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSVChartAxe.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Allowed only after FieldConstr.done has set isDone; the collected values then pass through
      /// create and its non-null checks.
      /// </summary>
      public virtual RSVChartAxe dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSVChartAxe.create(visibleVal, labelVal, lineStyleVal, valueLabelStyleVal, labelVisibleVal);
      }

      /// <summary>
      /// Drives the owner through the fields strictly in order 0 to 4; each step first finishes the
      /// field opened by the step before.
      /// </summary>
      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSVChartAxe.Constr owner;

        /// <summary>
        /// Uses owner.next - 1, the index of the field last opened or skipped; -1 means nothing has
        /// been opened yet. For example, with next at 3 it disposes the lineStyle sub-constructor
        /// into lineStyleVal and clears it.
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
              // A null label sub-constructor means the label was skipped, and labelVal was already
              // set to null by skipNextOptField.
              if (owner.labelConstrOrNull != null) {
                owner.labelVal = owner.labelConstrOrNull.dispose();
                owner.labelConstrOrNull = null;
              }
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.lineStyleConstrOrNull);
              owner.lineStyleVal = owner.lineStyleConstrOrNull.dispose();
              owner.lineStyleConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.valueLabelStyleConstrOrNull);
              owner.valueLabelStyleVal = owner.valueLabelStyleConstrOrNull.dispose();
              owner.valueLabelStyleConstrOrNull = null;
              break;
            case 4 :
              schema.runtime.err.SchemaException.errN(owner.labelVisibleConstrOrNull);
              owner.labelVisibleVal = owner.labelVisibleConstrOrNull.dispose().asBool();
              owner.labelVisibleConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finishes the previous field, then moves next forward and opens a new sub-constructor for
        /// the current index; asking after all five fields have been opened throws.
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
              owner.labelConstrOrNull = elmevio.fileformat.types.document.RSVChartLabel.constructor();
              result = owner.labelConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.lineStyleConstrOrNull = elmevio.fileformat.types.@base.RSBorderLine.constructor();
              result = owner.lineStyleConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.valueLabelStyleConstrOrNull = elmevio.fileformat.types.document.RSFont.constructor();
              result = owner.valueLabelStyleConstrOrNull.asUntyped();
              break;
            case 4 :
              owner.labelVisibleConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.labelVisibleConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Only index 1, the label, is optional; skipping it leaves labelConstrOrNull null so the
        /// following disposePrevious takes no action. Trace: at next 1, visible is finished,
        /// labelVal becomes null and next becomes 2.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          switch (field) {
            case 1 :
              owner.labelVal = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// The struct has no fields with default values, so this always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires all five fields to have been opened or skipped (next at 5) and not done before;
        /// the final disposePrevious stores labelVisible.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 5);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSVChartAxe.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSVChartAxe obj;

      /// <summary>
      /// Index 0 and index 4 are plain booleans wrapped in small traversers; indexes 1 to 3 return
      /// the nested objects themselves, so an absent label yields null.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new RSVChartAxe.FieldTraverser.VisibleTraverser(this);
            break;
          case 1 :
            result = obj.tryGetLabel();
            break;
          case 2 :
            result = obj.getLineStyle();
            break;
          case 3 :
            result = obj.getValueLabelStyle();
            break;
          case 4 :
            result = new RSVChartAxe.FieldTraverser.LabelVisibleTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Always false, in line with skipNextDefField refusing every field.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSVChartAxe obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Reads visible from the owner's object on each call instead of copying it, and reports it
      /// as a simple boolean value.
      /// </summary>
      public class VisibleTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSVChartAxe.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getVisible());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public VisibleTraverser(RSVChartAxe.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Same pattern as VisibleTraverser, but for labelVisible, field index 4.
      /// </summary>
      public class LabelVisibleTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSVChartAxe.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getLabelVisible());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public LabelVisibleTraverser(RSVChartAxe.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

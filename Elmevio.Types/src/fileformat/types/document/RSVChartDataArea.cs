/*
 * Describes a chart's data area as an immutable record of five fields: a background fill,
 * horizontal and vertical grid line styles, and two flags saying whether each grid is shown.
 * create and the copy-on-write setters check that the three object fields are non-null; the flags
 * need no check. FieldTraverser exposes the fields by index 0 to 4 in that order and wraps each
 * flag in a small traverser that yields a simple boolean. Constr rebuilds a record by opening one
 * child constructor per field in the same order. Equality is field by field, and the hash is
 * computed once and cached.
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
  public class RSVChartDataArea : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSVChartDataArea";

    static RSVChartDataArea() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Seed for the hash, and the substitute for a computed zero, which keeps zero free as the
    /// not-computed marker.
    /// </summary>
    private const int TYPE_HASH = -1599652576;

    /// <summary>
    /// Lazy hash cache; every new record, including setter results, starts at zero.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.document.RSAreaFill background;

    private readonly elmevio.fileformat.types.@base.RSBorderLine hGridStyle;

    private readonly elmevio.fileformat.types.@base.RSBorderLine vGridStyle;

    /// <summary>
    /// Plain values, so they need no null check and are compared with == in eq.
    /// </summary>
    private readonly bool hGridVisible;

    private readonly bool vGridVisible;

    /// <summary>
    /// Assigns its arguments without any check; the callers check first.
    /// </summary>
    private RSVChartDataArea(elmevio.fileformat.types.document.RSAreaFill background, elmevio.fileformat.types.@base.RSBorderLine hGridStyle, elmevio.fileformat.types.@base.RSBorderLine vGridStyle, bool hGridVisible, bool vGridVisible) {
      hash = 0;
      this.background = background;
      this.hGridStyle = hGridStyle;
      this.vGridStyle = vGridStyle;
      this.hGridVisible = hGridVisible;
      this.vGridVisible = vGridVisible;
    }

    /// <summary>
    /// The null checks here also cover Constr.dispose, which builds its result through this method.
    /// </summary>
    public static elmevio.fileformat.types.document.RSVChartDataArea create(elmevio.fileformat.types.document.RSAreaFill background, elmevio.fileformat.types.@base.RSBorderLine hGridStyle, elmevio.fileformat.types.@base.RSBorderLine vGridStyle, bool hGridVisible, bool vGridVisible) {
      schema.runtime.err.SchemaException.ensure(background != null);
      schema.runtime.err.SchemaException.ensure(hGridStyle != null);
      schema.runtime.err.SchemaException.ensure(vGridStyle != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new RSVChartDataArea(background, hGridStyle, vGridStyle, hGridVisible, vGridVisible);
    }

    public virtual elmevio.fileformat.types.document.RSAreaFill getBackground() {
      return background;
    }

    public virtual elmevio.fileformat.types.@base.RSBorderLine getHGridStyle() {
      return hGridStyle;
    }

    public virtual elmevio.fileformat.types.@base.RSBorderLine getVGridStyle() {
      return vGridStyle;
    }

    public virtual bool getHGridVisible() {
      return hGridVisible;
    }

    public virtual bool getVGridVisible() {
      return vGridVisible;
    }

    /// <summary>
    /// Returns a new record with only the background replaced. The receiver is unchanged, and the
    /// new record computes its own hash.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSVChartDataArea setBackground(elmevio.fileformat.types.document.RSAreaFill background) {
      schema.runtime.err.SchemaException.ensure(background != null);
      return new RSVChartDataArea(background, hGridStyle, vGridStyle, hGridVisible, vGridVisible);
    }

    public virtual elmevio.fileformat.types.document.RSVChartDataArea setHGridStyle(elmevio.fileformat.types.@base.RSBorderLine hGridStyle) {
      schema.runtime.err.SchemaException.ensure(hGridStyle != null);
      return new RSVChartDataArea(background, hGridStyle, vGridStyle, hGridVisible, vGridVisible);
    }

    public virtual elmevio.fileformat.types.document.RSVChartDataArea setVGridStyle(elmevio.fileformat.types.@base.RSBorderLine vGridStyle) {
      schema.runtime.err.SchemaException.ensure(vGridStyle != null);
      return new RSVChartDataArea(background, hGridStyle, vGridStyle, hGridVisible, vGridVisible);
    }

    /// <summary>
    /// A flag can take either value, so the new record is built without a null check.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSVChartDataArea setHGridVisible(bool hGridVisible) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSVChartDataArea(background, hGridStyle, vGridStyle, hGridVisible, vGridVisible);
    }

    public virtual elmevio.fileformat.types.document.RSVChartDataArea setVGridVisible(bool vGridVisible) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSVChartDataArea(background, hGridStyle, vGridStyle, hGridVisible, vGridVisible);
    }

    public override bool Equals(object obj) {
      return obj is RSVChartDataArea && eq((RSVChartDataArea) obj);
    }

    /// <summary>
    /// Compares fields in declaration order and stops at the first difference. A null argument
    /// gives false, and the same instance gives true.
    /// </summary>
    public virtual bool eq(RSVChartDataArea obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqBackground(this, obj) && eqHGridStyle(this, obj) && eqVGridStyle(this, obj) && eqHGridVisible(this, obj) && eqVGridVisible(this, obj);
    }

    /// <summary>
    /// Both null counts as equal and one null as unequal; otherwise RSAreaFill.eq decides. The two
    /// grid style helpers follow the same pattern with RSBorderLine.eq.
    /// </summary>
    private static bool eqBackground(elmevio.fileformat.types.document.RSVChartDataArea o1, elmevio.fileformat.types.document.RSVChartDataArea o2) {
      elmevio.fileformat.types.document.RSAreaFill background1 = o1.getBackground();
      elmevio.fileformat.types.document.RSAreaFill background2 = o2.getBackground();
      if (background1 == null) {
        return background2 == null;
      }
      return background2 != null && background1.eq(background2);
    }

    private static bool eqHGridStyle(elmevio.fileformat.types.document.RSVChartDataArea o1, elmevio.fileformat.types.document.RSVChartDataArea o2) {
      elmevio.fileformat.types.@base.RSBorderLine hGridStyle1 = o1.getHGridStyle();
      elmevio.fileformat.types.@base.RSBorderLine hGridStyle2 = o2.getHGridStyle();
      if (hGridStyle1 == null) {
        return hGridStyle2 == null;
      }
      return hGridStyle2 != null && hGridStyle1.eq(hGridStyle2);
    }

    private static bool eqVGridStyle(elmevio.fileformat.types.document.RSVChartDataArea o1, elmevio.fileformat.types.document.RSVChartDataArea o2) {
      elmevio.fileformat.types.@base.RSBorderLine vGridStyle1 = o1.getVGridStyle();
      elmevio.fileformat.types.@base.RSBorderLine vGridStyle2 = o2.getVGridStyle();
      if (vGridStyle1 == null) {
        return vGridStyle2 == null;
      }
      return vGridStyle2 != null && vGridStyle1.eq(vGridStyle2);
    }

    private static bool eqHGridVisible(elmevio.fileformat.types.document.RSVChartDataArea o1, elmevio.fileformat.types.document.RSVChartDataArea o2) {
      return o1.getHGridVisible() == o2.getHGridVisible();
    }

    private static bool eqVGridVisible(elmevio.fileformat.types.document.RSVChartDataArea o1, elmevio.fileformat.types.document.RSVChartDataArea o2) {
      return o1.getVGridVisible() == o2.getVGridVisible();
    }

    /// <summary>
    /// Output looks like "{background=..., hGridStyle=..., vGridStyle=..., hGridVisible=true,
    /// vGridVisible=false}", with the flags appended as booleans.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("background=");
      buffer.append((object) getBackground());
      buffer.append(", ");
      buffer.append("hGridStyle=");
      buffer.append((object) getHGridStyle());
      buffer.append(", ");
      buffer.append("vGridStyle=");
      buffer.append((object) getVGridStyle());
      buffer.append(", ");
      buffer.append("hGridVisible=");
      buffer.append(getHGridVisible());
      buffer.append(", ");
      buffer.append("vGridVisible=");
      buffer.append(getVGridVisible());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each object field folds in its own hash plus a per-field constant. Each flag folds in one of
    /// two different constants, chosen by its value, so toggling a flag changes the folded value. A
    /// final zero is replaced by TYPE_HASH.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= background.GetHashCode() + 868316798;
        h ^= hGridStyle.GetHashCode() + -2078608429;
        h ^= vGridStyle.GetHashCode() + -534830203;
        h ^= !hGridVisible ? -1959052821 : 1959052820;
        h ^= !vGridVisible ? 528756409 : -528756410;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSVChartDataArea.FieldTraverser(this);
    }

    public static RSVChartDataArea.Constr constructor() {
      return new RSVChartDataArea.Constr();
    }

    /// <summary>
    /// next is the index that the next nextFieldConstr call opens. The ConstrOrNull slots hold the
    /// child constructor of the open field and are cleared once it is disposed, and the Val slots
    /// collect finished values. The flags use SimpleConstr rather than a typed child constructor.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.document.RSAreaFill.Constr backgroundConstrOrNull;

      private elmevio.fileformat.types.@base.RSBorderLine.Constr hGridStyleConstrOrNull;

      private elmevio.fileformat.types.@base.RSBorderLine.Constr vGridStyleConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr hGridVisibleConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr vGridVisibleConstrOrNull;

      private elmevio.fileformat.types.document.RSAreaFill backgroundVal;

      private elmevio.fileformat.types.@base.RSBorderLine hGridStyleVal;

      private elmevio.fileformat.types.@base.RSBorderLine vGridStyleVal;

      private bool hGridVisibleVal;

      private bool vGridVisibleVal;

      public Constr() {
        next = 0;
        isDone = false;
        backgroundConstrOrNull = null;
        hGridStyleConstrOrNull = null;
        vGridStyleConstrOrNull = null;
        hGridVisibleConstrOrNull = null;
        vGridVisibleConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSVChartDataArea.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Guarded by a check that done has run; the collected values then pass through create, so
      /// its null checks apply.
      /// </summary>
      public virtual RSVChartDataArea dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSVChartDataArea.create(backgroundVal, hGridStyleVal, vGridStyleVal, hGridVisibleVal, vGridVisibleVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSVChartDataArea.Constr owner;

        /// <summary>
        /// Closes the field at index next minus 1 by disposing its child constructor into the
        /// matching Val slot. For the flags, the disposed simple value is read with asBool. With
        /// next at 0 no field is open yet.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.backgroundConstrOrNull);
              owner.backgroundVal = owner.backgroundConstrOrNull.dispose();
              owner.backgroundConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.hGridStyleConstrOrNull);
              owner.hGridStyleVal = owner.hGridStyleConstrOrNull.dispose();
              owner.hGridStyleConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.vGridStyleConstrOrNull);
              owner.vGridStyleVal = owner.vGridStyleConstrOrNull.dispose();
              owner.vGridStyleConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.hGridVisibleConstrOrNull);
              owner.hGridVisibleVal = owner.hGridVisibleConstrOrNull.dispose().asBool();
              owner.hGridVisibleConstrOrNull = null;
              break;
            case 4 :
              schema.runtime.err.SchemaException.errN(owner.vGridVisibleConstrOrNull);
              owner.vGridVisibleVal = owner.vGridVisibleConstrOrNull.dispose().asBool();
              owner.vGridVisibleConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Opens fields strictly in the order 0 to 4 and closes the previous one first. For
        /// example, the fourth call (next 3) closes vGridStyle into vGridStyleVal, sets next to 4
        /// and returns a SimpleConstr for hGridVisible. A sixth call closes vGridVisible, sets next
        /// to 6 and throws in the default branch.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.backgroundConstrOrNull = elmevio.fileformat.types.document.RSAreaFill.constructor();
              result = owner.backgroundConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.hGridStyleConstrOrNull = elmevio.fileformat.types.@base.RSBorderLine.constructor();
              result = owner.hGridStyleConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.vGridStyleConstrOrNull = elmevio.fileformat.types.@base.RSBorderLine.constructor();
              result = owner.vGridStyleConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.hGridVisibleConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.hGridVisibleConstrOrNull;
              break;
            case 4 :
              owner.vGridVisibleConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.vGridVisibleConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// All five fields are required, so a skip closes the previous field, advances the counter
        /// and then throws.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default value, so this always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires all five fields to be opened (next equals 5) and done not yet called. It closes
        /// vGridVisible, the last open field, and marks the owner ready for dispose.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 5);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSVChartDataArea.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSVChartDataArea obj;

      /// <summary>
      /// Object fields are returned as their own traversers. Each flag instead gets a new wrapper
      /// on every call, and the wrapper reads the flag only when asked.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getBackground();
            break;
          case 1 :
            result = obj.getHGridStyle();
            break;
          case 2 :
            result = obj.getVGridStyle();
            break;
          case 3 :
            result = new RSVChartDataArea.FieldTraverser.HGridVisibleTraverser(this);
            break;
          case 4 :
            result = new RSVChartDataArea.FieldTraverser.VGridVisibleTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Reports false for every index, which matches the always-throwing skipNextDefField.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSVChartDataArea obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Presents hGridVisible as a simple boolean value. It reads the flag through the owning
      /// traverser's record on each call rather than copying it.
      /// </summary>
      public class HGridVisibleTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSVChartDataArea.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getHGridVisible());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public HGridVisibleTraverser(RSVChartDataArea.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Mirror of HGridVisibleTraverser for the vGridVisible flag.
      /// </summary>
      public class VGridVisibleTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSVChartDataArea.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getVGridVisible());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public VGridVisibleTraverser(RSVChartDataArea.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

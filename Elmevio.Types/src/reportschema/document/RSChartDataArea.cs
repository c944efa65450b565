/*
 * Describes a chart's data area: a background fill, horizontal and vertical grid line styles, and
 * whether each grid is visible. Instances are immutable: create checks that the three object
 * fields are non-null, each setter returns a copy with one field changed, and eq, GetHashCode and
 * ToString cover all five fields. Constr and its FieldConstr build an instance for the schema
 * runtime. They open fields 0 to 4 in order and finish each before the next, then call done and
 * dispose. FieldTraverser reads the fields back by the same indexes, wrapping the two booleans in
 * small traversers that yield simple values.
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
  public class RSChartDataArea : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Same clipboard meta-schema object as the other chart types use.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSChartDataArea";

    static RSChartDataArea() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Seed for GetHashCode and the value kept when the computed hash is zero.
    /// </summary>
    private const int TYPE_HASH = 1618568340;

    /// <summary>
    /// Cached hash, zero until first computed.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.document.RSAreaFill background;

    private readonly elmevio.reportschema.@base.RSBorderLine hGridStyle;

    private readonly elmevio.reportschema.@base.RSBorderLine vGridStyle;

    private readonly bool hGridVisible;

    private readonly bool vGridVisible;

    /// <summary>
    /// Private; callers go through create or the setters, which do the null checks.
    /// </summary>
    private RSChartDataArea(elmevio.reportschema.document.RSAreaFill background, elmevio.reportschema.@base.RSBorderLine hGridStyle, elmevio.reportschema.@base.RSBorderLine vGridStyle, bool hGridVisible, bool vGridVisible) {
      hash = 0;
      this.background = background;
      this.hGridStyle = hGridStyle;
      this.vGridStyle = vGridStyle;
      this.hGridVisible = hGridVisible;
      this.vGridVisible = vGridVisible;
    }

    /// <summary>
    /// The three object fields must be non-null; the two booleans need no check.
    /// </summary>
    public static elmevio.reportschema.document.RSChartDataArea create(elmevio.reportschema.document.RSAreaFill background, elmevio.reportschema.@base.RSBorderLine hGridStyle, elmevio.reportschema.@base.RSBorderLine vGridStyle, bool hGridVisible, bool vGridVisible) {
      schema.runtime.err.SchemaException.ensure(background != null);
      schema.runtime.err.SchemaException.ensure(hGridStyle != null);
      schema.runtime.err.SchemaException.ensure(vGridStyle != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new RSChartDataArea(background, hGridStyle, vGridStyle, hGridVisible, vGridVisible);
    }

    public virtual elmevio.reportschema.document.RSAreaFill getBackground() {
      return background;
    }

    public virtual elmevio.reportschema.@base.RSBorderLine getHGridStyle() {
      return hGridStyle;
    }

    public virtual elmevio.reportschema.@base.RSBorderLine getVGridStyle() {
      return vGridStyle;
    }

    public virtual bool getHGridVisible() {
      return hGridVisible;
    }

    public virtual bool getVGridVisible() {
      return vGridVisible;
    }

    /// <summary>
    /// Returns a copy with a new fill; the receiver is unchanged, including its cached hash.
    /// </summary>
    public virtual elmevio.reportschema.document.RSChartDataArea setBackground(elmevio.reportschema.document.RSAreaFill background) {
      schema.runtime.err.SchemaException.ensure(background != null);
      return new RSChartDataArea(background, hGridStyle, vGridStyle, hGridVisible, vGridVisible);
    }

    /// <summary>
    /// Same copy pattern for the horizontal grid line style; null is rejected.
    /// </summary>
    public virtual elmevio.reportschema.document.RSChartDataArea setHGridStyle(elmevio.reportschema.@base.RSBorderLine hGridStyle) {
      schema.runtime.err.SchemaException.ensure(hGridStyle != null);
      return new RSChartDataArea(background, hGridStyle, vGridStyle, hGridVisible, vGridVisible);
    }

    public virtual elmevio.reportschema.document.RSChartDataArea setVGridStyle(elmevio.reportschema.@base.RSBorderLine vGridStyle) {
      schema.runtime.err.SchemaException.ensure(vGridStyle != null);
      return new RSChartDataArea(background, hGridStyle, vGridStyle, hGridVisible, vGridVisible);
    }

    /// <summary>
    /// Copy with the horizontal grid flag replaced; any bool is accepted.
    /// </summary>
    public virtual elmevio.reportschema.document.RSChartDataArea setHGridVisible(bool hGridVisible) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSChartDataArea(background, hGridStyle, vGridStyle, hGridVisible, vGridVisible);
    }

    public virtual elmevio.reportschema.document.RSChartDataArea setVGridVisible(bool vGridVisible) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSChartDataArea(background, hGridStyle, vGridStyle, hGridVisible, vGridVisible);
    }

    public override bool Equals(object obj) {
      return obj is RSChartDataArea && eq((RSChartDataArea) obj);
    }

    /// <summary>
    /// Short-circuits on the same reference, then compares the fields in declaration order and
    /// stops at the first mismatch.
    /// </summary>
    public virtual bool eq(RSChartDataArea obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqBackground(this, obj) && eqHGridStyle(this, obj) && eqVGridStyle(this, obj) && eqHGridVisible(this, obj) && eqVGridVisible(this, obj);
    }

    /// <summary>
    /// Null-safe wrapper around RSAreaFill.eq; two nulls count as equal.
    /// </summary>
    private static bool eqBackground(elmevio.reportschema.document.RSChartDataArea o1, elmevio.reportschema.document.RSChartDataArea o2) {
      elmevio.reportschema.document.RSAreaFill background1 = o1.getBackground();
      elmevio.reportschema.document.RSAreaFill background2 = o2.getBackground();
      if (background1 == null) {
        return background2 == null;
      }
      return background2 != null && background1.eq(background2);
    }

    /// <summary>
    /// Same pattern for the horizontal grid style, through RSBorderLine.eq.
    /// </summary>
    private static bool eqHGridStyle(elmevio.reportschema.document.RSChartDataArea o1, elmevio.reportschema.document.RSChartDataArea o2) {
      elmevio.reportschema.@base.RSBorderLine hGridStyle1 = o1.getHGridStyle();
      elmevio.reportschema.@base.RSBorderLine hGridStyle2 = o2.getHGridStyle();
      if (hGridStyle1 == null) {
        return hGridStyle2 == null;
      }
      return hGridStyle2 != null && hGridStyle1.eq(hGridStyle2);
    }

    /// <summary>
    /// Same pattern for the vertical grid style.
    /// </summary>
    private static bool eqVGridStyle(elmevio.reportschema.document.RSChartDataArea o1, elmevio.reportschema.document.RSChartDataArea o2) {
      elmevio.reportschema.@base.RSBorderLine vGridStyle1 = o1.getVGridStyle();
      elmevio.reportschema.@base.RSBorderLine vGridStyle2 = o2.getVGridStyle();
      if (vGridStyle1 == null) {
        return vGridStyle2 == null;
      }
      return vGridStyle2 != null && vGridStyle1.eq(vGridStyle2);
    }

    /// <summary>
    /// Plain bool comparison; eqVGridVisible below does the same for the vertical flag.
    /// </summary>
    private static bool eqHGridVisible(elmevio.reportschema.document.RSChartDataArea o1, elmevio.reportschema.document.RSChartDataArea o2) {
      return o1.getHGridVisible() == o2.getHGridVisible();
    }

    private static bool eqVGridVisible(elmevio.reportschema.document.RSChartDataArea o1, elmevio.reportschema.document.RSChartDataArea o2) {
      return o1.getVGridVisible() == o2.getVGridVisible();
    }

    /// <summary>
    /// Output is shaped like {background=..., hGridStyle=..., vGridStyle=..., hGridVisible=true,
    /// vGridVisible=false}, with objects rendered by their ToString and booleans by
    /// StringBuffer.append(bool).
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
    /// Computed on the first call and cached. Each object field is XORed in with its own offset.
    /// Each boolean XORs one of two constants depending on its value, so flipping a flag changes
    /// the hash. If everything cancels to zero, TYPE_HASH is kept instead so the hash is not
    /// recomputed on every call.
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

    /// <summary>
    /// Marks this type as a struct for the schema runtime, whose fields are then read through
    /// schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSChartDataArea.FieldTraverser(this);
    }

    /// <summary>
    /// Entry point for building an instance field by field through Constr.asUntyped.
    /// </summary>
    public static RSChartDataArea.Constr constructor() {
      return new RSChartDataArea.Constr();
    }

    /// <summary>
    /// Builder state: next counts the fields opened so far, each ConstrOrNull slot holds the field
    /// currently open, and each Val slot holds a finished value.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.reportschema.document.RSAreaFill.Constr backgroundConstrOrNull;

      private elmevio.reportschema.@base.RSBorderLine.Constr hGridStyleConstrOrNull;

      private elmevio.reportschema.@base.RSBorderLine.Constr vGridStyleConstrOrNull;

      /// <summary>
      /// The booleans are built through the generic SimpleConstr rather than a typed constructor,
      /// and their value is read with asBool when finished.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr hGridVisibleConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr vGridVisibleConstrOrNull;

      private elmevio.reportschema.document.RSAreaFill backgroundVal;

      private elmevio.reportschema.@base.RSBorderLine hGridStyleVal;

      private elmevio.reportschema.@base.RSBorderLine vGridStyleVal;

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
        return new RSChartDataArea.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Needs FieldConstr.done first; create then repeats the non-null checks on the three object
      /// values.
      /// </summary>
      public virtual RSChartDataArea dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSChartDataArea.create(backgroundVal, hGridStyleVal, vGridStyleVal, hGridVisibleVal, vGridVisibleVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.document.RSChartDataArea.Constr owner;

        /// <summary>
        /// Closes the field opened last, index next - 1. Trace: once nextFieldConstr has opened
        /// field 3 (hGridVisible), next is 4, so this disposes that SimpleConstr, stores its asBool
        /// into hGridVisibleVal and clears the slot. At next 0 nothing is open yet (case -1); past
        /// index 4 it throws.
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
        /// Called once per field, in the order background, hGridStyle, vGridStyle, hGridVisible,
        /// vGridVisible, and each call first finishes the previous field. The two boolean fields
        /// return the SimpleConstr itself rather than an asUntyped view. A sixth call throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.backgroundConstrOrNull = elmevio.reportschema.document.RSAreaFill.constructor();
              result = owner.backgroundConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.hGridStyleConstrOrNull = elmevio.reportschema.@base.RSBorderLine.constructor();
              result = owner.hGridStyleConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.vGridStyleConstrOrNull = elmevio.reportschema.@base.RSBorderLine.constructor();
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
        /// Moves past the field and then throws, so no field of this struct can be skipped
        /// successfully.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Always throws, in line with isDefault reporting no defaulted field.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Allowed once, and only after all five fields were opened. It finishes vGridVisible, the
        /// last one, so every Val slot is filled before dispose.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 5);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSChartDataArea.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.document.RSChartDataArea obj;

      /// <summary>
      /// Indexes follow the Constr order. Object fields are returned as they are, while each
      /// boolean gets a new wrapper on every call that reads the flag from obj when asked.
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
            result = new RSChartDataArea.FieldTraverser.HGridVisibleTraverser(this);
            break;
          case 4 :
            result = new RSChartDataArea.FieldTraverser.VGridVisibleTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Always false: no field is reported as defaulted.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSChartDataArea obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Presents hGridVisible as a simple bool value, reaching through the owning FieldTraverser
      /// to its object.
      /// </summary>
      public class HGridVisibleTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.document.RSChartDataArea.FieldTraverser owner;

        /// <summary>
        /// Builds a new SimpleVal from the flag on each call.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getHGridVisible());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public HGridVisibleTraverser(RSChartDataArea.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Mirror of HGridVisibleTraverser for the vertical grid flag.
      /// </summary>
      public class VGridVisibleTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.document.RSChartDataArea.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getVGridVisible());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public VGridVisibleTraverser(RSChartDataArea.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

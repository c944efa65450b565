/*
 * Holds a chart title setting as an immutable triple: a visible flag, a label and an area fill. As
 * in the other chart types, values are built through create, through the copy-on-write setters, or
 * through Constr, which receives the fields in order 0 to 2, with the flag as a simple boolean and
 * the other two as nested structures. FieldTraverser reports the same order and wraps the flag in
 * VisibleTraverser. Equality checks all three fields, and the hash is computed once and cached.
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
  public class RSVChartTitle : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSVChartTitle";

    static RSVChartTitle() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Seeds the hash mix, and replaces it whenever the mixed result comes out as zero.
    /// </summary>
    private const int TYPE_HASH = -905563857;

    /// <summary>
    /// Cached hash; zero means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly bool visible;

    private readonly elmevio.fileformat.types.document.RSVChartLabel title;

    private readonly elmevio.fileformat.types.document.RSAreaFill areaStyle;

    /// <summary>
    /// Performs no checks; all callers have already rejected null title or areaStyle values.
    /// </summary>
    private RSVChartTitle(bool visible, elmevio.fileformat.types.document.RSVChartLabel title, elmevio.fileformat.types.document.RSAreaFill areaStyle) {
      hash = 0;
      this.visible = visible;
      this.title = title;
      this.areaStyle = areaStyle;
    }

    /// <summary>
    /// title and areaStyle must be non-null or a SchemaException is raised; any bool is accepted
    /// for visible.
    /// </summary>
    public static elmevio.fileformat.types.document.RSVChartTitle create(bool visible, elmevio.fileformat.types.document.RSVChartLabel title, elmevio.fileformat.types.document.RSAreaFill areaStyle) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(title != null);
      schema.runtime.err.SchemaException.ensure(areaStyle != null);
      return new RSVChartTitle(visible, title, areaStyle);
    }

    public virtual bool getVisible() {
      return visible;
    }

    public virtual elmevio.fileformat.types.document.RSVChartLabel getTitle() {
      return title;
    }

    public virtual elmevio.fileformat.types.document.RSAreaFill getAreaStyle() {
      return areaStyle;
    }

    /// <summary>
    /// Every setter returns a fresh instance and leaves the receiver unchanged; only the
    /// reference-typed setters can fail, and only on null.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSVChartTitle setVisible(bool visible) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSVChartTitle(visible, title, areaStyle);
    }

    public virtual elmevio.fileformat.types.document.RSVChartTitle setTitle(elmevio.fileformat.types.document.RSVChartLabel title) {
      schema.runtime.err.SchemaException.ensure(title != null);
      return new RSVChartTitle(visible, title, areaStyle);
    }

    public virtual elmevio.fileformat.types.document.RSVChartTitle setAreaStyle(elmevio.fileformat.types.document.RSAreaFill areaStyle) {
      schema.runtime.err.SchemaException.ensure(areaStyle != null);
      return new RSVChartTitle(visible, title, areaStyle);
    }

    public override bool Equals(object obj) {
      return obj is RSVChartTitle && eq((RSVChartTitle) obj);
    }

    /// <summary>
    /// Returns false for null and true for the same reference; otherwise compares visible, then
    /// title, then areaStyle, stopping at the first difference.
    /// </summary>
    public virtual bool eq(RSVChartTitle obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqVisible(this, obj) && eqTitle(this, obj) && eqAreaStyle(this, obj);
    }

    private static bool eqVisible(elmevio.fileformat.types.document.RSVChartTitle o1, elmevio.fileformat.types.document.RSVChartTitle o2) {
      return o1.getVisible() == o2.getVisible();
    }

    /// <summary>
    /// Two null titles count as equal and a single null counts as unequal; otherwise
    /// RSVChartLabel.eq decides.
    /// </summary>
    private static bool eqTitle(elmevio.fileformat.types.document.RSVChartTitle o1, elmevio.fileformat.types.document.RSVChartTitle o2) {
      elmevio.fileformat.types.document.RSVChartLabel title1 = o1.getTitle();
      elmevio.fileformat.types.document.RSVChartLabel title2 = o2.getTitle();
      if (title1 == null) {
        return title2 == null;
      }
      return title2 != null && title1.eq(title2);
    }

    private static bool eqAreaStyle(elmevio.fileformat.types.document.RSVChartTitle o1, elmevio.fileformat.types.document.RSVChartTitle o2) {
      elmevio.fileformat.types.document.RSAreaFill areaStyle1 = o1.getAreaStyle();
      elmevio.fileformat.types.document.RSAreaFill areaStyle2 = o2.getAreaStyle();
      if (areaStyle1 == null) {
        return areaStyle2 == null;
      }
      return areaStyle2 != null && areaStyle1.eq(areaStyle2);
    }

    /// <summary>
    /// Produces text such as {visible=false, title=T, areaStyle=S}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("visible=");
      buffer.append(getVisible());
      buffer.append(", ");
      buffer.append("title=");
      buffer.append((object) getTitle());
      buffer.append(", ");
      buffer.append("areaStyle=");
      buffer.append((object) getAreaStyle());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Mixes TYPE_HASH with one of two constants chosen by visible, then with each reference
    /// field's hash plus its own offset.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= !visible ? 1936928477 : -1936928478;
        h ^= title.GetHashCode() + -1594921208;
        h ^= areaStyle.GetHashCode() + 652026324;
        // Keeps zero free as the "not computed" marker; otherwise a zero result would be
        // recomputed on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSVChartTitle.FieldTraverser(this);
    }

    public static RSVChartTitle.Constr constructor() {
      return new RSVChartTitle.Constr();
    }

    /// <summary>
    /// Builder protocol: nextFieldConstr three times (0 visible, 1 title, 2 areaStyle), then done,
    /// then dispose.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Index of the next field to open; next - 1 is the field whose builder may still be pending.
      /// </summary>
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr visibleConstrOrNull;

      private elmevio.fileformat.types.document.RSVChartLabel.Constr titleConstrOrNull;

      private elmevio.fileformat.types.document.RSAreaFill.Constr areaStyleConstrOrNull;

      private bool visibleVal;

      private elmevio.fileformat.types.document.RSVChartLabel titleVal;

      private elmevio.fileformat.types.document.RSAreaFill areaStyleVal;

      public Constr() {
        next = 0;
        isDone = false;
        visibleConstrOrNull = null;
        titleConstrOrNull = null;
        areaStyleConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSVChartTitle.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Fails unless done has run; create then rejects a missing title or areaStyle.
      /// </summary>
      public virtual RSVChartTitle dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSVChartTitle.create(visibleVal, titleVal, areaStyleVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSVChartTitle.Constr owner;

        /// <summary>
        /// Completes the field at next - 1. For example, with next at 1 the visible value is read
        /// out of its SimpleConstr; with next at 0 nothing is pending.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.visibleConstrOrNull);
              // The simple constructor yields a generic value, so the flag is recovered with
              // asBool.
              owner.visibleVal = owner.visibleConstrOrNull.dispose().asBool();
              owner.visibleConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.titleConstrOrNull);
              owner.titleVal = owner.titleConstrOrNull.dispose();
              owner.titleConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.areaStyleConstrOrNull);
              owner.areaStyleVal = owner.areaStyleConstrOrNull.dispose();
              owner.areaStyleConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Completes the previous field before opening the next, keeping at most one builder
        /// pending. A fourth call completes areaStyle and then throws, because index 3 has no case.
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
              owner.titleConstrOrNull = elmevio.fileformat.types.document.RSVChartLabel.constructor();
              result = owner.titleConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.areaStyleConstrOrNull = elmevio.fileformat.types.document.RSAreaFill.constructor();
              result = owner.areaStyleConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// No field of this type is optional, so this always ends in a SchemaException after
        /// completing the pending field.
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
        /// Requires next == 3 and that done has not already run; it then completes areaStyle and
        /// marks the builder finished.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSVChartTitle.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSVChartTitle obj;

      /// <summary>
      /// Index 0 wraps the bool in a new VisibleTraverser, while indexes 1 and 2 return the field
      /// objects, which are already traversers; any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new RSVChartTitle.FieldTraverser.VisibleTraverser(this);
            break;
          case 1 :
            result = obj.getTitle();
            break;
          case 2 :
            result = obj.getAreaStyle();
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

      public FieldTraverser(RSVChartTitle obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Exposes the visible flag as a simple boolean value, reading it through the owning
      /// traverser's object each time it is asked.
      /// </summary>
      public class VisibleTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSVChartTitle.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getVisible());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public VisibleTraverser(RSVChartTitle.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

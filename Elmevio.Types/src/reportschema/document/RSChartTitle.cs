/*
 * Holds an immutable record of a boolean flag and two nested schema values, a label and an area
 * fill, in the fixed field order visible, title, areaStyle. The create factory and the setters
 * check that the nested values are non-null, and every setter returns a new instance, so an
 * existing object never changes and its lazily cached hash stays valid. Constr rebuilds an
 * instance field by field: FieldConstr hands out one child constructor per field in index order
 * and finishes each one when the next is requested or done is called; dispose then validates the
 * result through create. FieldTraverser reads the same three fields by index, working in the
 * opposite direction.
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
  public class RSChartTitle : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSChartTitle";

    static RSChartTitle() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    private const int TYPE_HASH = -1649516997;

    /// <summary>
    /// Lazily cached hash code, where 0 means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly bool visible;

    private readonly elmevio.reportschema.document.RSChartLabel title;

    private readonly elmevio.reportschema.document.RSAreaFill areaStyle;

    /// <summary>
    /// Stores the values without checks; create and the setters run their own null checks before
    /// calling it.
    /// </summary>
    private RSChartTitle(bool visible, elmevio.reportschema.document.RSChartLabel title, elmevio.reportschema.document.RSAreaFill areaStyle) {
      hash = 0;
      this.visible = visible;
      this.title = title;
      this.areaStyle = areaStyle;
    }

    public static elmevio.reportschema.document.RSChartTitle create(bool visible, elmevio.reportschema.document.RSChartLabel title, elmevio.reportschema.document.RSAreaFill areaStyle) {
      schema.runtime.err.SchemaException.ensure(true);
      // title and areaStyle must be non-null, because GetHashCode calls into both without a null
      // test.
      schema.runtime.err.SchemaException.ensure(title != null);
      schema.runtime.err.SchemaException.ensure(areaStyle != null);
      return new RSChartTitle(visible, title, areaStyle);
    }

    public virtual bool getVisible() {
      return visible;
    }

    public virtual elmevio.reportschema.document.RSChartLabel getTitle() {
      return title;
    }

    public virtual elmevio.reportschema.document.RSAreaFill getAreaStyle() {
      return areaStyle;
    }

    /// <summary>
    /// Each setter returns a copy with one field changed and leaves the receiver as it is.
    /// </summary>
    public virtual elmevio.reportschema.document.RSChartTitle setVisible(bool visible) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSChartTitle(visible, title, areaStyle);
    }

    public virtual elmevio.reportschema.document.RSChartTitle setTitle(elmevio.reportschema.document.RSChartLabel title) {
      schema.runtime.err.SchemaException.ensure(title != null);
      return new RSChartTitle(visible, title, areaStyle);
    }

    public virtual elmevio.reportschema.document.RSChartTitle setAreaStyle(elmevio.reportschema.document.RSAreaFill areaStyle) {
      schema.runtime.err.SchemaException.ensure(areaStyle != null);
      return new RSChartTitle(visible, title, areaStyle);
    }

    public override bool Equals(object obj) {
      return obj is RSChartTitle && eq((RSChartTitle) obj);
    }

    public virtual bool eq(RSChartTitle obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Fields are compared in declaration order, stopping at the first difference; the nested
      // values use their own eq.
      return eqVisible(this, obj) && eqTitle(this, obj) && eqAreaStyle(this, obj);
    }

    private static bool eqVisible(elmevio.reportschema.document.RSChartTitle o1, elmevio.reportschema.document.RSChartTitle o2) {
      return o1.getVisible() == o2.getVisible();
    }

    private static bool eqTitle(elmevio.reportschema.document.RSChartTitle o1, elmevio.reportschema.document.RSChartTitle o2) {
      elmevio.reportschema.document.RSChartLabel title1 = o1.getTitle();
      elmevio.reportschema.document.RSChartLabel title2 = o2.getTitle();
      // A null on both sides counts as equal, and a null on only one side counts as different.
      if (title1 == null) {
        return title2 == null;
      }
      return title2 != null && title1.eq(title2);
    }

    private static bool eqAreaStyle(elmevio.reportschema.document.RSChartTitle o1, elmevio.reportschema.document.RSChartTitle o2) {
      elmevio.reportschema.document.RSAreaFill areaStyle1 = o1.getAreaStyle();
      elmevio.reportschema.document.RSAreaFill areaStyle2 = o2.getAreaStyle();
      if (areaStyle1 == null) {
        return areaStyle2 == null;
      }
      return areaStyle2 != null && areaStyle1.eq(areaStyle2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("visible=");
      buffer.append(getVisible());
      buffer.append(", ");
      buffer.append("title=");
      // The nested values print through their own ToString, giving for example {visible=true,
      // title=..., areaStyle=...}.
      buffer.append((object) getTitle());
      buffer.append(", ");
      buffer.append("areaStyle=");
      buffer.append((object) getAreaStyle());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field is mixed into the type constant with its own fixed offset; false and true
        // each select one of two fixed constants.
        h ^= !visible ? 1936928477 : -1936928478;
        h ^= title.GetHashCode() + -1594921208;
        h ^= areaStyle.GetHashCode() + 652026324;
        // 0 is replaced by TYPE_HASH so the cache never stores its not-computed marker.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSChartTitle.FieldTraverser(this);
    }

    public static RSChartTitle.Constr constructor() {
      return new RSChartTitle.Constr();
    }

    public class Constr {
      /// <summary>
      /// Number of field constructors handed out so far; field next-1 is the one still being
      /// filled.
      /// </summary>
      private int next;

      /// <summary>
      /// Set by FieldConstr.done; dispose refuses to build anything before that.
      /// </summary>
      private bool isDone;

      /// <summary>
      /// Each ...ConstrOrNull field holds the constructor for the field being filled and is set
      /// back to null once its value is stored.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr visibleConstrOrNull;

      private elmevio.reportschema.document.RSChartLabel.Constr titleConstrOrNull;

      private elmevio.reportschema.document.RSAreaFill.Constr areaStyleConstrOrNull;

      /// <summary>
      /// Finished field values, written by disposePrevious.
      /// </summary>
      private bool visibleVal;

      private elmevio.reportschema.document.RSChartLabel titleVal;

      private elmevio.reportschema.document.RSAreaFill areaStyleVal;

      public Constr() {
        next = 0;
        isDone = false;
        visibleConstrOrNull = null;
        titleConstrOrNull = null;
        areaStyleConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSChartTitle.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Builds through create, so the non-null checks there apply to the collected title and area
      /// fill.
      /// </summary>
      public virtual RSChartTitle dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSChartTitle.create(visibleVal, titleVal, areaStyleVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.document.RSChartTitle.Constr owner;

        private void disposePrevious() {
          // Finishes the field handed out last: with next at 0 nothing has been handed out yet
          // (case -1), next 1 finishes visible, and next 3 finishes areaStyle.
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.visibleConstrOrNull);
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
        /// Finishes the previous field before advancing, so each child constructor must be fully
        /// filled before the next is requested. For example, the first call returns a simple
        /// constructor for visible and leaves next at 1; the second call stores visible and returns
        /// a label constructor.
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
              owner.titleConstrOrNull = elmevio.reportschema.document.RSChartLabel.constructor();
              // The label constructor is returned in untyped form, but the typed one is kept so
              // that disposePrevious can get an RSChartLabel back.
              result = owner.titleConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.areaStyleConstrOrNull = elmevio.reportschema.document.RSAreaFill.constructor();
              result = owner.areaStyleConstrOrNull.asUntyped();
              break;
            default :
              // A fourth field request fails here, after disposePrevious has already finished
              // field 2.
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// No field here can be skipped: the pending field is finished and the counter advanced,
        /// then a schema error is thrown.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        public override void skipNextDefField() {
          // No field has a default value, in line with FieldTraverser.isDefault returning false.
          throw schema.runtime.err.SchemaException.err();
        }

        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          // All three fields must have been requested; done then finishes the last one, areaStyle,
          // through disposePrevious.
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSChartTitle.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.document.RSChartTitle obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            // The boolean is not a traverser, so it is wrapped in a simple-value traverser; the
            // label and area fill are returned as they are, because they are traversers
            // themselves.
            result = new RSChartTitle.FieldTraverser.VisibleTraverser(this);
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

      public override bool isDefault(int fieldIndex) {
        // Every field is present in every instance, so none is reported as defaulted.
        return false;
      }

      public FieldTraverser(RSChartTitle obj) {
        this.obj = obj;
      }

      public class VisibleTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.document.RSChartTitle.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          // Reads the flag from the traversed instance each time it is asked.
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getVisible());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public VisibleTraverser(RSChartTitle.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

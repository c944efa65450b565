/*
 * Represents a chart title as two readonly fields: a visible flag and a title colour string that
 * create and setTitleColor require to be non-null. Each setter returns a new RSChartTitle rather
 * than changing the receiver, and equality, ToString and a cached hash all use both fields. Constr
 * and FieldConstr rebuild a title for the schema runtime by handing out one SimpleConstr per field
 * in fixed order, visible then titleColor. Each field is converted when the next one starts or
 * when done is called, and dispose then goes through create. FieldTraverser exposes the same two
 * fields by index.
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
  public class RSChartTitle : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSChartTitle";

    static RSChartTitle() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -1649516997;

    /// <summary>
    /// Cached hash. Zero marks it as not yet computed.
    /// </summary>
    private int hash;

    private readonly bool visible;

    private readonly string titleColor;

    /// <summary>
    /// Performs no checks of its own, so every path that builds a title goes through create or a
    /// setter that checks titleColor first.
    /// </summary>
    private RSChartTitle(bool visible, string titleColor) {
      hash = 0;
      this.visible = visible;
      this.titleColor = titleColor;
    }

    /// <summary>
    /// Enforces the non-null titleColor that the private constructor itself does not check.
    /// Constr.dispose also builds its result through here.
    /// </summary>
    public static elmevio.fileformat.types.document.RSChartTitle create(bool visible, string titleColor) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(titleColor != null);
      return new RSChartTitle(visible, titleColor);
    }

    public virtual bool getVisible() {
      return visible;
    }

    public virtual string getTitleColor() {
      return titleColor;
    }

    public virtual elmevio.fileformat.types.document.RSChartTitle setVisible(bool visible) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSChartTitle(visible, titleColor);
    }

    /// <summary>
    /// Keeps visible and swaps in the new colour. Null is rejected just as in create.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSChartTitle setTitleColor(string titleColor) {
      schema.runtime.err.SchemaException.ensure(titleColor != null);
      return new RSChartTitle(visible, titleColor);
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
      return eqVisible(this, obj) && eqTitleColor(this, obj);
    }

    private static bool eqVisible(elmevio.fileformat.types.document.RSChartTitle o1, elmevio.fileformat.types.document.RSChartTitle o2) {
      return o1.getVisible() == o2.getVisible();
    }

    /// <summary>
    /// Treats two null colours as equal and otherwise compares the strings by value.
    /// </summary>
    private static bool eqTitleColor(elmevio.fileformat.types.document.RSChartTitle o1, elmevio.fileformat.types.document.RSChartTitle o2) {
      string titleColor1 = o1.getTitleColor();
      string titleColor2 = o2.getTitleColor();
      if (titleColor1 == null) {
        return titleColor2 == null;
      }
      return titleColor2 != null && com.ms.vjsharp.lang.StringImpl.equals(titleColor1, (object) titleColor2);
    }

    /// <summary>
    /// Prints both fields in declaration order. For example, a visible title with colour red gives
    /// "{visible=true, titleColor=red}".
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("visible=");
      buffer.append(getVisible());
      buffer.append(", ");
      buffer.append("titleColor=");
      buffer.append(getTitleColor());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each field is folded in with XOR. visible picks one of two fixed constants, and the
        // colour contributes its string hash plus a fixed offset.
        h ^= !visible ? 1936928477 : -1936928478;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(titleColor) + 401143099;
        // A zero result is replaced by TYPE_HASH so the cache is not recomputed on each call.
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
      /// Index of the field that the next nextFieldConstr call will hand out. next - 1 is the field
      /// whose SimpleConstr is still pending.
      /// </summary>
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr visibleConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr titleColorConstrOrNull;

      /// <summary>
      /// Converted field values. disposePrevious fills them in and dispose reads them.
      /// </summary>
      private bool visibleVal;

      private string titleColorVal;

      public Constr() {
        next = 0;
        isDone = false;
        visibleConstrOrNull = null;
        titleColorConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSChartTitle.Constr.FieldConstr(this);
      }

      public virtual RSChartTitle dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSChartTitle.create(visibleVal, titleColorVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSChartTitle.Constr owner;

        /// <summary>
        /// Converts the pending SimpleConstr, chosen by next - 1. A value of -1 means no field has
        /// started, 0 reads a bool into visibleVal, and 1 reads a string into titleColorVal. The
        /// pending reference is then cleared.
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
              schema.runtime.err.SchemaException.errN(owner.titleColorConstrOrNull);
              owner.titleColorVal = owner.titleColorConstrOrNull.dispose().asString();
              owner.titleColorConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finishes the previous field before handing out the next one. For example, the second
        /// call converts visible and returns the constructor for titleColor. A third call throws
        /// because only two fields exist.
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
              owner.titleColorConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.titleColorConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Skipping throws in both forms. skipNextOptField still converts the pending field and
        /// advances the counter before it throws.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires both fields to have been started (next == 2). disposePrevious then converts
        /// titleColor, the last pending field, which lets dispose run.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSChartTitle.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSChartTitle obj;

      /// <summary>
      /// Index 0 is visible and 1 is titleColor, matching the order FieldConstr hands them out. Any
      /// other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new RSChartTitle.FieldTraverser.VisibleTraverser(this);
            break;
          case 1 :
            result = new RSChartTitle.FieldTraverser.TitleColorTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field is ever reported as holding a default, so readers always receive both values.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSChartTitle obj) {
        this.obj = obj;
      }

      public class VisibleTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSChartTitle.FieldTraverser owner;

        /// <summary>
        /// Reads the flag from the traversed title each time it is asked, rather than copying it
        /// when the traverser is created.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getVisible());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public VisibleTraverser(RSChartTitle.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class TitleColorTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSChartTitle.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getTitleColor());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public TitleColorTraverser(RSChartTitle.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

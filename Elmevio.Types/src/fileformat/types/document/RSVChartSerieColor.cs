/*
 * Holds a series fill setting as an immutable pair of an RSChartSerieColor and an isAlpha flag.
 * Values are built through create, through the copy-on-write setters, or through Constr, which
 * takes the color as a nested structure and the flag as a simple boolean. FieldTraverser exposes
 * the color directly and wraps the flag in IsAlphaTraverser, because a bool cannot be traversed by
 * itself. Equality compares both fields, and the hash is cached after first use.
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
  public class RSVChartSerieColor : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSVChartSerieColor";

    static RSVChartSerieColor() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Seeds the hash mix, and replaces it whenever the mixed result comes out as zero.
    /// </summary>
    private const int TYPE_HASH = -948421936;

    /// <summary>
    /// Cached hash; zero means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.document.RSChartSerieColor color;

    private readonly bool isAlpha;

    /// <summary>
    /// Performs no checks; create and the setters validate before calling it.
    /// </summary>
    private RSVChartSerieColor(elmevio.fileformat.types.document.RSChartSerieColor color, bool isAlpha) {
      hash = 0;
      this.color = color;
      this.isAlpha = isAlpha;
    }

    /// <summary>
    /// Only color can be rejected, by raising a SchemaException when it is null; any bool is
    /// accepted for isAlpha.
    /// </summary>
    public static elmevio.fileformat.types.document.RSVChartSerieColor create(elmevio.fileformat.types.document.RSChartSerieColor color, bool isAlpha) {
      schema.runtime.err.SchemaException.ensure(color != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new RSVChartSerieColor(color, isAlpha);
    }

    public virtual elmevio.fileformat.types.document.RSChartSerieColor getColor() {
      return color;
    }

    public virtual bool getIsAlpha() {
      return isAlpha;
    }

    /// <summary>
    /// Returns a new instance with the other field copied; the receiver is left unchanged.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSVChartSerieColor setColor(elmevio.fileformat.types.document.RSChartSerieColor color) {
      schema.runtime.err.SchemaException.ensure(color != null);
      return new RSVChartSerieColor(color, isAlpha);
    }

    public virtual elmevio.fileformat.types.document.RSVChartSerieColor setIsAlpha(bool isAlpha) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSVChartSerieColor(color, isAlpha);
    }

    public override bool Equals(object obj) {
      return obj is RSVChartSerieColor && eq((RSVChartSerieColor) obj);
    }

    /// <summary>
    /// Returns false for null and true for the same reference; otherwise the color must match
    /// through its own eq and the flags must be equal.
    /// </summary>
    public virtual bool eq(RSVChartSerieColor obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqColor(this, obj) && eqIsAlpha(this, obj);
    }

    private static bool eqColor(elmevio.fileformat.types.document.RSVChartSerieColor o1, elmevio.fileformat.types.document.RSVChartSerieColor o2) {
      elmevio.fileformat.types.document.RSChartSerieColor color1 = o1.getColor();
      elmevio.fileformat.types.document.RSChartSerieColor color2 = o2.getColor();
      if (color1 == null) {
        return color2 == null;
      }
      return color2 != null && color1.eq(color2);
    }

    private static bool eqIsAlpha(elmevio.fileformat.types.document.RSVChartSerieColor o1, elmevio.fileformat.types.document.RSVChartSerieColor o2) {
      return o1.getIsAlpha() == o2.getIsAlpha();
    }

    /// <summary>
    /// Produces text such as {color=C, isAlpha=true}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("color=");
      buffer.append((object) getColor());
      buffer.append(", ");
      buffer.append("isAlpha=");
      buffer.append(getIsAlpha());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs TYPE_HASH with the color's hash plus an offset, then with one of two fixed constants
    /// chosen by isAlpha, so flipping only the flag changes the result.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= color.GetHashCode() + -1610449901;
        h ^= !isAlpha ? 349356283 : -349356284;
        // Zero is reserved as the "not computed" marker, so a zero result is stored as TYPE_HASH
        // instead.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSVChartSerieColor.FieldTraverser(this);
    }

    public static RSVChartSerieColor.Constr constructor() {
      return new RSVChartSerieColor.Constr();
    }

    /// <summary>
    /// Builder protocol: call nextFieldConstr twice (field 0 is color, field 1 is isAlpha), then
    /// done, then dispose.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Index of the next field to open; next - 1 is the field whose builder may still be pending.
      /// </summary>
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.document.RSChartSerieColor.Constr colorConstrOrNull;

      /// <summary>
      /// A SimpleConstr is used because the flag is a plain value rather than a nested structure;
      /// its result is read back with asBool.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr isAlphaConstrOrNull;

      private elmevio.fileformat.types.document.RSChartSerieColor colorVal;

      private bool isAlphaVal;

      public Constr() {
        next = 0;
        isDone = false;
        colorConstrOrNull = null;
        isAlphaConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSVChartSerieColor.Constr.FieldConstr(this);
      }

      public virtual RSVChartSerieColor dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSVChartSerieColor.create(colorVal, isAlphaVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSVChartSerieColor.Constr owner;

        /// <summary>
        /// Completes the field at next - 1 and stores its value; when next is 0 there is nothing to
        /// complete.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.colorConstrOrNull);
              owner.colorVal = owner.colorConstrOrNull.dispose();
              owner.colorConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.isAlphaConstrOrNull);
              // Converts the generic simple value to a bool; the asBool call decides what happens
              // if the value is not a boolean.
              owner.isAlphaVal = owner.isAlphaConstrOrNull.dispose().asBool();
              owner.isAlphaConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// A third call completes isAlpha and then throws, because only indexes 0 and 1 exist.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.colorConstrOrNull = elmevio.fileformat.types.document.RSChartSerieColor.constructor();
              result = owner.colorConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.isAlphaConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.isAlphaConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Both fields are required, so this always ends in a SchemaException after completing the
        /// pending field.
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
        /// Requires next == 2 and that done has not already run; it then completes the isAlpha
        /// value and marks the builder finished.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSVChartSerieColor.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSVChartSerieColor obj;

      /// <summary>
      /// Index 0 returns the color, which is itself a traverser; index 1 returns a new wrapper for
      /// the flag; any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getColor();
            break;
          case 1 :
            result = new RSVChartSerieColor.FieldTraverser.IsAlphaTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSVChartSerieColor obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Reads the flag through its owner traverser each time it is asked, and reports itself as a
      /// simple boolean value.
      /// </summary>
      public class IsAlphaTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSVChartSerieColor.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getIsAlpha());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public IsAlphaTraverser(RSVChartSerieColor.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

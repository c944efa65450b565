/*
 * Holds an immutable border line made of three required parts: a LineStyle, a Length thickness and
 * a Color. It maps that record to the schema runtime as a three-field struct. create and every
 * setter check their part against null with ensure, and the setters return new instances. Constr
 * builds a value from a generic reader. It hands out, in order, the nested builders of LineStyle,
 * Length and Color, and collects what their dispose methods return; done must follow the third
 * field. FieldTraverser returns the stored parts themselves as traversers. Equality and the cached
 * hash combine all three parts by value.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat.types.@base {
  /// <summary>
  /// Field order lineStyle, thickness, color, as indexes 0, 1 and 2, is shared by FieldConstr,
  /// FieldTraverser, eq, ToString and GetHashCode.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSBorderLine : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSBorderLine";

    static RSBorderLine() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -1600033951;

    /// <summary>
    /// Cached hash code; 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.@base.LineStyle lineStyle;

    private readonly elmevio.fileformat.types.@base.Length thickness;

    private readonly elmevio.fileformat.types.@base.Color color;

    /// <summary>
    /// Stores the parts without checks; create and the setters do the null checks before calling
    /// it, so no stored part is null.
    /// </summary>
    private RSBorderLine(elmevio.fileformat.types.@base.LineStyle lineStyle, elmevio.fileformat.types.@base.Length thickness, elmevio.fileformat.types.@base.Color color) {
      hash = 0;
      this.lineStyle = lineStyle;
      this.thickness = thickness;
      this.color = color;
    }

    public static elmevio.fileformat.types.@base.RSBorderLine create(elmevio.fileformat.types.@base.LineStyle lineStyle, elmevio.fileformat.types.@base.Length thickness, elmevio.fileformat.types.@base.Color color) {
      schema.runtime.err.SchemaException.ensure(lineStyle != null);
      schema.runtime.err.SchemaException.ensure(thickness != null);
      schema.runtime.err.SchemaException.ensure(color != null);
      return new RSBorderLine(lineStyle, thickness, color);
    }

    public virtual elmevio.fileformat.types.@base.LineStyle getLineStyle() {
      return lineStyle;
    }

    public virtual elmevio.fileformat.types.@base.Length getThickness() {
      return thickness;
    }

    public virtual elmevio.fileformat.types.@base.Color getColor() {
      return color;
    }

    /// <summary>
    /// Copy-with: returns a new record that shares the other two part references; this instance is
    /// unchanged. setThickness and setColor follow the same pattern.
    /// </summary>
    public virtual elmevio.fileformat.types.@base.RSBorderLine setLineStyle(elmevio.fileformat.types.@base.LineStyle lineStyle) {
      schema.runtime.err.SchemaException.ensure(lineStyle != null);
      return new RSBorderLine(lineStyle, thickness, color);
    }

    public virtual elmevio.fileformat.types.@base.RSBorderLine setThickness(elmevio.fileformat.types.@base.Length thickness) {
      schema.runtime.err.SchemaException.ensure(thickness != null);
      return new RSBorderLine(lineStyle, thickness, color);
    }

    public virtual elmevio.fileformat.types.@base.RSBorderLine setColor(elmevio.fileformat.types.@base.Color color) {
      schema.runtime.err.SchemaException.ensure(color != null);
      return new RSBorderLine(lineStyle, thickness, color);
    }

    public override bool Equals(object obj) {
      return obj is RSBorderLine && eq((RSBorderLine) obj);
    }

    /// <summary>
    /// Short-circuits in field order, so a lineStyle difference skips the other two comparisons.
    /// Each part is compared by its own eq, by value rather than by reference.
    /// </summary>
    public virtual bool eq(RSBorderLine obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqLineStyle(this, obj) && eqThickness(this, obj) && eqColor(this, obj);
    }

    /// <summary>
    /// Two null parts count as equal and null against non-null as unequal before the part's eq is
    /// called; eqThickness and eqColor do the same.
    /// </summary>
    private static bool eqLineStyle(elmevio.fileformat.types.@base.RSBorderLine o1, elmevio.fileformat.types.@base.RSBorderLine o2) {
      elmevio.fileformat.types.@base.LineStyle lineStyle1 = o1.getLineStyle();
      elmevio.fileformat.types.@base.LineStyle lineStyle2 = o2.getLineStyle();
      if (lineStyle1 == null) {
        return lineStyle2 == null;
      }
      return lineStyle2 != null && lineStyle1.eq(lineStyle2);
    }

    private static bool eqThickness(elmevio.fileformat.types.@base.RSBorderLine o1, elmevio.fileformat.types.@base.RSBorderLine o2) {
      elmevio.fileformat.types.@base.Length thickness1 = o1.getThickness();
      elmevio.fileformat.types.@base.Length thickness2 = o2.getThickness();
      if (thickness1 == null) {
        return thickness2 == null;
      }
      return thickness2 != null && thickness1.eq(thickness2);
    }

    private static bool eqColor(elmevio.fileformat.types.@base.RSBorderLine o1, elmevio.fileformat.types.@base.RSBorderLine o2) {
      elmevio.fileformat.types.@base.Color color1 = o1.getColor();
      elmevio.fileformat.types.@base.Color color2 = o2.getColor();
      if (color1 == null) {
        return color2 == null;
      }
      return color2 != null && color1.eq(color2);
    }

    /// <summary>
    /// Each part is appended as an object, so its own ToString supplies the text. For example, a
    /// thickness shows as {value=..., unit=...} and a transparent color shows as transparent.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("lineStyle=");
      buffer.append((object) getLineStyle());
      buffer.append(", ");
      buffer.append("thickness=");
      buffer.append((object) getThickness());
      buffer.append(", ");
      buffer.append("color=");
      buffer.append((object) getColor());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Calls GetHashCode on all three parts without null checks, which holds because no part can be
    /// null after create. Each part's hash gets its own offset before being XORed in.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= lineStyle.GetHashCode() + -1043412275;
        h ^= thickness.GetHashCode() + -243831772;
        h ^= color.GetHashCode() + -1610449901;
        // A computed 0 becomes TYPE_HASH so that the cache field's 0 keeps meaning not computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSBorderLine.FieldTraverser(this);
    }

    public static RSBorderLine.Constr constructor() {
      return new RSBorderLine.Constr();
    }

    /// <summary>
    /// next counts the fields started so far. Each ...ConstrOrNull holds the nested builder for the
    /// field in progress and is cleared once its result is moved into the matching ...Val field.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.@base.LineStyle.Constr lineStyleConstrOrNull;

      private elmevio.fileformat.types.@base.Length.Constr thicknessConstrOrNull;

      private elmevio.fileformat.types.@base.Color.Constr colorConstrOrNull;

      private elmevio.fileformat.types.@base.LineStyle lineStyleVal;

      private elmevio.fileformat.types.@base.Length thicknessVal;

      private elmevio.fileformat.types.@base.Color colorVal;

      public Constr() {
        next = 0;
        isDone = false;
        lineStyleConstrOrNull = null;
        thicknessConstrOrNull = null;
        colorConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSBorderLine.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after done. The parts go through create, so a part whose builder returned null
      /// fails create's ensure.
      /// </summary>
      public virtual RSBorderLine dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSBorderLine.create(lineStyleVal, thicknessVal, colorVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.@base.RSBorderLine.Constr owner;

        /// <summary>
        /// Closes the builder opened by the previous nextFieldConstr call by calling its dispose.
        /// For thickness, this needs the nested Length builder's own done to have run, because
        /// Length.Constr.dispose checks isDone. Example: with next at 2, thickness was the last
        /// field opened, so case 1 stores its Length and clears the reference.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.lineStyleConstrOrNull);
              owner.lineStyleVal = owner.lineStyleConstrOrNull.dispose();
              owner.lineStyleConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.thicknessConstrOrNull);
              owner.thicknessVal = owner.thicknessConstrOrNull.dispose();
              owner.thicknessConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.colorConstrOrNull);
              owner.colorVal = owner.colorConstrOrNull.dispose();
              owner.colorConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Opens the next field's typed builder and returns its untyped view for the caller to
        /// fill. The typed builder is kept so that disposePrevious can later take its typed result.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.lineStyleConstrOrNull = elmevio.fileformat.types.@base.LineStyle.constructor();
              result = owner.lineStyleConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.thicknessConstrOrNull = elmevio.fileformat.types.@base.Length.constructor();
              result = owner.thicknessConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.colorConstrOrNull = elmevio.fileformat.types.@base.Color.constructor();
              result = owner.colorConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// No field is optional. This closes the previous field and advances next, then always
        /// throws.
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
        /// Requires all three fields started and no earlier done. Closing color here is what fills
        /// colorVal for dispose.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSBorderLine.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Creates no wrapper objects: the stored parts are returned directly, since each one is itself
    /// a schema traverser.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.@base.RSBorderLine obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getLineStyle();
            break;
          case 1 :
            result = obj.getThickness();
            break;
          case 2 :
            result = obj.getColor();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Always false, since no field has a default.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSBorderLine obj) {
        this.obj = obj;
      }
    }
  }
}

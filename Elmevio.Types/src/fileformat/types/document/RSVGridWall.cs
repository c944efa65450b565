/*
 * Holds an immutable value with a fill colour, a border line style and a transparency flag, plus
 * the plumbing that lets generic schema code read and build it. Instances come from create, from
 * the copy-style setters, or from Constr. The runtime feeds Constr's FieldConstr one field at a
 * time in the fixed order fill colour, line style, transparent, then seals it with done, and
 * dispose builds the object through create. FieldTraverser reads the same three fields back by
 * index in that order. Equality compares field by field, and the hash is computed on first request
 * and cached.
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
  /// Nothing is reassigned after construction; each set method returns a new instance and leaves
  /// the receiver unchanged.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSVGridWall : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSVGridWall";

    /// <summary>
    /// All three types in these files point at the same MetaSchemaElmevioGrs schema object rather
    /// than owning one each.
    /// </summary>
    static RSVGridWall() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Seeds the hash, and is also cached in its place whenever mixing yields 0, because a 0 in
    /// hash means not yet computed.
    /// </summary>
    private const int TYPE_HASH = -891348091;

    private int hash;

    private readonly elmevio.fileformat.types.document.RSVChartSerieColor fillColor;

    private readonly elmevio.fileformat.types.@base.RSBorderLine lineStyle;

    private readonly bool transparent;

    /// <summary>
    /// Stores the arguments without checks; create and the setters, its only callers here, do the
    /// non-null checks first.
    /// </summary>
    private RSVGridWall(elmevio.fileformat.types.document.RSVChartSerieColor fillColor, elmevio.fileformat.types.@base.RSBorderLine lineStyle, bool transparent) {
      hash = 0;
      this.fillColor = fillColor;
      this.lineStyle = lineStyle;
      this.transparent = transparent;
    }

    /// <summary>
    /// Both object fields must be non-null, while the boolean needs no check. Constr.dispose also
    /// builds through here, so values decoded by the runtime go through the same checks.
    /// </summary>
    public static elmevio.fileformat.types.document.RSVGridWall create(elmevio.fileformat.types.document.RSVChartSerieColor fillColor, elmevio.fileformat.types.@base.RSBorderLine lineStyle, bool transparent) {
      schema.runtime.err.SchemaException.ensure(fillColor != null);
      schema.runtime.err.SchemaException.ensure(lineStyle != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new RSVGridWall(fillColor, lineStyle, transparent);
    }

    public virtual elmevio.fileformat.types.document.RSVChartSerieColor getFillColor() {
      return fillColor;
    }

    public virtual elmevio.fileformat.types.@base.RSBorderLine getLineStyle() {
      return lineStyle;
    }

    public virtual bool getTransparent() {
      return transparent;
    }

    /// <summary>
    /// Only the fill colour changes; the receiver and its cached hash stay as they were.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSVGridWall setFillColor(elmevio.fileformat.types.document.RSVChartSerieColor fillColor) {
      schema.runtime.err.SchemaException.ensure(fillColor != null);
      return new RSVGridWall(fillColor, lineStyle, transparent);
    }

    public virtual elmevio.fileformat.types.document.RSVGridWall setLineStyle(elmevio.fileformat.types.@base.RSBorderLine lineStyle) {
      schema.runtime.err.SchemaException.ensure(lineStyle != null);
      return new RSVGridWall(fillColor, lineStyle, transparent);
    }

    public virtual elmevio.fileformat.types.document.RSVGridWall setTransparent(bool transparent) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSVGridWall(fillColor, lineStyle, transparent);
    }

    public override bool Equals(object obj) {
      return obj is RSVGridWall && eq((RSVGridWall) obj);
    }

    public virtual bool eq(RSVGridWall obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Stops at the first mismatch in field order. Each child is compared with its own eq rather
      // than Equals.
      return eqFillColor(this, obj) && eqLineStyle(this, obj) && eqTransparent(this, obj);
    }

    /// <summary>
    /// Two nulls count as equal and one null as unequal; instances built through create never hold
    /// null here, so this normally ends in fillColor1.eq(fillColor2).
    /// </summary>
    private static bool eqFillColor(elmevio.fileformat.types.document.RSVGridWall o1, elmevio.fileformat.types.document.RSVGridWall o2) {
      elmevio.fileformat.types.document.RSVChartSerieColor fillColor1 = o1.getFillColor();
      elmevio.fileformat.types.document.RSVChartSerieColor fillColor2 = o2.getFillColor();
      if (fillColor1 == null) {
        return fillColor2 == null;
      }
      return fillColor2 != null && fillColor1.eq(fillColor2);
    }

    private static bool eqLineStyle(elmevio.fileformat.types.document.RSVGridWall o1, elmevio.fileformat.types.document.RSVGridWall o2) {
      elmevio.fileformat.types.@base.RSBorderLine lineStyle1 = o1.getLineStyle();
      elmevio.fileformat.types.@base.RSBorderLine lineStyle2 = o2.getLineStyle();
      if (lineStyle1 == null) {
        return lineStyle2 == null;
      }
      return lineStyle2 != null && lineStyle1.eq(lineStyle2);
    }

    private static bool eqTransparent(elmevio.fileformat.types.document.RSVGridWall o1, elmevio.fileformat.types.document.RSVGridWall o2) {
      return o1.getTransparent() == o2.getTransparent();
    }

    /// <summary>
    /// Gives text of the form {fillColor=..., lineStyle=..., transparent=false}, with the nested
    /// parts taken from each child's ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("fillColor=");
      buffer.append((object) getFillColor());
      buffer.append(", ");
      buffer.append("lineStyle=");
      buffer.append((object) getLineStyle());
      buffer.append(", ");
      buffer.append("transparent=");
      buffer.append(getTransparent());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each child's hash is offset by its own constant before the XOR, so equal child hashes do not
    /// simply cancel, and the flag adds one of two fixed constants. Equal walls get equal hashes as
    /// long as the children's hashes agree with their eq.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= fillColor.GetHashCode() + -378161072;
        h ^= lineStyle.GetHashCode() + -1043412275;
        h ^= !transparent ? -2065131011 : 2065131010;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSVGridWall.FieldTraverser(this);
    }

    public static RSVGridWall.Constr constructor() {
      return new RSVGridWall.Constr();
    }

    /// <summary>
    /// Builder state: next counts the field builders handed out so far (0 to 3), each ConstrOrNull
    /// field holds the child builder of the field in progress, and each Val field receives a
    /// finished value.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.document.RSVChartSerieColor.Constr fillColorConstrOrNull;

      private elmevio.fileformat.types.@base.RSBorderLine.Constr lineStyleConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr transparentConstrOrNull;

      private elmevio.fileformat.types.document.RSVChartSerieColor fillColorVal;

      private elmevio.fileformat.types.@base.RSBorderLine lineStyleVal;

      private bool transparentVal;

      public Constr() {
        next = 0;
        isDone = false;
        fillColorConstrOrNull = null;
        lineStyleConstrOrNull = null;
        transparentConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSVGridWall.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Works only after FieldConstr.done has set isDone; create then re-checks that both object
      /// values are non-null.
      /// </summary>
      public virtual RSVGridWall dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSVGridWall.create(fillColorVal, lineStyleVal, transparentVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSVGridWall.Constr owner;

        /// <summary>
        /// Finishes the field whose builder was handed out last, at index next - 1, by disposing it
        /// into the matching Val field and dropping the builder. When next is 0 nothing has
        /// started, so case -1 does nothing; when next is 2 the line style is finished.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.fillColorConstrOrNull);
              owner.fillColorVal = owner.fillColorConstrOrNull.dispose();
              owner.fillColorConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.lineStyleConstrOrNull);
              owner.lineStyleVal = owner.lineStyleConstrOrNull.dispose();
              owner.lineStyleConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.transparentConstrOrNull);
              owner.transparentVal = owner.transparentConstrOrNull.dispose().asBool();
              owner.transparentConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field first, then hands out a fresh builder for index next and
        /// advances it. Fields must therefore come strictly in the order 0, 1, 2, and a fourth
        /// request throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.fillColorConstrOrNull = elmevio.fileformat.types.document.RSVChartSerieColor.constructor();
              result = owner.fillColorConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.lineStyleConstrOrNull = elmevio.fileformat.types.@base.RSBorderLine.constructor();
              result = owner.lineStyleConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.transparentConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.transparentConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Skipping is not accepted for this type; the call always ends in a SchemaException.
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
        /// Requires all three fields to have been requested and done not to have run yet. It then
        /// finishes the transparent field, which no later request would close, and marks the
        /// builder ready for dispose.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSVGridWall.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSVGridWall obj;

      /// <summary>
      /// Indices match the builder's order. The two object fields are returned as they are, since
      /// they are traversers already; the boolean is wrapped in TransparentTraverser.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getFillColor();
            break;
          case 1 :
            result = obj.getLineStyle();
            break;
          case 2 :
            result = new RSVGridWall.FieldTraverser.TransparentTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Returns false for every index, in line with skipNextDefField: no field is treated as
      /// defaulted.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSVGridWall obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Presents the flag as a simple bool value, read again from the owning traverser's object on
      /// each call.
      /// </summary>
      public class TransparentTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSVGridWall.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getTransparent());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public TransparentTraverser(RSVGridWall.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

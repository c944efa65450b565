/*
 * Holds an immutable pair of wall settings, a fill color and a line style, in a form the schema
 * runtime can both read and build. Instances come only from create, which rejects null parts, or
 * from the setters, which return copies. Equality, hashing and text output all walk the same two
 * fields in the same order. Readers go through schemaStructTrav, whose FieldTraverser hands out
 * the nested values by index 0 and 1. Writers call constructor() and take asUntyped(), then
 * request field 0 and field 1 with nextFieldConstr, call done, and finally call dispose on the
 * Constr to get the finished instance.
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
  public class RSChartGridWall : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Set by the static constructor to the clipboard meta-schema object rather than to a schema
    /// built for this type.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSChartGridWall";

    static RSChartGridWall() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Seed of the hash mix, and also the value GetHashCode stores when the mix comes out as zero.
    /// </summary>
    private const int TYPE_HASH = 148214637;

    /// <summary>
    /// Cached hash code, where 0 means not yet computed, so GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.document.RSChartWallColor fillColor;

    private readonly elmevio.reportschema.@base.RSBorderLine lineStyle;

    /// <summary>
    /// Stores the parts without checks, so callers reach it only through create or through setters
    /// that check their new argument first.
    /// </summary>
    private RSChartGridWall(elmevio.reportschema.document.RSChartWallColor fillColor, elmevio.reportschema.@base.RSBorderLine lineStyle) {
      hash = 0;
      this.fillColor = fillColor;
      this.lineStyle = lineStyle;
    }

    /// <summary>
    /// Both parts must be non-null, which lets GetHashCode call their GetHashCode without null
    /// tests.
    /// </summary>
    public static elmevio.reportschema.document.RSChartGridWall create(elmevio.reportschema.document.RSChartWallColor fillColor, elmevio.reportschema.@base.RSBorderLine lineStyle) {
      schema.runtime.err.SchemaException.ensure(fillColor != null);
      schema.runtime.err.SchemaException.ensure(lineStyle != null);
      return new RSChartGridWall(fillColor, lineStyle);
    }

    public virtual elmevio.reportschema.document.RSChartWallColor getFillColor() {
      return fillColor;
    }

    public virtual elmevio.reportschema.@base.RSBorderLine getLineStyle() {
      return lineStyle;
    }

    /// <summary>
    /// Returns a copy with the new fill color and the current line style, leaving this instance
    /// unchanged.
    /// </summary>
    public virtual elmevio.reportschema.document.RSChartGridWall setFillColor(elmevio.reportschema.document.RSChartWallColor fillColor) {
      schema.runtime.err.SchemaException.ensure(fillColor != null);
      return new RSChartGridWall(fillColor, lineStyle);
    }

    /// <summary>
    /// Returns a copy with the new line style and the current fill color, leaving this instance
    /// unchanged.
    /// </summary>
    public virtual elmevio.reportschema.document.RSChartGridWall setLineStyle(elmevio.reportschema.@base.RSBorderLine lineStyle) {
      schema.runtime.err.SchemaException.ensure(lineStyle != null);
      return new RSChartGridWall(fillColor, lineStyle);
    }

    public override bool Equals(object obj) {
      return obj is RSChartGridWall && eq((RSChartGridWall) obj);
    }

    /// <summary>
    /// Returns false for null and true for the same reference without comparing parts. Otherwise it
    /// compares the fill color first, so a color mismatch skips the line-style check.
    /// </summary>
    public virtual bool eq(RSChartGridWall obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqFillColor(this, obj) && eqLineStyle(this, obj);
    }

    /// <summary>
    /// Two null colors count as equal and one null as unequal; only when both are present is
    /// RSChartWallColor.eq consulted.
    /// </summary>
    private static bool eqFillColor(elmevio.reportschema.document.RSChartGridWall o1, elmevio.reportschema.document.RSChartGridWall o2) {
      elmevio.reportschema.document.RSChartWallColor fillColor1 = o1.getFillColor();
      elmevio.reportschema.document.RSChartWallColor fillColor2 = o2.getFillColor();
      if (fillColor1 == null) {
        return fillColor2 == null;
      }
      return fillColor2 != null && fillColor1.eq(fillColor2);
    }

    private static bool eqLineStyle(elmevio.reportschema.document.RSChartGridWall o1, elmevio.reportschema.document.RSChartGridWall o2) {
      elmevio.reportschema.@base.RSBorderLine lineStyle1 = o1.getLineStyle();
      elmevio.reportschema.@base.RSBorderLine lineStyle2 = o2.getLineStyle();
      if (lineStyle1 == null) {
        return lineStyle2 == null;
      }
      return lineStyle2 != null && lineStyle1.eq(lineStyle2);
    }

    /// <summary>
    /// Produces text of the form {fillColor=&lt;color&gt;, lineStyle=&lt;style&gt;}, using each
    /// part's own string form.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("fillColor=");
      buffer.append((object) getFillColor());
      buffer.append(", ");
      buffer.append("lineStyle=");
      buffer.append((object) getLineStyle());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed on first call and cached. The method starts from TYPE_HASH and XORs in each part's
    /// hash plus a fixed constant for that field. Because both fields are readonly, the cached
    /// value stays valid for the object's whole life.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= fillColor.GetHashCode() + -378161072;
        h ^= lineStyle.GetHashCode() + -1043412275;
        // If the XOR lands on 0, TYPE_HASH is stored instead, so 0 keeps meaning "not computed"
        // and the mix is not redone on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Tells traversing code to read this value as a struct with indexed fields through
    /// schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSChartGridWall.FieldTraverser(this);
    }

    public static RSChartGridWall.Constr constructor() {
      return new RSChartGridWall.Constr();
    }

    /// <summary>
    /// Mutable builder that assembles an instance field by field. It keeps all progress itself,
    /// while each FieldConstr returned by asUntyped is a view that writes into it.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Number of fields opened so far; field next-1 is the one whose sub-builder may still be
      /// pending.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// Sub-builder of the field being filled, reset to null once its value has been taken into
      /// fillColorVal.
      /// </summary>
      private elmevio.reportschema.document.RSChartWallColor.Constr fillColorConstrOrNull;

      private elmevio.reportschema.@base.RSBorderLine.Constr lineStyleConstrOrNull;

      private elmevio.reportschema.document.RSChartWallColor fillColorVal;

      private elmevio.reportschema.@base.RSBorderLine lineStyleVal;

      public Constr() {
        next = 0;
        isDone = false;
        fillColorConstrOrNull = null;
        lineStyleConstrOrNull = null;
      }

      /// <summary>
      /// Each call returns a fresh FieldConstr, but all of them share and change this builder's
      /// state.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSChartGridWall.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after done. The result still passes through create, so a part that came back
      /// null fails there.
      /// </summary>
      public virtual RSChartGridWall dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSChartGridWall.create(fillColorVal, lineStyleVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.document.RSChartGridWall.Constr owner;

        /// <summary>
        /// Finishes the field opened by the last nextFieldConstr: it disposes that field's
        /// sub-builder, keeps the value in the matching Val field and drops the sub-builder. With
        /// next at 0 nothing is open yet, so case -1 does nothing.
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
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field, then opens the next one in fixed order: the first call
        /// returns a fill-color builder and the second a line-style builder. A third call throws
        /// after next has already been raised to 3.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.fillColorConstrOrNull = elmevio.reportschema.document.RSChartWallColor.constructor();
              result = owner.fillColorConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.lineStyleConstrOrNull = elmevio.reportschema.@base.RSBorderLine.constructor();
              result = owner.lineStyleConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// No field here can be skipped: the previous field is closed and next advanced, then the
        /// call always throws.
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
        /// Requires that done was not called before and that exactly two fields were opened. It
        /// then closes the second field and marks the builder finished so dispose may run.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSChartGridWall.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.document.RSChartGridWall obj;

      /// <summary>
      /// Both parts are schema traversers themselves, so they are returned directly; any index
      /// other than 0 or 1 throws.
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
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Reports false for every index, including indexes that tryGetField rejects.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSChartGridWall obj) {
        this.obj = obj;
      }
    }
  }
}

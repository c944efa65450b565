/*
 * Describes a chart legend as an immutable triple of a visibility flag, a position and an area
 * fill, and maps it to a schema-driven reader and writer as a three-field struct. create and the
 * setters reject a null position or fill and return new instances; the flag needs no check.
 * Reading runs through Constr and FieldConstr, which take field constructors in the fixed order
 * visible, pos, areaStyle, finishing each one when the next is requested and the last one in done.
 * Writing runs through FieldTraverser with the same indexes 0 to 2, where the flag is wrapped as a
 * simple boolean and the other two are returned as their own traversers.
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
  public class RSVChartLegend : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Set once by the static constructor from MetaSchemaElmevioGrs.SCHEMA.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSVChartLegend";

    static RSVChartLegend() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 1759170582;

    /// <summary>
    /// Lazily filled hash code; 0 means not computed yet.
    /// </summary>
    private int hash;

    /// <summary>
    /// A value type, so unlike pos and areaStyle it has no null case to check.
    /// </summary>
    private readonly bool visible;

    private readonly elmevio.fileformat.types.document.RSChartLegendPos pos;

    private readonly elmevio.fileformat.types.document.RSAreaFill areaStyle;

    /// <summary>
    /// Called only by create and the setters, which reject a null pos or areaStyle.
    /// </summary>
    private RSVChartLegend(bool visible, elmevio.fileformat.types.document.RSChartLegendPos pos, elmevio.fileformat.types.document.RSAreaFill areaStyle) {
      hash = 0;
      this.visible = visible;
      this.pos = pos;
      this.areaStyle = areaStyle;
    }

    /// <summary>
    /// The first check always passes because a bool can't be null; the other two reject a missing
    /// position or fill.
    /// </summary>
    public static elmevio.fileformat.types.document.RSVChartLegend create(bool visible, elmevio.fileformat.types.document.RSChartLegendPos pos, elmevio.fileformat.types.document.RSAreaFill areaStyle) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(pos != null);
      schema.runtime.err.SchemaException.ensure(areaStyle != null);
      return new RSVChartLegend(visible, pos, areaStyle);
    }

    public virtual bool getVisible() {
      return visible;
    }

    public virtual elmevio.fileformat.types.document.RSChartLegendPos getPos() {
      return pos;
    }

    public virtual elmevio.fileformat.types.document.RSAreaFill getAreaStyle() {
      return areaStyle;
    }

    /// <summary>
    /// Copies pos and areaStyle unchanged into a new instance; the check before it cannot fail.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSVChartLegend setVisible(bool visible) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSVChartLegend(visible, pos, areaStyle);
    }

    public virtual elmevio.fileformat.types.document.RSVChartLegend setPos(elmevio.fileformat.types.document.RSChartLegendPos pos) {
      schema.runtime.err.SchemaException.ensure(pos != null);
      return new RSVChartLegend(visible, pos, areaStyle);
    }

    public virtual elmevio.fileformat.types.document.RSVChartLegend setAreaStyle(elmevio.fileformat.types.document.RSAreaFill areaStyle) {
      schema.runtime.err.SchemaException.ensure(areaStyle != null);
      return new RSVChartLegend(visible, pos, areaStyle);
    }

    public override bool Equals(object obj) {
      return obj is RSVChartLegend && eq((RSVChartLegend) obj);
    }

    /// <summary>
    /// Compares the flag first, then the position, then the fill, and stops at the first mismatch.
    /// Null never matches and the same reference matches immediately.
    /// </summary>
    public virtual bool eq(RSVChartLegend obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqVisible(this, obj) && eqPos(this, obj) && eqAreaStyle(this, obj);
    }

    /// <summary>
    /// Plain value comparison; a bool needs no null handling.
    /// </summary>
    private static bool eqVisible(elmevio.fileformat.types.document.RSVChartLegend o1, elmevio.fileformat.types.document.RSVChartLegend o2) {
      return o1.getVisible() == o2.getVisible();
    }

    /// <summary>
    /// Two null positions count as equal and a single null counts as unequal; otherwise the
    /// position's own eq decides.
    /// </summary>
    private static bool eqPos(elmevio.fileformat.types.document.RSVChartLegend o1, elmevio.fileformat.types.document.RSVChartLegend o2) {
      elmevio.fileformat.types.document.RSChartLegendPos pos1 = o1.getPos();
      elmevio.fileformat.types.document.RSChartLegendPos pos2 = o2.getPos();
      if (pos1 == null) {
        return pos2 == null;
      }
      return pos2 != null && pos1.eq(pos2);
    }

    private static bool eqAreaStyle(elmevio.fileformat.types.document.RSVChartLegend o1, elmevio.fileformat.types.document.RSVChartLegend o2) {
      elmevio.fileformat.types.document.RSAreaFill areaStyle1 = o1.getAreaStyle();
      elmevio.fileformat.types.document.RSAreaFill areaStyle2 = o2.getAreaStyle();
      if (areaStyle1 == null) {
        return areaStyle2 == null;
      }
      return areaStyle2 != null && areaStyle1.eq(areaStyle2);
    }

    /// <summary>
    /// Produces text such as {visible=true, pos=..., areaStyle=...}, with the nested parts in their
    /// own string forms.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("visible=");
      buffer.append(getVisible());
      buffer.append(", ");
      buffer.append("pos=");
      buffer.append((object) getPos());
      buffer.append(", ");
      buffer.append("areaStyle=");
      buffer.append((object) getAreaStyle());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// The flag contributes one of two fixed constants chosen by its value, while pos and areaStyle
    /// each add their own hash offset by a constant, and all of these are XORed into TYPE_HASH.
    /// Before the zero replacement, two legends that differ only in visible have hashes that differ
    /// by the XOR of those two constants. A zero result is stored as TYPE_HASH, so the not-computed
    /// marker 0 is never cached.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= !visible ? 1936928477 : -1936928478;
        h ^= pos.GetHashCode() + 1227385604;
        h ^= areaStyle.GetHashCode() + 652026324;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSVChartLegend.FieldTraverser(this);
    }

    public static RSVChartLegend.Constr constructor() {
      return new RSVChartLegend.Constr();
    }

    /// <summary>
    /// next counts the fields opened, from 0 to 3. The ConstrOrNull fields hold the sub-constructor
    /// of the field still open, and the Val fields hold finished results that dispose passes to
    /// create.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr visibleConstrOrNull;

      private elmevio.fileformat.types.document.RSChartLegendPos.Constr posConstrOrNull;

      private elmevio.fileformat.types.document.RSAreaFill.Constr areaStyleConstrOrNull;

      private bool visibleVal;

      private elmevio.fileformat.types.document.RSChartLegendPos posVal;

      private elmevio.fileformat.types.document.RSAreaFill areaStyleVal;

      public Constr() {
        next = 0;
        isDone = false;
        visibleConstrOrNull = null;
        posConstrOrNull = null;
        areaStyleConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSVChartLegend.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Allowed only after done; create then checks that the position and fill were filled in.
      /// </summary>
      public virtual RSVChartLegend dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSVChartLegend.create(visibleVal, posVal, areaStyleVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSVChartLegend.Constr owner;

        /// <summary>
        /// Finishes field next - 1. Index 0 reads the simple constructor's result as a bool, and
        /// indexes 1 and 2 take the nested constructors' results; each sub-constructor reference is
        /// cleared after use. next at 0 means no field has been opened yet.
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
              schema.runtime.err.SchemaException.errN(owner.posConstrOrNull);
              owner.posVal = owner.posConstrOrNull.dispose();
              owner.posConstrOrNull = null;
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
        /// Each call closes the previous field and opens the next. Call one opens visible (next 1),
        /// call two stores visible and opens pos (next 2), and call three stores pos and opens
        /// areaStyle (next 3). A fourth call stores areaStyle, sets next to 4 and throws.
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
              owner.posConstrOrNull = elmevio.fileformat.types.document.RSChartLegendPos.constructor();
              result = owner.posConstrOrNull.asUntyped();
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
        /// Throws after advancing in every case, so none of the three fields can be skipped as
        /// optional.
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
        /// Needs all three fields opened (next == 3) and done not yet called, then stores the area
        /// fill that is still open.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSVChartLegend.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Exposes the legend's fields by the same indexes the constructor uses, so reading and writing
    /// agree on field order.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSVChartLegend obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            // The flag is a value type rather than a traverser, so it is wrapped in
            // VisibleTraverser; pos and areaStyle are returned as they are.
            result = new RSVChartLegend.FieldTraverser.VisibleTraverser(this);
            break;
          case 1 :
            result = obj.getPos();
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
      /// Returns false for every index.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSVChartLegend obj) {
        this.obj = obj;
      }

      public class VisibleTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSVChartLegend.FieldTraverser owner;

        /// <summary>
        /// Reads the flag from the legend at call time and presents it as a simple boolean value.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getVisible());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public VisibleTraverser(RSVChartLegend.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

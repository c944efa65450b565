/*
 * Holds an immutable grid border made of four required border-line parts (top, middle, bottom,
 * vertical) and gives it value equality, a cached hash, and schema-driven reading and building.
 * Instances come only from create, which rejects null parts, and each set method returns a new
 * instance rather than changing the receiver. FieldTraverser exposes the four parts by index 0 to
 * 3, and Constr with its FieldConstr builds an instance field by field in that same order. A
 * builder must receive four nextFieldConstr calls and then done before Constr.dispose will return
 * the finished border.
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
  public class RSGridBorder : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSGridBorder";

    static RSGridBorder() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Starting value for GetHashCode, into which each part's hash is folded.
    /// </summary>
    private const int TYPE_HASH = 1075882035;

    /// <summary>
    /// Cached hash code, where 0 means not yet computed, which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.document.RSBorderLines top;

    private readonly elmevio.fileformat.types.document.RSBorderLines middle;

    private readonly elmevio.fileformat.types.document.RSBorderLines bottom;

    private readonly elmevio.fileformat.types.document.RSBorderLines vertical;

    /// <summary>
    /// Stores the parts without any checks, so every caller must pass non-null parts; create and
    /// the set methods check them first.
    /// </summary>
    private RSGridBorder(elmevio.fileformat.types.document.RSBorderLines top, elmevio.fileformat.types.document.RSBorderLines middle, elmevio.fileformat.types.document.RSBorderLines bottom, elmevio.fileformat.types.document.RSBorderLines vertical) {
      hash = 0;
      this.top = top;
      this.middle = middle;
      this.bottom = bottom;
      this.vertical = vertical;
    }

    /// <summary>
    /// Each part is checked with SchemaException.ensure before the private constructor runs, so a
    /// null part stops construction.
    /// </summary>
    public static elmevio.fileformat.types.document.RSGridBorder create(elmevio.fileformat.types.document.RSBorderLines top, elmevio.fileformat.types.document.RSBorderLines middle, elmevio.fileformat.types.document.RSBorderLines bottom, elmevio.fileformat.types.document.RSBorderLines vertical) {
      schema.runtime.err.SchemaException.ensure(top != null);
      schema.runtime.err.SchemaException.ensure(middle != null);
      schema.runtime.err.SchemaException.ensure(bottom != null);
      schema.runtime.err.SchemaException.ensure(vertical != null);
      return new RSGridBorder(top, middle, bottom, vertical);
    }

    public virtual elmevio.fileformat.types.document.RSBorderLines getTop() {
      return top;
    }

    public virtual elmevio.fileformat.types.document.RSBorderLines getMiddle() {
      return middle;
    }

    public virtual elmevio.fileformat.types.document.RSBorderLines getBottom() {
      return bottom;
    }

    public virtual elmevio.fileformat.types.document.RSBorderLines getVertical() {
      return vertical;
    }

    /// <summary>
    /// Returns a copy with a new top that shares the other three parts, leaving the receiver and
    /// its cached hash unchanged; setMiddle, setBottom and setVertical work the same way.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSGridBorder setTop(elmevio.fileformat.types.document.RSBorderLines top) {
      schema.runtime.err.SchemaException.ensure(top != null);
      return new RSGridBorder(top, middle, bottom, vertical);
    }

    public virtual elmevio.fileformat.types.document.RSGridBorder setMiddle(elmevio.fileformat.types.document.RSBorderLines middle) {
      schema.runtime.err.SchemaException.ensure(middle != null);
      return new RSGridBorder(top, middle, bottom, vertical);
    }

    public virtual elmevio.fileformat.types.document.RSGridBorder setBottom(elmevio.fileformat.types.document.RSBorderLines bottom) {
      schema.runtime.err.SchemaException.ensure(bottom != null);
      return new RSGridBorder(top, middle, bottom, vertical);
    }

    public virtual elmevio.fileformat.types.document.RSGridBorder setVertical(elmevio.fileformat.types.document.RSBorderLines vertical) {
      schema.runtime.err.SchemaException.ensure(vertical != null);
      return new RSGridBorder(top, middle, bottom, vertical);
    }

    public override bool Equals(object obj) {
      return obj is RSGridBorder && eq((RSGridBorder) obj);
    }

    /// <summary>
    /// A null argument gives false and the same reference gives true without comparing parts;
    /// otherwise parts are compared in the order top, middle, bottom, vertical, stopping at the
    /// first difference.
    /// </summary>
    public virtual bool eq(RSGridBorder obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqTop(this, obj) && eqMiddle(this, obj) && eqBottom(this, obj) && eqVertical(this, obj);
    }

    /// <summary>
    /// Treats two null parts as equal and one null part as unequal, then defers to
    /// RSBorderLines.eq; because create keeps the parts non-null, normally only the last branch
    /// decides.
    /// </summary>
    private static bool eqTop(elmevio.fileformat.types.document.RSGridBorder o1, elmevio.fileformat.types.document.RSGridBorder o2) {
      elmevio.fileformat.types.document.RSBorderLines top1 = o1.getTop();
      elmevio.fileformat.types.document.RSBorderLines top2 = o2.getTop();
      if (top1 == null) {
        return top2 == null;
      }
      return top2 != null && top1.eq(top2);
    }

    private static bool eqMiddle(elmevio.fileformat.types.document.RSGridBorder o1, elmevio.fileformat.types.document.RSGridBorder o2) {
      elmevio.fileformat.types.document.RSBorderLines middle1 = o1.getMiddle();
      elmevio.fileformat.types.document.RSBorderLines middle2 = o2.getMiddle();
      if (middle1 == null) {
        return middle2 == null;
      }
      return middle2 != null && middle1.eq(middle2);
    }

    private static bool eqBottom(elmevio.fileformat.types.document.RSGridBorder o1, elmevio.fileformat.types.document.RSGridBorder o2) {
      elmevio.fileformat.types.document.RSBorderLines bottom1 = o1.getBottom();
      elmevio.fileformat.types.document.RSBorderLines bottom2 = o2.getBottom();
      if (bottom1 == null) {
        return bottom2 == null;
      }
      return bottom2 != null && bottom1.eq(bottom2);
    }

    private static bool eqVertical(elmevio.fileformat.types.document.RSGridBorder o1, elmevio.fileformat.types.document.RSGridBorder o2) {
      elmevio.fileformat.types.document.RSBorderLines vertical1 = o1.getVertical();
      elmevio.fileformat.types.document.RSBorderLines vertical2 = o2.getVertical();
      if (vertical1 == null) {
        return vertical2 == null;
      }
      return vertical2 != null && vertical1.eq(vertical2);
    }

    /// <summary>
    /// Produces text of the form {top=..., middle=..., bottom=..., vertical=...}, using each part's
    /// own string form.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("top=");
      buffer.append((object) getTop());
      buffer.append(", ");
      buffer.append("middle=");
      buffer.append((object) getMiddle());
      buffer.append(", ");
      buffer.append("bottom=");
      buffer.append((object) getBottom());
      buffer.append(", ");
      buffer.append("vertical=");
      buffer.append((object) getVertical());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed once and cached: starting from TYPE_HASH, each part's hash plus its own constant is
    /// XORed in. If the result is 0, TYPE_HASH is stored instead, because a stored 0 would look
    /// uncomputed and force recomputation on every call.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Calls GetHashCode on each part directly, relying on create having rejected null parts.
        h ^= top.GetHashCode() + 1227389445;
        h ^= middle.GetHashCode() + 1896162021;
        h ^= bottom.GetHashCode() + 1587274619;
        h ^= vertical.GetHashCode() + 811441350;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Marks this value as a struct for schema traversal, so callers read it through
    /// schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSGridBorder.FieldTraverser(this);
    }

    public static RSGridBorder.Constr constructor() {
      return new RSGridBorder.Constr();
    }

    /// <summary>
    /// Mutable builder state: next counts how many fields have been started, each ConstrOrNull
    /// field holds the sub-builder for a field in progress, and each Val field holds a finished
    /// part.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.document.RSBorderLines.Constr topConstrOrNull;

      private elmevio.fileformat.types.document.RSBorderLines.Constr middleConstrOrNull;

      private elmevio.fileformat.types.document.RSBorderLines.Constr bottomConstrOrNull;

      private elmevio.fileformat.types.document.RSBorderLines.Constr verticalConstrOrNull;

      private elmevio.fileformat.types.document.RSBorderLines topVal;

      private elmevio.fileformat.types.document.RSBorderLines middleVal;

      private elmevio.fileformat.types.document.RSBorderLines bottomVal;

      private elmevio.fileformat.types.document.RSBorderLines verticalVal;

      public Constr() {
        next = 0;
        isDone = false;
        topConstrOrNull = null;
        middleConstrOrNull = null;
        bottomConstrOrNull = null;
        verticalConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSGridBorder.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Works only after FieldConstr.done has set isDone; create then checks once more that every
      /// part is non-null.
      /// </summary>
      public virtual RSGridBorder dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSGridBorder.create(topVal, middleVal, bottomVal, verticalVal);
      }

      /// <summary>
      /// Untyped struct builder that drives its owning Constr; all progress lives in owner, so
      /// FieldConstr objects obtained from the same Constr share it.
      /// </summary>
      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSGridBorder.Constr owner;

        /// <summary>
        /// Finishes the field started last, found as next - 1. A value of -1 means no field has
        /// started yet; 0 to 3 pass that field's sub-builder to errN, move its result into the Val
        /// slot and clear the sub-builder; any other value throws. For example, with next at 2 the
        /// middle sub-builder is disposed into middleVal.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.topConstrOrNull);
              owner.topVal = owner.topConstrOrNull.dispose();
              owner.topConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.middleConstrOrNull);
              owner.middleVal = owner.middleConstrOrNull.dispose();
              owner.middleConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.bottomConstrOrNull);
              owner.bottomVal = owner.bottomConstrOrNull.dispose();
              owner.bottomConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.verticalConstrOrNull);
              owner.verticalVal = owner.verticalConstrOrNull.dispose();
              owner.verticalConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field, advances next, and starts a fresh RSBorderLines builder for
        /// the current field, returning it in untyped form for the caller to fill. A fifth call,
        /// made with next already 4, closes vertical and then throws in the default case.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.topConstrOrNull = elmevio.fileformat.types.document.RSBorderLines.constructor();
              result = owner.topConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.middleConstrOrNull = elmevio.fileformat.types.document.RSBorderLines.constructor();
              result = owner.middleConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.bottomConstrOrNull = elmevio.fileformat.types.document.RSBorderLines.constructor();
              result = owner.bottomConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.verticalConstrOrNull = elmevio.fileformat.types.document.RSBorderLines.constructor();
              result = owner.verticalConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// None of the four parts is optional: this closes the previous field and advances next,
        /// but then throws in every case.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// There are no default-valued fields, so this throws; FieldTraverser.isDefault likewise
        /// returns false for every index.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires that done has not run yet and that exactly four fields were started. It then
        /// closes vertical, the last open field, and sets isDone so that Constr.dispose can build
        /// the result. Calling it before the fourth nextFieldConstr fails the next == 4 check.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 4);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSGridBorder.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-only view for schema traversal that returns the parts by index, in the same order
    /// FieldConstr builds them; indices outside 0 to 3 throw.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSGridBorder obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getTop();
            break;
          case 1 :
            result = obj.getMiddle();
            break;
          case 2 :
            result = obj.getBottom();
            break;
          case 3 :
            result = obj.getVertical();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSGridBorder obj) {
        this.obj = obj;
      }
    }
  }
}

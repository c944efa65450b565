/*
 * Holds an immutable pair of chart axes, x and y, that the schema runtime can both read and
 * rebuild. Instances come from create or from the setters, which return a new pair and leave the
 * receiver unchanged. Reading goes through schemaStructTrav, whose FieldTraverser exposes x as
 * field 0 and y as field 1. Building goes through Constr, whose FieldConstr hands out one child
 * constructor per field in that same order and collects each result before opening the next.
 * Equality compares both axes with their own eq, and the hash is computed once and cached.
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
  public class RSVChartAxes : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSVChartAxes";

    static RSVChartAxes() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Seed for the hash, and also the value stored in place of a computed zero so that the cache
    /// keeps working.
    /// </summary>
    private const int TYPE_HASH = -1553784466;

    /// <summary>
    /// Lazy hash cache, where zero means not yet computed; every new instance, including setter
    /// results, starts at zero.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.document.RSVChartAxe x;

    private readonly elmevio.fileformat.types.document.RSVChartAxe y;

    private RSVChartAxes(elmevio.fileformat.types.document.RSVChartAxe x, elmevio.fileformat.types.document.RSVChartAxe y) {
      hash = 0;
      this.x = x;
      this.y = y;
    }

    /// <summary>
    /// The private constructor does no null checks, so create and both setters check the axes they
    /// receive before building.
    /// </summary>
    public static elmevio.fileformat.types.document.RSVChartAxes create(elmevio.fileformat.types.document.RSVChartAxe x, elmevio.fileformat.types.document.RSVChartAxe y) {
      schema.runtime.err.SchemaException.ensure(x != null);
      schema.runtime.err.SchemaException.ensure(y != null);
      return new RSVChartAxes(x, y);
    }

    public virtual elmevio.fileformat.types.document.RSVChartAxe getX() {
      return x;
    }

    public virtual elmevio.fileformat.types.document.RSVChartAxe getY() {
      return y;
    }

    /// <summary>
    /// Copy-on-write: returns a new pair that shares the current y, so callers must use the return
    /// value.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSVChartAxes setX(elmevio.fileformat.types.document.RSVChartAxe x) {
      schema.runtime.err.SchemaException.ensure(x != null);
      return new RSVChartAxes(x, y);
    }

    public virtual elmevio.fileformat.types.document.RSVChartAxes setY(elmevio.fileformat.types.document.RSVChartAxe y) {
      schema.runtime.err.SchemaException.ensure(y != null);
      return new RSVChartAxes(x, y);
    }

    public override bool Equals(object obj) {
      return obj is RSVChartAxes && eq((RSVChartAxes) obj);
    }

    /// <summary>
    /// A null argument yields false instead of failing, and the same instance yields true before
    /// any field is compared.
    /// </summary>
    public virtual bool eq(RSVChartAxes obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqX(this, obj) && eqY(this, obj);
    }

    /// <summary>
    /// Both null counts as equal and one null as unequal; otherwise RSVChartAxe.eq decides.
    /// </summary>
    private static bool eqX(elmevio.fileformat.types.document.RSVChartAxes o1, elmevio.fileformat.types.document.RSVChartAxes o2) {
      elmevio.fileformat.types.document.RSVChartAxe x1 = o1.getX();
      elmevio.fileformat.types.document.RSVChartAxe x2 = o2.getX();
      if (x1 == null) {
        return x2 == null;
      }
      return x2 != null && x1.eq(x2);
    }

    private static bool eqY(elmevio.fileformat.types.document.RSVChartAxes o1, elmevio.fileformat.types.document.RSVChartAxes o2) {
      elmevio.fileformat.types.document.RSVChartAxe y1 = o1.getY();
      elmevio.fileformat.types.document.RSVChartAxe y2 = o2.getY();
      if (y1 == null) {
        return y2 == null;
      }
      return y2 != null && y1.eq(y2);
    }

    /// <summary>
    /// Produces "{x=&lt;x&gt;, y=&lt;y&gt;}" using each axis's own string form.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("x=");
      buffer.append((object) getX());
      buffer.append(", ");
      buffer.append("y=");
      buffer.append((object) getY());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each axis hash is shifted by its own constant before it is folded in with XOR. If the folded
    /// value comes out as 0, TYPE_HASH is stored instead, because a stored zero would look
    /// uncomputed and be recalculated on every call.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= x.GetHashCode() + -874699480;
        h ^= y.GetHashCode() + -874699479;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSVChartAxes.FieldTraverser(this);
    }

    public static RSVChartAxes.Constr constructor() {
      return new RSVChartAxes.Constr();
    }

    /// <summary>
    /// next is the index of the field that the next nextFieldConstr call opens, the ConstrOrNull
    /// slots hold the child constructor of the open field, and the Val slots hold finished values.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.document.RSVChartAxe.Constr xConstrOrNull;

      private elmevio.fileformat.types.document.RSVChartAxe.Constr yConstrOrNull;

      private elmevio.fileformat.types.document.RSVChartAxe xVal;

      private elmevio.fileformat.types.document.RSVChartAxe yVal;

      public Constr() {
        next = 0;
        isDone = false;
        xConstrOrNull = null;
        yConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSVChartAxes.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Guarded by a check that done has run; the collected values then pass through create, so
      /// its null checks apply here too.
      /// </summary>
      public virtual RSVChartAxes dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSVChartAxes.create(xVal, yVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSVChartAxes.Constr owner;

        /// <summary>
        /// Closes the field at index next minus 1 by disposing its child constructor into the
        /// matching Val slot and clearing the slot; with next at 0 no field is open yet.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.xConstrOrNull);
              owner.xVal = owner.xConstrOrNull.dispose();
              owner.xConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.yConstrOrNull);
              owner.yVal = owner.yConstrOrNull.dispose();
              owner.yConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Fields open strictly in order. On the first call next is 0, so nothing is closed, next
        /// becomes 1 and an x constructor is returned. The second call closes x into xVal, sets
        /// next to 2 and returns a y constructor. A third call closes y, sets next to 3 and then
        /// throws in the default branch.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.xConstrOrNull = elmevio.fileformat.types.document.RSVChartAxe.constructor();
              result = owner.xConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.yConstrOrNull = elmevio.fileformat.types.document.RSVChartAxe.constructor();
              result = owner.yConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Both fields are required, so a skip closes the previous field, advances the counter and
        /// then throws.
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
        /// Requires both fields to be opened (next equals 2) and done not yet called; it closes y
        /// and marks the owner ready for dispose.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSVChartAxes.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSVChartAxes obj;

      /// <summary>
      /// Returns the stored axis object itself as the field's traverser; any index other than 0 or
      /// 1 throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getX();
            break;
          case 1 :
            result = obj.getY();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSVChartAxes obj) {
        this.obj = obj;
      }
    }
  }
}

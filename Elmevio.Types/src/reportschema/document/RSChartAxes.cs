/*
 * Holds an immutable pair of chart axes, x and y, each an RSChartAxe that must be non-null.
 * Instances come from create or from copying with setX and setY; they are compared field by field
 * through eq and hashed lazily once. The nested Constr builds an instance step by step for the
 * schema runtime. Its FieldConstr hands out a sub-constructor for x and then for y, finishing each
 * before opening the next. done must follow both before dispose returns the result. FieldTraverser
 * exposes the two fields for reading by index 0 and 1.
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
  public class RSChartAxes : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Set in the static constructor from the clipboard meta-schema, the same schema object that
    /// RSChartBackground and RSChartDataArea also use.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSChartAxes";

    static RSChartAxes() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Seed for GetHashCode, and the value stored instead when the computed hash is zero.
    /// </summary>
    private const int TYPE_HASH = -1162140958;

    /// <summary>
    /// Cached hash; zero means not computed yet, which is why GetHashCode never stores zero.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.document.RSChartAxe x;

    private readonly elmevio.reportschema.document.RSChartAxe y;

    private RSChartAxes(elmevio.reportschema.document.RSChartAxe x, elmevio.reportschema.document.RSChartAxe y) {
      hash = 0;
      this.x = x;
      this.y = y;
    }

    /// <summary>
    /// A null axis fails the ensure check rather than producing an object with a missing field.
    /// </summary>
    public static elmevio.reportschema.document.RSChartAxes create(elmevio.reportschema.document.RSChartAxe x, elmevio.reportschema.document.RSChartAxe y) {
      schema.runtime.err.SchemaException.ensure(x != null);
      schema.runtime.err.SchemaException.ensure(y != null);
      return new RSChartAxes(x, y);
    }

    public virtual elmevio.reportschema.document.RSChartAxe getX() {
      return x;
    }

    public virtual elmevio.reportschema.document.RSChartAxe getY() {
      return y;
    }

    /// <summary>
    /// Returns a new object with x replaced and y kept; the receiver is not changed, and the copy
    /// starts with an uncached hash.
    /// </summary>
    public virtual elmevio.reportschema.document.RSChartAxes setX(elmevio.reportschema.document.RSChartAxe x) {
      schema.runtime.err.SchemaException.ensure(x != null);
      return new RSChartAxes(x, y);
    }

    public virtual elmevio.reportschema.document.RSChartAxes setY(elmevio.reportschema.document.RSChartAxe y) {
      schema.runtime.err.SchemaException.ensure(y != null);
      return new RSChartAxes(x, y);
    }

    public override bool Equals(object obj) {
      return obj is RSChartAxes && eq((RSChartAxes) obj);
    }

    /// <summary>
    /// Same reference short-circuits to true; otherwise both axes must match through RSChartAxe.eq,
    /// x checked first.
    /// </summary>
    public virtual bool eq(RSChartAxes obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqX(this, obj) && eqY(this, obj);
    }

    /// <summary>
    /// Treats two nulls as equal and null against non-null as unequal before delegating to
    /// RSChartAxe.eq.
    /// </summary>
    private static bool eqX(elmevio.reportschema.document.RSChartAxes o1, elmevio.reportschema.document.RSChartAxes o2) {
      elmevio.reportschema.document.RSChartAxe x1 = o1.getX();
      elmevio.reportschema.document.RSChartAxe x2 = o2.getX();
      if (x1 == null) {
        return x2 == null;
      }
      return x2 != null && x1.eq(x2);
    }

    private static bool eqY(elmevio.reportschema.document.RSChartAxes o1, elmevio.reportschema.document.RSChartAxes o2) {
      elmevio.reportschema.document.RSChartAxe y1 = o1.getY();
      elmevio.reportschema.document.RSChartAxe y2 = o2.getY();
      if (y1 == null) {
        return y2 == null;
      }
      return y2 != null && y1.eq(y2);
    }

    /// <summary>
    /// Produces text shaped like {x=..., y=...}, with each axis rendered by its own ToString
    /// through StringBuffer.append.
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
    /// Computed once, then cached. Each field's hash gets its own offset before the XOR, so
    /// swapping x and y usually changes the result. If the XORs come out to 0, TYPE_HASH is stored
    /// instead so the next call does not recompute.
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
      return new RSChartAxes.FieldTraverser(this);
    }

    /// <summary>
    /// Starts a step-by-step build; the steps are driven through Constr.asUntyped.
    /// </summary>
    public static RSChartAxes.Constr constructor() {
      return new RSChartAxes.Constr();
    }

    /// <summary>
    /// Mutable builder state: next is the index of the next field to open, the ConstrOrNull slots
    /// hold the open sub-constructor, and the Val slots hold finished axes.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.reportschema.document.RSChartAxe.Constr xConstrOrNull;

      private elmevio.reportschema.document.RSChartAxe.Constr yConstrOrNull;

      private elmevio.reportschema.document.RSChartAxe xVal;

      private elmevio.reportschema.document.RSChartAxe yVal;

      public Constr() {
        next = 0;
        isDone = false;
        xConstrOrNull = null;
        yConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSChartAxes.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after FieldConstr.done; create then rechecks that both axes are non-null.
      /// </summary>
      public virtual RSChartAxes dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSChartAxes.create(xVal, yVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.document.RSChartAxes.Constr owner;

        /// <summary>
        /// Finishes the field opened last, whose index is next - 1. Trace: after field 0 is opened
        /// next is 1, so this disposes the x sub-constructor into xVal and clears the slot. With
        /// next still 0 nothing is pending (case -1), and any index past 1 throws.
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
        /// Fields open strictly in the order 0 (x) then 1 (y), and the previous one is finished
        /// first, so at most one sub-constructor is open at a time; a third call throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.xConstrOrNull = elmevio.reportschema.document.RSChartAxe.constructor();
              result = owner.xConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.yConstrOrNull = elmevio.reportschema.document.RSChartAxe.constructor();
              result = owner.yConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Advances past the field and then throws, so skipping never completes on this type.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Always throws, consistent with isDefault reporting no defaulted field.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires both fields to have been opened (next == 2) and no earlier done, then finishes
        /// y so that dispose can read xVal and yVal.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSChartAxes.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.document.RSChartAxes obj;

      /// <summary>
      /// Index 0 gives x and index 1 gives y, returned directly as traversers; any other index
      /// throws.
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

      /// <summary>
      /// Always false: no field of this struct is reported as defaulted.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSChartAxes obj) {
        this.obj = obj;
      }
    }
  }
}

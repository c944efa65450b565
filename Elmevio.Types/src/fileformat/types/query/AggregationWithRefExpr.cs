/*
 * Holds an immutable record of three parts, a ForExprVal, a ValueExpr and an AggrFunction, and
 * lets the schema runtime both build it one field at a time and walk it. Callers get values from
 * create, which checks each part is non-null, or from Constr, whose FieldConstr receives the three
 * fields in a fixed order and then hands them to create. FieldTraverser exposes the same fields by
 * index 0, 1 and 2, so the walking order matches the building order. Equality, hashing and
 * ToString all work over these same three fields.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.erschema;
using elmevio.fileformat.types.datatypes;

namespace elmevio.fileformat.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class AggregationWithRefExpr : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Set in the static constructor from MetaSchemaElmevioGrs.SCHEMA, the same object that
    /// AttrValueExpr and BinaryExprKind in this document take.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "AggregationWithRefExpr";

    static AggregationWithRefExpr() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 1650191712;

    /// <summary>
    /// Lazily cached hash; 0 means not yet computed, which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.query.ForExprVal iter;

    private readonly elmevio.fileformat.types.query.ValueExpr expr;

    private readonly elmevio.fileformat.types.query.AggrFunction aggrFunc;

    /// <summary>
    /// Does no null checks itself. Only create and the setters call it, and each first checks the
    /// argument it brings in, so every instance holds three non-null fields.
    /// </summary>
    private AggregationWithRefExpr(elmevio.fileformat.types.query.ForExprVal iter, elmevio.fileformat.types.query.ValueExpr expr, elmevio.fileformat.types.query.AggrFunction aggrFunc) {
      hash = 0;
      this.iter = iter;
      this.expr = expr;
      this.aggrFunc = aggrFunc;
    }

    public static elmevio.fileformat.types.query.AggregationWithRefExpr create(elmevio.fileformat.types.query.ForExprVal iter, elmevio.fileformat.types.query.ValueExpr expr, elmevio.fileformat.types.query.AggrFunction aggrFunc) {
      schema.runtime.err.SchemaException.ensure(iter != null);
      schema.runtime.err.SchemaException.ensure(expr != null);
      schema.runtime.err.SchemaException.ensure(aggrFunc != null);
      return new AggregationWithRefExpr(iter, expr, aggrFunc);
    }

    public virtual elmevio.fileformat.types.query.ForExprVal getIter() {
      return iter;
    }

    public virtual elmevio.fileformat.types.query.ValueExpr getExpr() {
      return expr;
    }

    public virtual elmevio.fileformat.types.query.AggrFunction getAggrFunc() {
      return aggrFunc;
    }

    /// <summary>
    /// Returns a new instance with iter replaced and the other two fields carried over. The
    /// receiver is unchanged, and the copy starts with hash 0, so its hash is computed afresh. The
    /// other two setters follow the same rule.
    /// </summary>
    public virtual elmevio.fileformat.types.query.AggregationWithRefExpr setIter(elmevio.fileformat.types.query.ForExprVal iter) {
      schema.runtime.err.SchemaException.ensure(iter != null);
      return new AggregationWithRefExpr(iter, expr, aggrFunc);
    }

    public virtual elmevio.fileformat.types.query.AggregationWithRefExpr setExpr(elmevio.fileformat.types.query.ValueExpr expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new AggregationWithRefExpr(iter, expr, aggrFunc);
    }

    public virtual elmevio.fileformat.types.query.AggregationWithRefExpr setAggrFunc(elmevio.fileformat.types.query.AggrFunction aggrFunc) {
      schema.runtime.err.SchemaException.ensure(aggrFunc != null);
      return new AggregationWithRefExpr(iter, expr, aggrFunc);
    }

    /// <summary>
    /// The is-test returns false for null and for unrelated types before the cast, so the cast
    /// cannot fail.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is AggregationWithRefExpr && eq((AggregationWithRefExpr) obj);
    }

    public virtual bool eq(AggregationWithRefExpr obj) {
      if (obj == null) {
        return false;
      }
      // The same reference skips the field-by-field comparison.
      if ((object) this == (object) obj) {
        return true;
      }
      // Compares iter, then expr, then aggrFunc, each with its own type's eq, and stops at the
      // first pair that differs.
      return eqIter(this, obj) && eqExpr(this, obj) && eqAggrFunc(this, obj);
    }

    /// <summary>
    /// Two nulls count as equal and a null against a non-null as unequal, so the part's eq is
    /// called only when both sides are non-null.
    /// </summary>
    private static bool eqIter(elmevio.fileformat.types.query.AggregationWithRefExpr o1, elmevio.fileformat.types.query.AggregationWithRefExpr o2) {
      elmevio.fileformat.types.query.ForExprVal iter1 = o1.getIter();
      elmevio.fileformat.types.query.ForExprVal iter2 = o2.getIter();
      if (iter1 == null) {
        return iter2 == null;
      }
      return iter2 != null && iter1.eq(iter2);
    }

    private static bool eqExpr(elmevio.fileformat.types.query.AggregationWithRefExpr o1, elmevio.fileformat.types.query.AggregationWithRefExpr o2) {
      elmevio.fileformat.types.query.ValueExpr expr1 = o1.getExpr();
      elmevio.fileformat.types.query.ValueExpr expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    private static bool eqAggrFunc(elmevio.fileformat.types.query.AggregationWithRefExpr o1, elmevio.fileformat.types.query.AggregationWithRefExpr o2) {
      elmevio.fileformat.types.query.AggrFunction aggrFunc1 = o1.getAggrFunc();
      elmevio.fileformat.types.query.AggrFunction aggrFunc2 = o2.getAggrFunc();
      if (aggrFunc1 == null) {
        return aggrFunc2 == null;
      }
      return aggrFunc2 != null && aggrFunc1.eq(aggrFunc2);
    }

    /// <summary>
    /// Produces text of the form {iter=..., expr=..., aggrFunc=...}, with each part appended as an
    /// object.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("iter=");
      buffer.append((object) getIter());
      buffer.append(", ");
      buffer.append("expr=");
      buffer.append((object) getExpr());
      buffer.append(", ");
      buffer.append("aggrFunc=");
      buffer.append((object) getAggrFunc());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Reads the fields without null checks and relies on the non-null rule that create and the
    /// setters keep. Each part's hash has a per-field constant added before it is XOR-ed into the
    /// running value, which starts at TYPE_HASH.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= iter.GetHashCode() + -605955992;
        h ^= expr.GetHashCode() + -606070971;
        h ^= aggrFunc.GetHashCode() + 29377349;
        // If the XOR result is 0, TYPE_HASH is stored instead. A stored 0 would look uncomputed
        // and cause the hash to be recomputed on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Tells the traversal runtime to treat this value as a struct, which schemaStructTrav then
    /// serves.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    /// <summary>
    /// Each call returns a new traverser bound to this instance. A traverser keeps no position of
    /// its own, so several can be used at once.
    /// </summary>
    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new AggregationWithRefExpr.FieldTraverser(this);
    }

    public static AggregationWithRefExpr.Constr constructor() {
      return new AggregationWithRefExpr.Constr();
    }

    /// <summary>
    /// Mutable builder, filled through the FieldConstr that asUntyped returns. The call order is
    /// nextFieldConstr for fields 0, 1 and 2, then done, then dispose.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Counts the fields started so far. Field next - 1 is the one whose sub-constructor may
      /// still be open.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// Sub-constructor of the field now being built. It is set when the field starts and cleared
      /// once its value has been moved into iterVal; the next two fields follow the same rule.
      /// </summary>
      private elmevio.fileformat.types.query.ForExprVal.Constr iterConstrOrNull;

      private elmevio.fileformat.types.query.ValueExpr.Constr exprConstrOrNull;

      private elmevio.fileformat.types.query.AggrFunction.Constr aggrFuncConstrOrNull;

      private elmevio.fileformat.types.query.ForExprVal iterVal;

      private elmevio.fileformat.types.query.ValueExpr exprVal;

      private elmevio.fileformat.types.query.AggrFunction aggrFuncVal;

      public Constr() {
        next = 0;
        isDone = false;
        iterConstrOrNull = null;
        exprConstrOrNull = null;
        aggrFuncConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new AggregationWithRefExpr.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after done has run. It builds through create, so the same non-null checks
      /// apply.
      /// </summary>
      public virtual AggregationWithRefExpr dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return AggregationWithRefExpr.create(iterVal, exprVal, aggrFuncVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.query.AggregationWithRefExpr.Constr owner;

        /// <summary>
        /// Finishes the field begun last, found as next - 1: that field's sub-constructor is
        /// disposed, its value is kept and the slot is cleared. With next at 0 nothing has begun,
        /// hence the empty case -1.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.iterConstrOrNull);
              owner.iterVal = owner.iterConstrOrNull.dispose();
              owner.iterConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.exprConstrOrNull);
              owner.exprVal = owner.exprConstrOrNull.dispose();
              owner.exprConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.aggrFuncConstrOrNull);
              owner.aggrFuncVal = owner.aggrFuncConstrOrNull.dispose();
              owner.aggrFuncConstrOrNull = null;
              break;
            // A value of next - 1 above 2 means more fields were started than the record has.
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Example: on the first call next is 0, so nothing is finished, next becomes 1 and a
        /// ForExprVal constructor is returned. On the second call that ForExprVal is disposed into
        /// iterVal and a ValueExpr constructor is handed out.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          // next advances before the switch, so a fourth call still moves it to 4 before failing.
          // After that, done's check next == 3 can no longer pass.
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.iterConstrOrNull = elmevio.fileformat.types.query.ForExprVal.constructor();
              result = owner.iterConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.exprConstrOrNull = elmevio.fileformat.types.query.ValueExpr.constructor();
              result = owner.exprConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.aggrFuncConstrOrNull = elmevio.fileformat.types.query.AggrFunction.constructor();
              result = owner.aggrFuncConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// All three fields are required, so this always ends by throwing, but only after it has
        /// finished the previous field and advanced next.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default value, so skipping to a default is always refused.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires that done has not already run and that exactly three fields were started. Only
        /// then is the third field's sub-constructor disposed into aggrFuncVal.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(AggregationWithRefExpr.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-only view over one instance for the traversal runtime. Its indices follow the
    /// construction order.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.query.AggregationWithRefExpr obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getIter();
            break;
          case 1 :
            result = obj.getExpr();
            break;
          case 2 :
            result = obj.getAggrFunc();
            break;
          default :
            // Any index outside 0..2 is rejected.
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field has a default, so every index reports false, out-of-range ones included.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(AggregationWithRefExpr obj) {
        this.obj = obj;
      }
    }
  }
}

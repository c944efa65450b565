/*
 * Holds an immutable query node made of a ForExpr iteration, a ValueExpr and an AggrFunction, none
 * of which may be null. Values are built either directly through create or field by field through
 * the nested Constr. The schema runtime drives Constr through its untyped FieldConstr view: each
 * nextFieldConstr call finishes the previous field's sub-constructor and opens the next one, done
 * finishes the last, and only then may dispose build the value. FieldTraverser reads the same
 * three fields back by the same indices 0 to 2. Setters return new instances, and equality and the
 * cached hash both work on field contents.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class AggregationExpr : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "AggregationExpr";

    /// <summary>
    /// Points SCHEMA at the shared MetaSchemaQuery.SCHEMA instead of building a schema for this
    /// type alone.
    /// </summary>
    static AggregationExpr() {
      SCHEMA = elmevio.odl.intf.types.query.MetaSchemaQuery.SCHEMA;
    }

    /// <summary>
    /// Starting value for GetHashCode, and also the value stored in place of a mixed hash that
    /// comes out as 0.
    /// </summary>
    private const int TYPE_HASH = -762688553;

    /// <summary>
    /// Lazily computed hash. 0 means "not yet computed", which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.query.ForExpr iter;

    private readonly elmevio.odl.intf.types.query.ValueExpr expr;

    private readonly elmevio.odl.intf.types.query.AggrFunction aggrFunc;

    /// <summary>
    /// Does no checks of its own; the only callers are create and the setters, which reject nulls
    /// before calling it.
    /// </summary>
    private AggregationExpr(elmevio.odl.intf.types.query.ForExpr iter, elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.query.AggrFunction aggrFunc) {
      hash = 0;
      this.iter = iter;
      this.expr = expr;
      this.aggrFunc = aggrFunc;
    }

    /// <summary>
    /// Each argument goes through SchemaException.ensure, so a null field fails here rather than
    /// later in GetHashCode, which calls into every field.
    /// </summary>
    public static elmevio.odl.intf.types.query.AggregationExpr create(elmevio.odl.intf.types.query.ForExpr iter, elmevio.odl.intf.types.query.ValueExpr expr, elmevio.odl.intf.types.query.AggrFunction aggrFunc) {
      schema.runtime.err.SchemaException.ensure(iter != null);
      schema.runtime.err.SchemaException.ensure(expr != null);
      schema.runtime.err.SchemaException.ensure(aggrFunc != null);
      return new AggregationExpr(iter, expr, aggrFunc);
    }

    public virtual elmevio.odl.intf.types.query.ForExpr getIter() {
      return iter;
    }

    public virtual elmevio.odl.intf.types.query.ValueExpr getExpr() {
      return expr;
    }

    public virtual elmevio.odl.intf.types.query.AggrFunction getAggrFunc() {
      return aggrFunc;
    }

    /// <summary>
    /// Copies the two untouched fields into a new instance. The receiver keeps its value, and the
    /// new instance starts with hash 0 so its hash is computed afresh.
    /// </summary>
    public virtual elmevio.odl.intf.types.query.AggregationExpr setIter(elmevio.odl.intf.types.query.ForExpr iter) {
      schema.runtime.err.SchemaException.ensure(iter != null);
      return new AggregationExpr(iter, expr, aggrFunc);
    }

    public virtual elmevio.odl.intf.types.query.AggregationExpr setExpr(elmevio.odl.intf.types.query.ValueExpr expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new AggregationExpr(iter, expr, aggrFunc);
    }

    public virtual elmevio.odl.intf.types.query.AggregationExpr setAggrFunc(elmevio.odl.intf.types.query.AggrFunction aggrFunc) {
      schema.runtime.err.SchemaException.ensure(aggrFunc != null);
      return new AggregationExpr(iter, expr, aggrFunc);
    }

    public override bool Equals(object obj) {
      return obj is AggregationExpr && eq((AggregationExpr) obj);
    }

    /// <summary>
    /// A reference match returns true at once. Otherwise the fields are compared in the order iter,
    /// expr, aggrFunc, using each field's own eq, and the comparison stops at the first mismatch.
    /// </summary>
    public virtual bool eq(AggregationExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqIter(this, obj) && eqExpr(this, obj) && eqAggrFunc(this, obj);
    }

    /// <summary>
    /// Null-aware comparison: two null fields count as equal, one null field counts as unequal, and
    /// otherwise ForExpr.eq decides.
    /// </summary>
    private static bool eqIter(elmevio.odl.intf.types.query.AggregationExpr o1, elmevio.odl.intf.types.query.AggregationExpr o2) {
      elmevio.odl.intf.types.query.ForExpr iter1 = o1.getIter();
      elmevio.odl.intf.types.query.ForExpr iter2 = o2.getIter();
      if (iter1 == null) {
        return iter2 == null;
      }
      return iter2 != null && iter1.eq(iter2);
    }

    private static bool eqExpr(elmevio.odl.intf.types.query.AggregationExpr o1, elmevio.odl.intf.types.query.AggregationExpr o2) {
      elmevio.odl.intf.types.query.ValueExpr expr1 = o1.getExpr();
      elmevio.odl.intf.types.query.ValueExpr expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    private static bool eqAggrFunc(elmevio.odl.intf.types.query.AggregationExpr o1, elmevio.odl.intf.types.query.AggregationExpr o2) {
      elmevio.odl.intf.types.query.AggrFunction aggrFunc1 = o1.getAggrFunc();
      elmevio.odl.intf.types.query.AggrFunction aggrFunc2 = o2.getAggrFunc();
      if (aggrFunc1 == null) {
        return aggrFunc2 == null;
      }
      return aggrFunc2 != null && aggrFunc1.eq(aggrFunc2);
    }

    /// <summary>
    /// Produces text of the form {iter=..., expr=..., aggrFunc=...}, with the fields in declaration
    /// order and each rendered by its own ToString.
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
    /// Starts from TYPE_HASH and XORs in each field's hash plus a fixed per-field offset. The
    /// additions wrap around in C#'s default unchecked context. The result is cached in hash, so
    /// later calls return it without touching the fields.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= iter.GetHashCode() + -605955992;
        h ^= expr.GetHashCode() + -606070971;
        h ^= aggrFunc.GetHashCode() + 29377349;
        // If the XORs cancel out to 0, TYPE_HASH is stored instead. This keeps the cached value
        // nonzero, so the next call does not recompute it.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Reports this value as a struct, so the runtime reads its fields through schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new AggregationExpr.FieldTraverser(this);
    }

    /// <summary>
    /// Returns a fresh builder. A builder's state only moves forward, so each value needs its own.
    /// </summary>
    public static AggregationExpr.Constr constructor() {
      return new AggregationExpr.Constr();
    }

    public class Constr {
      /// <summary>
      /// Index of the next field to start, from 0 to 3. The field at next - 1 is the one whose
      /// sub-constructor may still be open.
      /// </summary>
      private int next;

      /// <summary>
      /// Set by FieldConstr.done. dispose refuses to build until it is true.
      /// </summary>
      private bool isDone;

      /// <summary>
      /// Each ...ConstrOrNull holds a sub-constructor only while that field is being filled.
      /// disposePrevious clears it after turning it into a value.
      /// </summary>
      private elmevio.odl.intf.types.query.ForExpr.Constr iterConstrOrNull;

      private elmevio.odl.intf.types.query.ValueExpr.Constr exprConstrOrNull;

      private elmevio.odl.intf.types.query.AggrFunction.Constr aggrFuncConstrOrNull;

      /// <summary>
      /// Finished field values, written by disposePrevious and read by dispose.
      /// </summary>
      private elmevio.odl.intf.types.query.ForExpr iterVal;

      private elmevio.odl.intf.types.query.ValueExpr exprVal;

      private elmevio.odl.intf.types.query.AggrFunction aggrFuncVal;

      public Constr() {
        next = 0;
        isDone = false;
        iterConstrOrNull = null;
        exprConstrOrNull = null;
        aggrFuncConstrOrNull = null;
      }

      /// <summary>
      /// Each call wraps this Constr in a new FieldConstr. All progress is kept in the Constr
      /// itself, so every wrapper sees the same state.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new AggregationExpr.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires done to have run. The collected values then pass through create, which checks
      /// once more that none is null.
      /// </summary>
      public virtual AggregationExpr dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return AggregationExpr.create(iterVal, exprVal, aggrFuncVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.odl.intf.types.query.AggregationExpr.Constr owner;

        /// <summary>
        /// Closes the field at next - 1 by disposing its sub-constructor into the matching ...Val
        /// field. For example, with next = 2 case 1 runs and stores exprConstrOrNull.dispose() in
        /// exprVal. With next = 0 nothing has been started, so case -1 does nothing.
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
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Trace of the first call: next is 0, disposePrevious does nothing, next becomes 1, and
        /// the untyped view of a new ForExpr builder is returned. The caller must fill that builder
        /// before the next call, because the next call disposes it. A fourth call disposes aggrFunc
        /// and then throws from the default case.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.iterConstrOrNull = elmevio.odl.intf.types.query.ForExpr.constructor();
              result = owner.iterConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.exprConstrOrNull = elmevio.odl.intf.types.query.ValueExpr.constructor();
              result = owner.exprConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.aggrFuncConstrOrNull = elmevio.odl.intf.types.query.AggrFunction.constructor();
              result = owner.aggrFuncConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field of this type has a default value, as FieldTraverser.isDefault also reports, so
        /// this method always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires that done has not run yet and that all three fields have been started (next ==
        /// 3). It then closes field 2, so after done every ...Val field is set and dispose can
        /// build the value.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(AggregationExpr.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-side counterpart of FieldConstr. It exposes the fields of one existing value using the
    /// index order that nextFieldConstr uses.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.odl.intf.types.query.AggregationExpr obj;

      /// <summary>
      /// Returns the field at fieldIndex as a SchemaTraverser: 0 gives iter, 1 gives expr, 2 gives
      /// aggrFunc. Any other index throws.
      /// </summary>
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
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// False for every index, because no field of this type has a default value.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(AggregationExpr obj) {
        this.obj = obj;
      }
    }
  }
}

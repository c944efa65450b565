/*
 * Holds an immutable five-field record, with valueExpr and expr of type ValueExpr, iter of type
 * ForExpr, cmpKind of type CmpExprKind and kind of type CmpManyKind, and connects it to the schema
 * runtime. create and the set* methods check their arguments with SchemaException.ensure and
 * return a new object; eq and the lazily cached GetHashCode cover all five fields. FieldTraverser
 * exposes the fields by index 0 to 4, and Constr with FieldConstr builds them in the same order,
 * which is also the order of create's parameters and of ToString.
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
  public class CmpManyExpr : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "CmpManyExpr";

    static CmpManyExpr() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Hash seed, and the value stored when the combined hash works out to 0, so that 0 in hash
    /// still means not computed.
    /// </summary>
    private const int TYPE_HASH = -444148678;

    private int hash;

    private readonly elmevio.fileformat.types.query.ValueExpr valueExpr;

    private readonly elmevio.fileformat.types.query.ForExpr iter;

    private readonly elmevio.fileformat.types.query.ValueExpr expr;

    private readonly elmevio.fileformat.types.query.CmpExprKind cmpKind;

    private readonly elmevio.fileformat.types.query.CmpManyKind kind;

    /// <summary>
    /// Private and reached only through create and the set* methods; leaves hash at 0 so it is
    /// computed on first use.
    /// </summary>
    private CmpManyExpr(elmevio.fileformat.types.query.ValueExpr valueExpr, elmevio.fileformat.types.query.ForExpr iter, elmevio.fileformat.types.query.ValueExpr expr, elmevio.fileformat.types.query.CmpExprKind cmpKind, elmevio.fileformat.types.query.CmpManyKind kind) {
      hash = 0;
      this.valueExpr = valueExpr;
      this.iter = iter;
      this.expr = expr;
      this.cmpKind = cmpKind;
      this.kind = kind;
    }

    /// <summary>
    /// Checks each of the five arguments for null via SchemaException.ensure, in parameter order;
    /// Constr.dispose passes its collected values through here too.
    /// </summary>
    public static elmevio.fileformat.types.query.CmpManyExpr create(elmevio.fileformat.types.query.ValueExpr valueExpr, elmevio.fileformat.types.query.ForExpr iter, elmevio.fileformat.types.query.ValueExpr expr, elmevio.fileformat.types.query.CmpExprKind cmpKind, elmevio.fileformat.types.query.CmpManyKind kind) {
      schema.runtime.err.SchemaException.ensure(valueExpr != null);
      schema.runtime.err.SchemaException.ensure(iter != null);
      schema.runtime.err.SchemaException.ensure(expr != null);
      schema.runtime.err.SchemaException.ensure(cmpKind != null);
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new CmpManyExpr(valueExpr, iter, expr, cmpKind, kind);
    }

    public virtual elmevio.fileformat.types.query.ValueExpr getValueExpr() {
      return valueExpr;
    }

    public virtual elmevio.fileformat.types.query.ForExpr getIter() {
      return iter;
    }

    public virtual elmevio.fileformat.types.query.ValueExpr getExpr() {
      return expr;
    }

    public virtual elmevio.fileformat.types.query.CmpExprKind getCmpKind() {
      return cmpKind;
    }

    public virtual elmevio.fileformat.types.query.CmpManyKind getKind() {
      return kind;
    }

    /// <summary>
    /// Each set* method checks only its new value and builds a fresh CmpManyExpr that reuses the
    /// other four references, leaving this one unchanged.
    /// </summary>
    public virtual elmevio.fileformat.types.query.CmpManyExpr setValueExpr(elmevio.fileformat.types.query.ValueExpr valueExpr) {
      schema.runtime.err.SchemaException.ensure(valueExpr != null);
      return new CmpManyExpr(valueExpr, iter, expr, cmpKind, kind);
    }

    public virtual elmevio.fileformat.types.query.CmpManyExpr setIter(elmevio.fileformat.types.query.ForExpr iter) {
      schema.runtime.err.SchemaException.ensure(iter != null);
      return new CmpManyExpr(valueExpr, iter, expr, cmpKind, kind);
    }

    public virtual elmevio.fileformat.types.query.CmpManyExpr setExpr(elmevio.fileformat.types.query.ValueExpr expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new CmpManyExpr(valueExpr, iter, expr, cmpKind, kind);
    }

    public virtual elmevio.fileformat.types.query.CmpManyExpr setCmpKind(elmevio.fileformat.types.query.CmpExprKind cmpKind) {
      schema.runtime.err.SchemaException.ensure(cmpKind != null);
      return new CmpManyExpr(valueExpr, iter, expr, cmpKind, kind);
    }

    public virtual elmevio.fileformat.types.query.CmpManyExpr setKind(elmevio.fileformat.types.query.CmpManyKind kind) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new CmpManyExpr(valueExpr, iter, expr, cmpKind, kind);
    }

    public override bool Equals(object obj) {
      return obj is CmpManyExpr && eq((CmpManyExpr) obj);
    }

    /// <summary>
    /// The same object is equal at once; otherwise the five field tests run in order and stop at
    /// the first mismatch.
    /// </summary>
    public virtual bool eq(CmpManyExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqValueExpr(this, obj) && eqIter(this, obj) && eqExpr(this, obj) && eqCmpKind(this, obj) && eqKind(this, obj);
    }

    /// <summary>
    /// Both null is equal and one null is not; otherwise ValueExpr.eq decides. The helpers below do
    /// the same with ForExpr.eq, ValueExpr.eq, CmpExprKind.eq and CmpManyKind.eq.
    /// </summary>
    private static bool eqValueExpr(elmevio.fileformat.types.query.CmpManyExpr o1, elmevio.fileformat.types.query.CmpManyExpr o2) {
      elmevio.fileformat.types.query.ValueExpr valueExpr1 = o1.getValueExpr();
      elmevio.fileformat.types.query.ValueExpr valueExpr2 = o2.getValueExpr();
      if (valueExpr1 == null) {
        return valueExpr2 == null;
      }
      return valueExpr2 != null && valueExpr1.eq(valueExpr2);
    }

    private static bool eqIter(elmevio.fileformat.types.query.CmpManyExpr o1, elmevio.fileformat.types.query.CmpManyExpr o2) {
      elmevio.fileformat.types.query.ForExpr iter1 = o1.getIter();
      elmevio.fileformat.types.query.ForExpr iter2 = o2.getIter();
      if (iter1 == null) {
        return iter2 == null;
      }
      return iter2 != null && iter1.eq(iter2);
    }

    private static bool eqExpr(elmevio.fileformat.types.query.CmpManyExpr o1, elmevio.fileformat.types.query.CmpManyExpr o2) {
      elmevio.fileformat.types.query.ValueExpr expr1 = o1.getExpr();
      elmevio.fileformat.types.query.ValueExpr expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    private static bool eqCmpKind(elmevio.fileformat.types.query.CmpManyExpr o1, elmevio.fileformat.types.query.CmpManyExpr o2) {
      elmevio.fileformat.types.query.CmpExprKind cmpKind1 = o1.getCmpKind();
      elmevio.fileformat.types.query.CmpExprKind cmpKind2 = o2.getCmpKind();
      if (cmpKind1 == null) {
        return cmpKind2 == null;
      }
      return cmpKind2 != null && cmpKind1.eq(cmpKind2);
    }

    private static bool eqKind(elmevio.fileformat.types.query.CmpManyExpr o1, elmevio.fileformat.types.query.CmpManyExpr o2) {
      elmevio.fileformat.types.query.CmpManyKind kind1 = o1.getKind();
      elmevio.fileformat.types.query.CmpManyKind kind2 = o2.getKind();
      if (kind1 == null) {
        return kind2 == null;
      }
      return kind2 != null && kind1.eq(kind2);
    }

    /// <summary>
    /// Emits {valueExpr=..., iter=..., expr=..., cmpKind=..., kind=...} in field order, using each
    /// field's own string form.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("valueExpr=");
      buffer.append((object) getValueExpr());
      buffer.append(", ");
      buffer.append("iter=");
      buffer.append((object) getIter());
      buffer.append(", ");
      buffer.append("expr=");
      buffer.append((object) getExpr());
      buffer.append(", ");
      buffer.append("cmpKind=");
      buffer.append((object) getCmpKind());
      buffer.append(", ");
      buffer.append("kind=");
      buffer.append((object) getKind());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// On the first call, TYPE_HASH is XORed with each field's hash plus its own offset; valueExpr
    /// and expr get different offsets, so swapping those two can change the result. A computed 0 is
    /// replaced by TYPE_HASH before it is cached.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= valueExpr.GetHashCode() + -2419786;
        h ^= iter.GetHashCode() + -605955992;
        h ^= expr.GetHashCode() + -606070971;
        h ^= cmpKind.GetHashCode() + -1508770134;
        h ^= kind.GetHashCode() + -605906716;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Declares the struct shape; the matching accessor is schemaStructTrav below.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new CmpManyExpr.FieldTraverser(this);
    }

    public static CmpManyExpr.Constr constructor() {
      return new CmpManyExpr.Constr();
    }

    /// <summary>
    /// Builder state: next counts how many of the five fields have been started, the *ConstrOrNull
    /// field of the current field holds its open sub-constructor, and each finished value moves
    /// into its *Val field. Only one sub-constructor is open at a time, because opening a field
    /// first closes the previous one.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.query.ValueExpr.Constr valueExprConstrOrNull;

      private elmevio.fileformat.types.query.ForExpr.Constr iterConstrOrNull;

      private elmevio.fileformat.types.query.ValueExpr.Constr exprConstrOrNull;

      private elmevio.fileformat.types.query.CmpExprKind.Constr cmpKindConstrOrNull;

      private elmevio.fileformat.types.query.CmpManyKind.Constr kindConstrOrNull;

      private elmevio.fileformat.types.query.ValueExpr valueExprVal;

      private elmevio.fileformat.types.query.ForExpr iterVal;

      private elmevio.fileformat.types.query.ValueExpr exprVal;

      private elmevio.fileformat.types.query.CmpExprKind cmpKindVal;

      private elmevio.fileformat.types.query.CmpManyKind kindVal;

      public Constr() {
        next = 0;
        isDone = false;
        valueExprConstrOrNull = null;
        iterConstrOrNull = null;
        exprConstrOrNull = null;
        cmpKindConstrOrNull = null;
        kindConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new CmpManyExpr.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only once FieldConstr.done has set isDone; builds through create, so the null checks
      /// apply again.
      /// </summary>
      public virtual CmpManyExpr dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return CmpManyExpr.create(valueExprVal, iterVal, exprVal, cmpKindVal, kindVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.query.CmpManyExpr.Constr owner;

        /// <summary>
        /// Closes the sub-constructor of field next-1 and moves its result into the matching *Val
        /// field. With next at 4 (valueExpr, iter, expr and cmpKind started), case 3 disposes
        /// cmpKindConstrOrNull into cmpKindVal; with next at 0 nothing is open and case -1 does
        /// nothing.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.valueExprConstrOrNull);
              owner.valueExprVal = owner.valueExprConstrOrNull.dispose();
              owner.valueExprConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.iterConstrOrNull);
              owner.iterVal = owner.iterConstrOrNull.dispose();
              owner.iterConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.exprConstrOrNull);
              owner.exprVal = owner.exprConstrOrNull.dispose();
              owner.exprConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.cmpKindConstrOrNull);
              owner.cmpKindVal = owner.cmpKindConstrOrNull.dispose();
              owner.cmpKindConstrOrNull = null;
              break;
            case 4 :
              schema.runtime.err.SchemaException.errN(owner.kindConstrOrNull);
              owner.kindVal = owner.kindConstrOrNull.dispose();
              owner.kindConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// The previous field is closed before next advances; then a new constructor for field
        /// number field is stored and returned in untyped form. Fields 0 and 2 use ValueExpr's
        /// builder, 1 uses ForExpr's, 3 uses CmpExprKind's and 4 uses CmpManyKind's.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.valueExprConstrOrNull = elmevio.fileformat.types.query.ValueExpr.constructor();
              result = owner.valueExprConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.iterConstrOrNull = elmevio.fileformat.types.query.ForExpr.constructor();
              result = owner.iterConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.exprConstrOrNull = elmevio.fileformat.types.query.ValueExpr.constructor();
              result = owner.exprConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.cmpKindConstrOrNull = elmevio.fileformat.types.query.CmpExprKind.constructor();
              result = owner.cmpKindConstrOrNull.asUntyped();
              break;
            case 4 :
              owner.kindConstrOrNull = elmevio.fileformat.types.query.CmpManyKind.constructor();
              result = owner.kindConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// No field is optional or has a default, so both skip methods end in
        /// SchemaException.err(); skipNextOptField still closes the previous field and advances
        /// next first.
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
        /// Requires all five fields to be started (next is 5) and done not yet called; the closing
        /// disposePrevious collects kind, which no further nextFieldConstr call would close.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 5);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(CmpManyExpr.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Maps indexes 0 to 4 to the same fields, in the same order, as nextFieldConstr, and any other
    /// index throws. Reordering the fields means updating this switch, both builder switches and
    /// create together.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.query.CmpManyExpr obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getValueExpr();
            break;
          case 1 :
            result = obj.getIter();
            break;
          case 2 :
            result = obj.getExpr();
            break;
          case 3 :
            result = obj.getCmpKind();
            break;
          case 4 :
            result = obj.getKind();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Every field is required, so no index reports a default.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(CmpManyExpr obj) {
        this.obj = obj;
      }
    }
  }
}

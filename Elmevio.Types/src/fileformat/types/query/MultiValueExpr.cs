/*
 * Represents an immutable schema struct that pairs a list of operand expressions with the kind of
 * multi-operand operation applied to them. Both fields are required and non-null, which create and
 * the copy-with setters enforce. Constr and its FieldConstr build an instance in the fixed field
 * order exprs then kind. Each field is filled through a nested constructor from the field's own
 * type and finished when the next field starts or when done runs. FieldTraverser returns the field
 * objects themselves, since both are schema traversers. Equality compares both fields, and the
 * hash is cached once computed.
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
  public class MultiValueExpr : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "MultiValueExpr";

    static MultiValueExpr() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 605128173;

    private int hash;

    private readonly elmevio.fileformat.types.query.ValueExprs exprs;

    private readonly elmevio.fileformat.types.query.MultiExprKind kind;

    private MultiValueExpr(elmevio.fileformat.types.query.ValueExprs exprs, elmevio.fileformat.types.query.MultiExprKind kind) {
      hash = 0;
      this.exprs = exprs;
      this.kind = kind;
    }

    /// <summary>
    /// Rejects a null exprs or kind, so every instance has both fields set; the getters and hashing
    /// rely on that.
    /// </summary>
    public static elmevio.fileformat.types.query.MultiValueExpr create(elmevio.fileformat.types.query.ValueExprs exprs, elmevio.fileformat.types.query.MultiExprKind kind) {
      schema.runtime.err.SchemaException.ensure(exprs != null);
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new MultiValueExpr(exprs, kind);
    }

    public virtual elmevio.fileformat.types.query.ValueExprs getExprs() {
      return exprs;
    }

    public virtual elmevio.fileformat.types.query.MultiExprKind getKind() {
      return kind;
    }

    /// <summary>
    /// Each setter keeps the other field and returns a new instance after the same null check
    /// create uses.
    /// </summary>
    public virtual elmevio.fileformat.types.query.MultiValueExpr setExprs(elmevio.fileformat.types.query.ValueExprs exprs) {
      schema.runtime.err.SchemaException.ensure(exprs != null);
      return new MultiValueExpr(exprs, kind);
    }

    public virtual elmevio.fileformat.types.query.MultiValueExpr setKind(elmevio.fileformat.types.query.MultiExprKind kind) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new MultiValueExpr(exprs, kind);
    }

    public override bool Equals(object obj) {
      return obj is MultiValueExpr && eq((MultiValueExpr) obj);
    }

    /// <summary>
    /// Compares exprs with ValueExprs.eq and kind with MultiExprKind.eq, after a null check and a
    /// reference shortcut.
    /// </summary>
    public virtual bool eq(MultiValueExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqExprs(this, obj) && eqKind(this, obj);
    }

    private static bool eqExprs(elmevio.fileformat.types.query.MultiValueExpr o1, elmevio.fileformat.types.query.MultiValueExpr o2) {
      elmevio.fileformat.types.query.ValueExprs exprs1 = o1.getExprs();
      elmevio.fileformat.types.query.ValueExprs exprs2 = o2.getExprs();
      if (exprs1 == null) {
        return exprs2 == null;
      }
      return exprs2 != null && exprs1.eq(exprs2);
    }

    private static bool eqKind(elmevio.fileformat.types.query.MultiValueExpr o1, elmevio.fileformat.types.query.MultiValueExpr o2) {
      elmevio.fileformat.types.query.MultiExprKind kind1 = o1.getKind();
      elmevio.fileformat.types.query.MultiExprKind kind2 = o2.getKind();
      if (kind1 == null) {
        return kind2 == null;
      }
      return kind2 != null && kind1.eq(kind2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("exprs=");
      buffer.append((object) getExprs());
      buffer.append(", ");
      buffer.append("kind=");
      buffer.append((object) getKind());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Combines both field hashes with the type constant. The fields are readonly, so caching is
    /// stable, and a zero result is swapped for TYPE_HASH so the cache test keeps working.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= exprs.GetHashCode() + -1608330802;
        h ^= kind.GetHashCode() + -605906716;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new MultiValueExpr.FieldTraverser(this);
    }

    public static MultiValueExpr.Constr constructor() {
      return new MultiValueExpr.Constr();
    }

    /// <summary>
    /// Same layout as the other struct constructors: next counts fields started, the ConstrOrNull
    /// fields hold the nested constructor in progress, and the Val fields keep finished values.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.query.ValueExprs.Constr exprsConstrOrNull;

      private elmevio.fileformat.types.query.MultiExprKind.Constr kindConstrOrNull;

      private elmevio.fileformat.types.query.ValueExprs exprsVal;

      private elmevio.fileformat.types.query.MultiExprKind kindVal;

      public Constr() {
        next = 0;
        isDone = false;
        exprsConstrOrNull = null;
        kindConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new MultiValueExpr.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires done; create then repeats the non-null checks on the two finished values.
      /// </summary>
      public virtual MultiValueExpr dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return MultiValueExpr.create(exprsVal, kindVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.query.MultiValueExpr.Constr owner;

        /// <summary>
        /// Finishes field next-1: index 0 disposes the ValueExprs constructor and index 1 the
        /// MultiExprKind constructor, each of which must itself be complete at that point.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.exprsConstrOrNull);
              owner.exprsVal = owner.exprsConstrOrNull.dispose();
              owner.exprsConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.kindConstrOrNull);
              owner.kindVal = owner.kindConstrOrNull.dispose();
              owner.kindConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Fields are handed out strictly in order. The first call creates the ValueExprs
        /// constructor and sets next to 1. The second finishes exprs, creates the MultiExprKind
        /// constructor and sets next to 2. Any further call throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.exprsConstrOrNull = elmevio.fileformat.types.query.ValueExprs.constructor();
              result = owner.exprsConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.kindConstrOrNull = elmevio.fileformat.types.query.MultiExprKind.constructor();
              result = owner.kindConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Neither field is optional or defaulted, so both skip methods end in an exception.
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
        /// Requires both fields started, finishes kind, and marks the build done; a repeated call
        /// fails the isDone check.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(MultiValueExpr.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.query.MultiValueExpr obj;

      /// <summary>
      /// Index 0 is exprs and index 1 is kind, the same order FieldConstr uses; other indexes
      /// throw.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getExprs();
            break;
          case 1 :
            result = obj.getKind();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(MultiValueExpr obj) {
        this.obj = obj;
      }
    }
  }
}

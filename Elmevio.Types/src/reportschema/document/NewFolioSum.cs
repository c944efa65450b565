/*
 * Immutable record of a query variable reference (expr) and a FolioSumKind, both required to be
 * non-null; setters return copies. Constr builds a value field by field for a generic schema
 * reader. Each nextFieldConstr call finishes the field started before it and hands out a builder
 * for the next one. done finishes the last field and seals the builder, and dispose then creates
 * the record through create. FieldTraverser exposes the two fields to generic schema walkers as
 * indexes 0 and 1, the same order the builder uses.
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
  public class NewFolioSum : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "NewFolioSum";

    static NewFolioSum() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    private const int TYPE_HASH = -1071355390;

    /// <summary>
    /// Cached hash; 0 means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.odl.intf.types.query.RSQueryVarRef expr;

    private readonly elmevio.reportschema.document.FolioSumKind kind;

    private NewFolioSum(elmevio.odl.intf.types.query.RSQueryVarRef expr, elmevio.reportschema.document.FolioSumKind kind) {
      hash = 0;
      this.expr = expr;
      this.kind = kind;
    }

    /// <summary>
    /// Together with the setters, this is the only way to reach the private constructor. Its null
    /// checks mean expr and kind are never null, which lets GetHashCode call both without null
    /// checks.
    /// </summary>
    public static elmevio.reportschema.document.NewFolioSum create(elmevio.odl.intf.types.query.RSQueryVarRef expr, elmevio.reportschema.document.FolioSumKind kind) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new NewFolioSum(expr, kind);
    }

    public virtual elmevio.odl.intf.types.query.RSQueryVarRef getExpr() {
      return expr;
    }

    public virtual elmevio.reportschema.document.FolioSumKind getKind() {
      return kind;
    }

    public virtual elmevio.reportschema.document.NewFolioSum setExpr(elmevio.odl.intf.types.query.RSQueryVarRef expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new NewFolioSum(expr, kind);
    }

    public virtual elmevio.reportschema.document.NewFolioSum setKind(elmevio.reportschema.document.FolioSumKind kind) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new NewFolioSum(expr, kind);
    }

    public override bool Equals(object obj) {
      return obj is NewFolioSum && eq((NewFolioSum) obj);
    }

    /// <summary>
    /// Compares expr and kind through their own eq methods; both must match.
    /// </summary>
    public virtual bool eq(NewFolioSum obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqExpr(this, obj) && eqKind(this, obj);
    }

    private static bool eqExpr(elmevio.reportschema.document.NewFolioSum o1, elmevio.reportschema.document.NewFolioSum o2) {
      elmevio.odl.intf.types.query.RSQueryVarRef expr1 = o1.getExpr();
      elmevio.odl.intf.types.query.RSQueryVarRef expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    private static bool eqKind(elmevio.reportschema.document.NewFolioSum o1, elmevio.reportschema.document.NewFolioSum o2) {
      elmevio.reportschema.document.FolioSumKind kind1 = o1.getKind();
      elmevio.reportschema.document.FolioSumKind kind2 = o2.getKind();
      if (kind1 == null) {
        return kind2 == null;
      }
      return kind2 != null && kind1.eq(kind2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("expr=");
      buffer.append((object) getExpr());
      buffer.append(", ");
      buffer.append("kind=");
      buffer.append((object) getKind());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Mixes both field hashes into TYPE_HASH, each offset by its own constant. A 0 result is
    /// replaced by TYPE_HASH, so 0 stays free as the cache marker.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= expr.GetHashCode() + -606070971;
        h ^= kind.GetHashCode() + -605906716;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new NewFolioSum.FieldTraverser(this);
    }

    public static NewFolioSum.Constr constructor() {
      return new NewFolioSum.Constr();
    }

    /// <summary>
    /// next counts the fields started so far (0 to 2). The OrNull fields hold the builder for the
    /// field in progress and are cleared once it is disposed into exprVal or kindVal. For example:
    /// the first nextFieldConstr returns the expr builder and sets next to 1. The second disposes
    /// it and returns the kind builder, setting next to 2. done then disposes kind and sets isDone.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.odl.intf.types.query.RSQueryVarRef.Constr exprConstrOrNull;

      private elmevio.reportschema.document.FolioSumKind.Constr kindConstrOrNull;

      private elmevio.odl.intf.types.query.RSQueryVarRef exprVal;

      private elmevio.reportschema.document.FolioSumKind kindVal;

      public Constr() {
        next = 0;
        isDone = false;
        exprConstrOrNull = null;
        kindConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new NewFolioSum.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires done to have run first. create then checks again that both values are non-null.
      /// </summary>
      public virtual NewFolioSum dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return NewFolioSum.create(exprVal, kindVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.document.NewFolioSum.Constr owner;

        /// <summary>
        /// Finishes the field at index next - 1. A value of -1 means no field has started yet, 0
        /// disposes the expr builder and 1 disposes the kind builder. The builder is cleared
        /// afterwards so the same field is never disposed twice.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.exprConstrOrNull);
              owner.exprVal = owner.exprConstrOrNull.dispose();
              owner.exprConstrOrNull = null;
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
        /// Finishing the previous field first is what moves its value into exprVal or kindVal. A
        /// third call throws in the default case, after next has already been advanced.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.exprConstrOrNull = elmevio.odl.intf.types.query.RSQueryVarRef.constructor();
              result = owner.exprConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.kindConstrOrNull = elmevio.reportschema.document.FolioSumKind.constructor();
              result = owner.kindConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Skipping is rejected: this always throws, but only after finishing the previous field
        /// and advancing next.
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
        /// Requires both fields to have been started (next == 2) and done not to have been called
        /// yet. It then disposes the kind builder.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(NewFolioSum.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.document.NewFolioSum obj;

      /// <summary>
      /// Returns the field values directly as traversers: index 0 is expr and 1 is kind. Any other
      /// index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getExpr();
            break;
          case 1 :
            result = obj.getKind();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field reports holding a default value.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(NewFolioSum obj) {
        this.obj = obj;
      }
    }
  }
}

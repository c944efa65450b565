/*
 * Pairs a string id with an ExprKind in an immutable two-field record. create and the setters both
 * require non-null fields, and the setters return a new instance rather than changing this one.
 * Constr builds the record in field order through FieldConstr: each call to nextFieldConstr closes
 * the previous field's builder before it opens the next, done closes the last one, and dispose
 * then calls create. FieldTraverser exposes the same two fields by index, wrapping the id as a
 * simple string and handing back the ExprKind directly.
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
  /// <summary>
  /// Immutable record whose id and expr are both required; equality and hashing cover both fields.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ExprWithId : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ExprWithId";

    static ExprWithId() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    private const int TYPE_HASH = -212003082;

    private int hash;

    private readonly string id;

    private readonly elmevio.reportschema.document.ExprKind expr;

    /// <summary>
    /// Private and unchecked; create and the setters do the null checks before calling it.
    /// </summary>
    private ExprWithId(string id, elmevio.reportschema.document.ExprKind expr) {
      hash = 0;
      this.id = id;
      this.expr = expr;
    }

    public static elmevio.reportschema.document.ExprWithId create(string id, elmevio.reportschema.document.ExprKind expr) {
      schema.runtime.err.SchemaException.ensure(id != null);
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new ExprWithId(id, expr);
    }

    public virtual string getId() {
      return id;
    }

    public virtual elmevio.reportschema.document.ExprKind getExpr() {
      return expr;
    }

    /// <summary>
    /// Copies expr into a new instance with the given id; this instance is unchanged.
    /// </summary>
    public virtual elmevio.reportschema.document.ExprWithId setId(string id) {
      schema.runtime.err.SchemaException.ensure(id != null);
      return new ExprWithId(id, expr);
    }

    public virtual elmevio.reportschema.document.ExprWithId setExpr(elmevio.reportschema.document.ExprKind expr) {
      schema.runtime.err.SchemaException.ensure(expr != null);
      return new ExprWithId(id, expr);
    }

    public override bool Equals(object obj) {
      return obj is ExprWithId && eq((ExprWithId) obj);
    }

    /// <summary>
    /// Equal when the ids match by string value and the ExprKind values are eq; a null argument
    /// gives false.
    /// </summary>
    public virtual bool eq(ExprWithId obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqId(this, obj) && eqExpr(this, obj);
    }

    private static bool eqId(elmevio.reportschema.document.ExprWithId o1, elmevio.reportschema.document.ExprWithId o2) {
      string id1 = o1.getId();
      string id2 = o2.getId();
      if (id1 == null) {
        return id2 == null;
      }
      return id2 != null && com.ms.vjsharp.lang.StringImpl.equals(id1, (object) id2);
    }

    private static bool eqExpr(elmevio.reportschema.document.ExprWithId o1, elmevio.reportschema.document.ExprWithId o2) {
      elmevio.reportschema.document.ExprKind expr1 = o1.getExpr();
      elmevio.reportschema.document.ExprKind expr2 = o2.getExpr();
      if (expr1 == null) {
        return expr2 == null;
      }
      return expr2 != null && expr1.eq(expr2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("id=");
      buffer.append(getId());
      buffer.append(", ");
      buffer.append("expr=");
      buffer.append((object) getExpr());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in each field's hash offset by its own constant. The result
    /// is cached, with TYPE_HASH stored instead of 0 so the cache does not read as empty.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(id) + -1345880469;
        h ^= expr.GetHashCode() + -606070971;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new ExprWithId.FieldTraverser(this);
    }

    public static ExprWithId.Constr constructor() {
      return new ExprWithId.Constr();
    }

    /// <summary>
    /// Builder for the two fields in fixed order, 0 id then 1 expr. next counts the fields opened
    /// so far, and isDone is set by FieldConstr.done.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr idConstrOrNull;

      private elmevio.reportschema.document.ExprKind.Constr exprConstrOrNull;

      /// <summary>
      /// Values collected from the finished field builders and passed to create by dispose.
      /// </summary>
      private string idVal;

      private elmevio.reportschema.document.ExprKind exprVal;

      public Constr() {
        next = 0;
        isDone = false;
        idConstrOrNull = null;
        exprConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ExprWithId.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires done first. create then checks again that neither collected value is null.
      /// </summary>
      public virtual ExprWithId dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return ExprWithId.create(idVal, exprVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.document.ExprWithId.Constr owner;

        /// <summary>
        /// Finalizes the builder of the field opened last, index next - 1. For example, before any
        /// field next is 0, so -1 does nothing; after the id was opened next is 1, so the
        /// SimpleConstr is disposed into idVal; after expr next is 2 and exprVal is filled. Each
        /// builder is cleared once consumed.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.idConstrOrNull);
              owner.idVal = owner.idConstrOrNull.dispose().asString();
              owner.idConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.exprConstrOrNull);
              owner.exprVal = owner.exprConstrOrNull.dispose();
              owner.exprConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Trace: the first call disposes nothing, moves next from 0 to 1 and returns a
        /// SimpleConstr for id. The second call stores idVal, moves next to 2 and returns the
        /// ExprKind builder's untyped view. A third call throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.idConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.idConstrOrNull;
              break;
            case 1 :
              owner.exprConstrOrNull = elmevio.reportschema.document.ExprKind.constructor();
              result = owner.exprConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Neither field is optional, so skipping ends in an exception.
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
        /// Needs both fields opened (next == 2) and done not already called; the disposePrevious
        /// call then stores exprVal, which would otherwise stay unset.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(ExprWithId.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.document.ExprWithId obj;

      /// <summary>
      /// Index 0 wraps the id in IdTraverser because a string is not a SchemaTraverser. Index 1
      /// returns the ExprKind itself, and any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new ExprWithId.FieldTraverser.IdTraverser(this);
            break;
          case 1 :
            result = obj.getExpr();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Neither field has a default, so this is false for every index.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(ExprWithId obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Presents the record's id as a simple string value by reading getId through the owning
      /// FieldTraverser.
      /// </summary>
      public class IdTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.document.ExprWithId.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getId());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public IdTraverser(ExprWithId.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

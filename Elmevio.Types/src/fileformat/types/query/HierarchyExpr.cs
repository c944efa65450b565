/*
 * Holds an immutable record with two required fields, an EnvRef and a HierarchyExprKind, and
 * exposes it to the schema runtime as a struct. create and the set methods reject null fields and
 * return new instances, so replacing one field keeps the other. Constr fills the fields in a fixed
 * order, field 0 envRef then field 1 kind, through FieldConstr, which disposes each field's
 * constructor when the next is opened or done is called. dispose passes both values to create, and
 * FieldTraverser reads the fields back by the same indices.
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
  public class HierarchyExpr : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "HierarchyExpr";

    static HierarchyExpr() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Starting value of the hash and the replacement for a computed hash of zero, which would
    /// otherwise look uncached.
    /// </summary>
    private const int TYPE_HASH = 1629801898;

    private int hash;

    private readonly elmevio.fileformat.types.query.EnvRef envRef;

    private readonly elmevio.fileformat.types.query.HierarchyExprKind kind;

    /// <summary>
    /// Performs no checks itself; create, setEnvRef and setKind check for null before calling it,
    /// and Constr.dispose goes through create.
    /// </summary>
    private HierarchyExpr(elmevio.fileformat.types.query.EnvRef envRef, elmevio.fileformat.types.query.HierarchyExprKind kind) {
      hash = 0;
      this.envRef = envRef;
      this.kind = kind;
    }

    public static elmevio.fileformat.types.query.HierarchyExpr create(elmevio.fileformat.types.query.EnvRef envRef, elmevio.fileformat.types.query.HierarchyExprKind kind) {
      schema.runtime.err.SchemaException.ensure(envRef != null);
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new HierarchyExpr(envRef, kind);
    }

    public virtual elmevio.fileformat.types.query.EnvRef getEnvRef() {
      return envRef;
    }

    public virtual elmevio.fileformat.types.query.HierarchyExprKind getKind() {
      return kind;
    }

    /// <summary>
    /// Returns a copy with envRef replaced and kind carried over.
    /// </summary>
    public virtual elmevio.fileformat.types.query.HierarchyExpr setEnvRef(elmevio.fileformat.types.query.EnvRef envRef) {
      schema.runtime.err.SchemaException.ensure(envRef != null);
      return new HierarchyExpr(envRef, kind);
    }

    public virtual elmevio.fileformat.types.query.HierarchyExpr setKind(elmevio.fileformat.types.query.HierarchyExprKind kind) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new HierarchyExpr(envRef, kind);
    }

    public override bool Equals(object obj) {
      return obj is HierarchyExpr && eq((HierarchyExpr) obj);
    }

    public virtual bool eq(HierarchyExpr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Compares the fields through their own eq methods, envRef first; eqEnvRef and eqKind count
      // two null fields as equal.
      return eqEnvRef(this, obj) && eqKind(this, obj);
    }

    private static bool eqEnvRef(elmevio.fileformat.types.query.HierarchyExpr o1, elmevio.fileformat.types.query.HierarchyExpr o2) {
      elmevio.fileformat.types.query.EnvRef envRef1 = o1.getEnvRef();
      elmevio.fileformat.types.query.EnvRef envRef2 = o2.getEnvRef();
      if (envRef1 == null) {
        return envRef2 == null;
      }
      return envRef2 != null && envRef1.eq(envRef2);
    }

    private static bool eqKind(elmevio.fileformat.types.query.HierarchyExpr o1, elmevio.fileformat.types.query.HierarchyExpr o2) {
      elmevio.fileformat.types.query.HierarchyExprKind kind1 = o1.getKind();
      elmevio.fileformat.types.query.HierarchyExprKind kind2 = o2.getKind();
      if (kind1 == null) {
        return kind2 == null;
      }
      return kind2 != null && kind1.eq(kind2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("envRef=");
      buffer.append((object) getEnvRef());
      buffer.append(", ");
      buffer.append("kind=");
      buffer.append((object) getKind());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // h = TYPE_HASH ^ (envRef hash + 1672265142) ^ (kind hash - 605906716), computed once and
        // cached.
        h ^= envRef.GetHashCode() + 1672265142;
        h ^= kind.GetHashCode() + -605906716;
        // A zero result is stored as TYPE_HASH so the cache test above keeps working.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new HierarchyExpr.FieldTraverser(this);
    }

    public static HierarchyExpr.Constr constructor() {
      return new HierarchyExpr.Constr();
    }

    public class Constr {
      /// <summary>
      /// Number of fields opened so far (0, 1 or 2); the field currently being filled is next-1.
      /// </summary>
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.query.EnvRef.Constr envRefConstrOrNull;

      private elmevio.fileformat.types.query.HierarchyExprKind.Constr kindConstrOrNull;

      /// <summary>
      /// Values of fields whose constructors have been disposed; both are set once done has run.
      /// </summary>
      private elmevio.fileformat.types.query.EnvRef envRefVal;

      private elmevio.fileformat.types.query.HierarchyExprKind kindVal;

      public Constr() {
        next = 0;
        isDone = false;
        envRefConstrOrNull = null;
        kindConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new HierarchyExpr.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Builds through create, so a field value that came back null is still rejected there.
      /// </summary>
      public virtual HierarchyExpr dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return HierarchyExpr.create(envRefVal, kindVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.query.HierarchyExpr.Constr owner;

        /// <summary>
        /// Disposes the constructor of field next-1: with next 0 nothing is open, 1 means envRef, 2
        /// means kind; the constructor is then cleared so it is disposed only once.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.envRefConstrOrNull);
              owner.envRefVal = owner.envRefConstrOrNull.dispose();
              owner.envRefConstrOrNull = null;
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
        /// Closes the previous field, then opens field next. Trace: the first call disposes
        /// nothing, opens envRef and sets next to 1; the second stores envRefVal, opens kind and
        /// sets next to 2; a third call throws in the default branch.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.envRefConstrOrNull = elmevio.fileformat.types.query.EnvRef.constructor();
              result = owner.envRefConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.kindConstrOrNull = elmevio.fileformat.types.query.HierarchyExprKind.constructor();
              result = owner.kindConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Neither field is optional: after closing the previous field and advancing next, this
        /// always throws.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default, so skipping to one always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires that done has not run and that both fields were opened (next == 2); it then
        /// disposes the kind constructor so kindVal is set before dispose reads it.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(HierarchyExpr.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.query.HierarchyExpr obj;

      /// <summary>
      /// Indices follow construction order: 0 gives envRef, 1 gives kind, any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getEnvRef();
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
      /// No field has a default value, so every index reports false.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(HierarchyExpr obj) {
        this.obj = obj;
      }
    }
  }
}

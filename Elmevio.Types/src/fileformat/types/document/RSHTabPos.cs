/*
 * Holds an immutable pair of an RSHPosType kind and a Length position; create and both setters
 * require them non-null. The setters return a new RSHTabPos with one field replaced, so a value
 * never changes after construction apart from its cached hash. Constr builds a value field by
 * field: the schema runtime asks for a kind builder, then a pos builder, then calls done, and
 * dispose passes the collected fields to create. FieldTraverser exposes the same two fields as
 * indexes 0 and 1.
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
  public class RSHTabPos : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSHTabPos";

    static RSHTabPos() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -1584822394;

    /// <summary>
    /// Lazily computed hash. 0 means not yet computed, so GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.document.RSHPosType kind;

    private readonly elmevio.fileformat.types.@base.Length pos;

    /// <summary>
    /// Performs no null checks. create and the setters do the checking before they call it.
    /// </summary>
    private RSHTabPos(elmevio.fileformat.types.document.RSHPosType kind, elmevio.fileformat.types.@base.Length pos) {
      hash = 0;
      this.kind = kind;
      this.pos = pos;
    }

    public static elmevio.fileformat.types.document.RSHTabPos create(elmevio.fileformat.types.document.RSHPosType kind, elmevio.fileformat.types.@base.Length pos) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      schema.runtime.err.SchemaException.ensure(pos != null);
      return new RSHTabPos(kind, pos);
    }

    public virtual elmevio.fileformat.types.document.RSHPosType getKind() {
      return kind;
    }

    public virtual elmevio.fileformat.types.@base.Length getPos() {
      return pos;
    }

    /// <summary>
    /// Returns a new value with the given kind and the same pos. This value is left as it is.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSHTabPos setKind(elmevio.fileformat.types.document.RSHPosType kind) {
      schema.runtime.err.SchemaException.ensure(kind != null);
      return new RSHTabPos(kind, pos);
    }

    public virtual elmevio.fileformat.types.document.RSHTabPos setPos(elmevio.fileformat.types.@base.Length pos) {
      schema.runtime.err.SchemaException.ensure(pos != null);
      return new RSHTabPos(kind, pos);
    }

    public override bool Equals(object obj) {
      return obj is RSHTabPos && eq((RSHTabPos) obj);
    }

    /// <summary>
    /// Null is unequal and the same reference is equal at once. Otherwise kind and pos must both
    /// match through their own eq methods.
    /// </summary>
    public virtual bool eq(RSHTabPos obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqKind(this, obj) && eqPos(this, obj);
    }

    /// <summary>
    /// Handles null kinds, though create and the setters never let one through. Two nulls count as
    /// equal.
    /// </summary>
    private static bool eqKind(elmevio.fileformat.types.document.RSHTabPos o1, elmevio.fileformat.types.document.RSHTabPos o2) {
      elmevio.fileformat.types.document.RSHPosType kind1 = o1.getKind();
      elmevio.fileformat.types.document.RSHPosType kind2 = o2.getKind();
      if (kind1 == null) {
        return kind2 == null;
      }
      return kind2 != null && kind1.eq(kind2);
    }

    private static bool eqPos(elmevio.fileformat.types.document.RSHTabPos o1, elmevio.fileformat.types.document.RSHTabPos o2) {
      elmevio.fileformat.types.@base.Length pos1 = o1.getPos();
      elmevio.fileformat.types.@base.Length pos2 = o2.getPos();
      if (pos1 == null) {
        return pos2 == null;
      }
      return pos2 != null && pos1.eq(pos2);
    }

    /// <summary>
    /// Produces text of the form {kind=right, pos=...}, where each part is the field's own
    /// ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("kind=");
      buffer.append((object) getKind());
      buffer.append(", ");
      buffer.append("pos=");
      buffer.append((object) getPos());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs TYPE_HASH with each field's hash, each offset by its own constant first. Both fields
    /// are used directly, relying on create's non-null checks. If the XOR comes out as 0, TYPE_HASH
    /// is stored instead, so 0 keeps meaning not computed and the hash is not recomputed on every
    /// call.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= kind.GetHashCode() + -605906716;
        h ^= pos.GetHashCode() + 1227385604;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSHTabPos.FieldTraverser(this);
    }

    public static RSHTabPos.Constr constructor() {
      return new RSHTabPos.Constr();
    }

    /// <summary>
    /// next counts the fields whose builder has been handed out, from 0 to 2. isDone is set by
    /// FieldConstr.done, and dispose requires it.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.document.RSHPosType.Constr kindConstrOrNull;

      private elmevio.fileformat.types.@base.Length.Constr posConstrOrNull;

      private elmevio.fileformat.types.document.RSHPosType kindVal;

      private elmevio.fileformat.types.@base.Length posVal;

      public Constr() {
        next = 0;
        isDone = false;
        kindConstrOrNull = null;
        posConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSHTabPos.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Values come from the finished field builders. create rejects a null kind or pos, so a
      /// missing field fails here.
      /// </summary>
      public virtual RSHTabPos dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSHTabPos.create(kindVal, posVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSHTabPos.Constr owner;

        /// <summary>
        /// Finishes the field started last, at index next - 1. That builder's dispose result is
        /// stored in kindVal or posVal and the builder reference is dropped. With next at 0 nothing
        /// has been started, so case -1 does nothing.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.kindConstrOrNull);
              owner.kindVal = owner.kindConstrOrNull.dispose();
              owner.kindConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.posConstrOrNull);
              owner.posVal = owner.posConstrOrNull.dispose();
              owner.posConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Trace: the first call, with next 0, finishes nothing, sets next to 1 and returns a kind
        /// builder. The second call finishes kind into kindVal, sets next to 2 and returns a pos
        /// builder. A third call finishes pos, then throws in the default branch because there is
        /// no field 2.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.kindConstrOrNull = elmevio.fileformat.types.document.RSHPosType.constructor();
              result = owner.kindConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.posConstrOrNull = elmevio.fileformat.types.@base.Length.constructor();
              result = owner.posConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Advances next and then always throws, since both fields are required. The increment to
        /// next remains after the throw.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Always throws: neither field can be skipped as a default.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires both fields to be started (next == 2) and done not yet called. Finishing pos
        /// here is what fills posVal before dispose runs.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSHTabPos.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSHTabPos obj;

      /// <summary>
      /// Index 0 is kind and 1 is pos, matching the builder's order. Any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getKind();
            break;
          case 1 :
            result = obj.getPos();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Always false, for either field.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSHTabPos obj) {
        this.obj = obj;
      }
    }
  }
}

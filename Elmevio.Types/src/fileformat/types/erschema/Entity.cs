/*
 * Represents an immutable entity record with two fields: a required RecAttrType attr and a boolean
 * isReturnEntity. It plugs into the schema runtime as a struct. Setters return new instances, and
 * create and setAttr reject a null attr. For output, FieldTraverser exposes field 0 as the
 * RecAttrType itself and field 1 as a simple boolean. For input, Constr and FieldConstr take the
 * fields strictly in the order 0 then 1, finishing each field's constructor when the next begins
 * or when done is called. dispose then builds the Entity through create.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.datatypes;

namespace elmevio.fileformat.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Entity : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "Entity";

    static Entity() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 2080559107;

    /// <summary>
    /// Zero means the hash is not yet computed. GetHashCode substitutes TYPE_HASH when the mixed
    /// value comes out as 0.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.erschema.RecAttrType attr;

    private readonly bool isReturnEntity;

    private Entity(elmevio.fileformat.types.erschema.RecAttrType attr, bool isReturnEntity) {
      hash = 0;
      this.attr = attr;
      this.isReturnEntity = isReturnEntity;
    }

    public static elmevio.fileformat.types.erschema.Entity create(elmevio.fileformat.types.erschema.RecAttrType attr, bool isReturnEntity) {
      schema.runtime.err.SchemaException.ensure(attr != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new Entity(attr, isReturnEntity);
    }

    public virtual elmevio.fileformat.types.erschema.RecAttrType getAttr() {
      return attr;
    }

    public virtual bool getIsReturnEntity() {
      return isReturnEntity;
    }

    public virtual elmevio.fileformat.types.erschema.Entity setAttr(elmevio.fileformat.types.erschema.RecAttrType attr) {
      schema.runtime.err.SchemaException.ensure(attr != null);
      return new Entity(attr, isReturnEntity);
    }

    public virtual elmevio.fileformat.types.erschema.Entity setIsReturnEntity(bool isReturnEntity) {
      schema.runtime.err.SchemaException.ensure(true);
      return new Entity(attr, isReturnEntity);
    }

    public override bool Equals(object obj) {
      return obj is Entity && eq((Entity) obj);
    }

    public virtual bool eq(Entity obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Reference identity short-circuits first. Otherwise attr is compared with its eq and
      // isReturnEntity by value.
      return eqAttr(this, obj) && eqIsReturnEntity(this, obj);
    }

    private static bool eqAttr(elmevio.fileformat.types.erschema.Entity o1, elmevio.fileformat.types.erschema.Entity o2) {
      elmevio.fileformat.types.erschema.RecAttrType attr1 = o1.getAttr();
      elmevio.fileformat.types.erschema.RecAttrType attr2 = o2.getAttr();
      if (attr1 == null) {
        return attr2 == null;
      }
      return attr2 != null && attr1.eq(attr2);
    }

    private static bool eqIsReturnEntity(elmevio.fileformat.types.erschema.Entity o1, elmevio.fileformat.types.erschema.Entity o2) {
      return o1.getIsReturnEntity() == o2.getIsReturnEntity();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("attr=");
      buffer.append((object) getAttr());
      buffer.append(", ");
      buffer.append("isReturnEntity=");
      buffer.append(getIsReturnEntity());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each field XORs its contribution into TYPE_HASH: attr's hash plus a fixed offset, and one of
    /// two fixed constants for the boolean, so flipping isReturnEntity changes the hash. attr is
    /// not null-checked here because create and setAttr reject null.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= attr.GetHashCode() + -606193855;
        h ^= !isReturnEntity ? 2016324402 : -2016324403;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new Entity.FieldTraverser(this);
    }

    public static Entity.Constr constructor() {
      return new Entity.Constr();
    }

    public class Constr {
      /// <summary>
      /// Index of the next field to start. It is 0 before any field, 1 after attr has begun, and 2
      /// after isReturnEntity has begun.
      /// </summary>
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.erschema.RecAttrType.Constr attrConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr isReturnEntityConstrOrNull;

      private elmevio.fileformat.types.erschema.RecAttrType attrVal;

      private bool isReturnEntityVal;

      public Constr() {
        next = 0;
        isDone = false;
        attrConstrOrNull = null;
        isReturnEntityConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new Entity.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Only valid after FieldConstr.done. The values go through create, so a missing attr fails
      /// its null check there.
      /// </summary>
      public virtual Entity dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return Entity.create(attrVal, isReturnEntityVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.erschema.Entity.Constr owner;

        /// <summary>
        /// Finishes the field started last, found as next - 1. At next 1 it disposes the attr
        /// constructor, and at next 2 it reads the boolean from the simple constructor. At next 0
        /// nothing has started, and any other value throws.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.attrConstrOrNull);
              owner.attrVal = owner.attrConstrOrNull.dispose();
              owner.attrConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.isReturnEntityConstrOrNull);
              owner.isReturnEntityVal = owner.isReturnEntityConstrOrNull.dispose().asBool();
              owner.isReturnEntityConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Called once per field, in order. The first call finishes nothing, moves next to 1 and
        /// returns a RecAttrType constructor. The second finishes attr, moves next to 2 and returns
        /// a simple constructor for the boolean. A third call throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.attrConstrOrNull = elmevio.fileformat.types.erschema.RecAttrType.constructor();
              result = owner.attrConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.isReturnEntityConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.isReturnEntityConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Entity has no optional field, so this ends in a SchemaException after advancing next.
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
        /// Requires both fields to have been started (next == 2). It then finishes isReturnEntity
        /// before marking the constructor done.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(Entity.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.erschema.Entity obj;

      /// <summary>
      /// Field 0 returns the RecAttrType itself as the traverser. Field 1 wraps the boolean so the
      /// runtime reads it as a simple value. Any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getAttr();
            break;
          case 1 :
            result = new Entity.FieldTraverser.IsReturnEntityTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field of Entity has a default, so every index reports false.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(Entity obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Reads the flag through the owning FieldTraverser's entity when schemaSimpleTrav is called,
      /// producing a boolean SimpleVal.
      /// </summary>
      public class IsReturnEntityTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.erschema.Entity.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getIsReturnEntity());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public IsReturnEntityTraverser(Entity.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

/*
 * Represents an immutable record holding one entity name string and connects it to the schema
 * runtime. create and setEntityName both reject a null name and return a new instance, and
 * equality and hashing depend only on the name's content. FieldTraverser presents the single field
 * at index 0 as a string simple value. Constr with its FieldConstr accepts exactly that one field,
 * finishes it in done and builds the record through create in dispose.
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
  public class EntityRef : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "EntityRef";

    static EntityRef() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Seed for GetHashCode and the value stored when the mixed hash comes out 0.
    /// </summary>
    private const int TYPE_HASH = 1263390096;

    /// <summary>
    /// Lazily filled hash cache; 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly string entityName;

    /// <summary>
    /// Performs no checks; create and setEntityName validate before calling it.
    /// </summary>
    private EntityRef(string entityName) {
      hash = 0;
      this.entityName = entityName;
    }

    public static elmevio.fileformat.types.erschema.EntityRef create(string entityName) {
      schema.runtime.err.SchemaException.ensure(entityName != null);
      return new EntityRef(entityName);
    }

    public virtual string getEntityName() {
      return entityName;
    }

    /// <summary>
    /// Ignores the current instance's state, since the name is the only field; the result equals
    /// create(entityName).
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.EntityRef setEntityName(string entityName) {
      schema.runtime.err.SchemaException.ensure(entityName != null);
      return new EntityRef(entityName);
    }

    public override bool Equals(object obj) {
      return obj is EntityRef && eq((EntityRef) obj);
    }

    /// <summary>
    /// Reference identity short-circuits; otherwise the names are compared by string content.
    /// </summary>
    public virtual bool eq(EntityRef obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEntityName(this, obj);
    }

    /// <summary>
    /// Two null names count as equal and a null never equals a non-null; otherwise the string
    /// contents decide.
    /// </summary>
    private static bool eqEntityName(elmevio.fileformat.types.erschema.EntityRef o1, elmevio.fileformat.types.erschema.EntityRef o2) {
      string entityName1 = o1.getEntityName();
      string entityName2 = o2.getEntityName();
      if (entityName1 == null) {
        return entityName2 == null;
      }
      return entityName2 != null && com.ms.vjsharp.lang.StringImpl.equals(entityName1, (object) entityName2);
    }

    /// <summary>
    /// Produces "{entityName=&lt;name&gt;}".
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entityName=");
      buffer.append(getEntityName());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// The name hash, offset by a fixed constant, is XORed into TYPE_HASH and cached; a result of
    /// exactly 0 becomes TYPE_HASH so the not-computed marker is never cached.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(entityName) + 717310558;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new EntityRef.FieldTraverser(this);
    }

    public static EntityRef.Constr constructor() {
      return new EntityRef.Constr();
    }

    /// <summary>
    /// next counts fields opened, entityNameConstrOrNull holds the constructor being filled, and
    /// entityNameVal holds the finished name.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr entityNameConstrOrNull;

      private string entityNameVal;

      public Constr() {
        next = 0;
        isDone = false;
        entityNameConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new EntityRef.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Fails unless done succeeded; create then rejects a name that came out null.
      /// </summary>
      public virtual EntityRef dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return EntityRef.create(entityNameVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.erschema.EntityRef.Constr owner;

        /// <summary>
        /// Finishes the field opened last, found as next - 1: -1 means nothing yet, and 0 stores
        /// the name as a string and clears its constructor slot.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.entityNameConstrOrNull);
              owner.entityNameVal = owner.entityNameConstrOrNull.dispose().asString();
              owner.entityNameConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Trace: the first call opens the name and moves next from 0 to 1; a second call stores
        /// the name, moves next to 2, then throws because there is no field 1.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.entityNameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.entityNameConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// The only field is required, so after finishing the previous field and advancing next
        /// this always ends by throwing.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// The field has no default value, so skipping to a default is refused.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires exactly one field opened and done not already called; it stores the name and
        /// then unlocks dispose.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 1);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(EntityRef.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.erschema.EntityRef obj;

      /// <summary>
      /// Only index 0 exists, and it is wrapped as a string simple value; any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new EntityRef.FieldTraverser.EntityNameTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// The single field never has a default, matching skipNextDefField.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(EntityRef obj) {
        this.obj = obj;
      }

      public class EntityNameTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.erschema.EntityRef.FieldTraverser owner;

        /// <summary>
        /// Reads the name through the owning traverser's object on each call.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getEntityName());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public EntityNameTraverser(EntityRef.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

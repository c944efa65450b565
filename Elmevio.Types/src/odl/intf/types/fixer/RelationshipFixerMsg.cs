/*
 * Holds an immutable pair of non-null strings, entity and relationship, and exposes it to the
 * schema runtime in both directions. For reading, schemaStructTrav returns a FieldTraverser: field
 * 0 yields entity and field 1 yields relationship, each as a string SimpleVal. For building,
 * constructor() returns a Constr whose FieldConstr is fed the fields in that same 0-then-1 order
 * and then done; only after that does Constr.dispose return the finished message. Setters return
 * new instances. Equality and hashing are by the two strings, and the hash is cached in the only
 * mutable field.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.odl.intf.types.fixer {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RelationshipFixerMsg : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared schema object. The static constructor points it at MetaSchemaDatatypes.SCHEMA, the
    /// same object the sibling fixer message types use.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RelationshipFixerMsg";

    static RelationshipFixerMsg() {
      SCHEMA = elmevio.odl.intf.types.datatypes.MetaSchemaDatatypes.SCHEMA;
    }

    private const int TYPE_HASH = 1054234391;

    /// <summary>
    /// Cached hash, where 0 means not yet computed; for this reason GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly string entity;

    private readonly string relationship;

    /// <summary>
    /// Private, so every instance comes from create or a setter, and both of those check the
    /// strings for null first.
    /// </summary>
    private RelationshipFixerMsg(string entity, string relationship) {
      hash = 0;
      this.entity = entity;
      this.relationship = relationship;
    }

    /// <summary>
    /// Fails through SchemaException.ensure when either argument is null, so the getters of a built
    /// instance return non-null strings.
    /// </summary>
    public static elmevio.odl.intf.types.fixer.RelationshipFixerMsg create(string entity, string relationship) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      schema.runtime.err.SchemaException.ensure(relationship != null);
      return new RelationshipFixerMsg(entity, relationship);
    }

    public virtual string getEntity() {
      return entity;
    }

    public virtual string getRelationship() {
      return relationship;
    }

    /// <summary>
    /// Copy-on-write: returns a new message with the new entity and the current relationship,
    /// leaving this instance unchanged. setRelationship below works the same way for the other
    /// field.
    /// </summary>
    public virtual elmevio.odl.intf.types.fixer.RelationshipFixerMsg setEntity(string entity) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      return new RelationshipFixerMsg(entity, relationship);
    }

    public virtual elmevio.odl.intf.types.fixer.RelationshipFixerMsg setRelationship(string relationship) {
      schema.runtime.err.SchemaException.ensure(relationship != null);
      return new RelationshipFixerMsg(entity, relationship);
    }

    public override bool Equals(object obj) {
      return obj is RelationshipFixerMsg && eq((RelationshipFixerMsg) obj);
    }

    /// <summary>
    /// A null argument gives false and the same reference gives true before any field is compared;
    /// otherwise both strings must match by StringImpl.equals.
    /// </summary>
    public virtual bool eq(RelationshipFixerMsg obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEntity(this, obj) && eqRelationship(this, obj);
    }

    private static bool eqEntity(elmevio.odl.intf.types.fixer.RelationshipFixerMsg o1, elmevio.odl.intf.types.fixer.RelationshipFixerMsg o2) {
      string entity1 = o1.getEntity();
      string entity2 = o2.getEntity();
      // Two null entities count as equal; a null on only one side does not.
      if (entity1 == null) {
        return entity2 == null;
      }
      return entity2 != null && com.ms.vjsharp.lang.StringImpl.equals(entity1, (object) entity2);
    }

    private static bool eqRelationship(elmevio.odl.intf.types.fixer.RelationshipFixerMsg o1, elmevio.odl.intf.types.fixer.RelationshipFixerMsg o2) {
      string relationship1 = o1.getRelationship();
      string relationship2 = o2.getRelationship();
      if (relationship1 == null) {
        return relationship2 == null;
      }
      return relationship2 != null && com.ms.vjsharp.lang.StringImpl.equals(relationship1, (object) relationship2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entity=");
      buffer.append(getEntity());
      buffer.append(", ");
      buffer.append("relationship=");
      buffer.append(getRelationship());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in each string's hash plus a fixed per-field offset, so
    /// swapping entity and relationship usually changes the hash. If the XOR comes out as 0,
    /// TYPE_HASH is stored instead. This keeps 0 free as the not-computed marker, so later calls
    /// reuse the cache.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(entity) + 1672228147;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(relationship) + 1305117576;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RelationshipFixerMsg.FieldTraverser(this);
    }

    public static RelationshipFixerMsg.Constr constructor() {
      return new RelationshipFixerMsg.Constr();
    }

    /// <summary>
    /// Mutable builder that the schema runtime drives through asUntyped. next is the index of the
    /// next field to open: entity at 0, relationship at 1. Each opened field gets a SimpleConstr,
    /// and its value is read back only when the following field opens or when done runs.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr entityConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr relationshipConstrOrNull;

      private string entityVal;

      private string relationshipVal;

      public Constr() {
        next = 0;
        isDone = false;
        entityConstrOrNull = null;
        relationshipConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RelationshipFixerMsg.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires done to have run first. It then builds the message through create, which repeats
      /// the null checks on both values.
      /// </summary>
      public virtual RelationshipFixerMsg dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RelationshipFixerMsg.create(entityVal, relationshipVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.odl.intf.types.fixer.RelationshipFixerMsg.Constr owner;

        /// <summary>
        /// Reads back the field opened last, at index next - 1. With next 0 nothing is open. With
        /// next 1, entity's SimpleConstr is disposed into entityVal; with next 2, relationship's
        /// goes into relationshipVal. The constructor reference is cleared after reading, and any
        /// other cursor value throws.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.entityConstrOrNull);
              owner.entityVal = owner.entityConstrOrNull.dispose().asString();
              owner.entityConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.relationshipConstrOrNull);
              owner.relationshipVal = owner.relationshipConstrOrNull.dispose().asString();
              owner.relationshipConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field before opening the next, so values are captured in order.
        /// Trace: the first call moves next from 0 to 1 and returns entity's constructor. The
        /// second stores entity, moves next from 1 to 2 and returns relationship's constructor. A
        /// third call stores relationship, then field 2 reaches the default branch and throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.entityConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.entityConstrOrNull;
              break;
            case 1 :
              owner.relationshipConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.relationshipConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Neither field is optional, so this always ends in a SchemaException, after closing the
        /// open field and advancing the cursor.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default, so this always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Allowed once, and only after both fields were opened (next == 2). It stores the
        /// relationship value, which is the last field still open, then marks the builder finished
        /// so dispose may run.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RelationshipFixerMsg.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-side view of one message. tryGetField maps index 0 to an entity traverser and 1 to a
    /// relationship traverser, each reading the message when asked; any other index throws.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.odl.intf.types.fixer.RelationshipFixerMsg obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new RelationshipFixerMsg.FieldTraverser.EntityTraverser(this);
            break;
          case 1 :
            result = new RelationshipFixerMsg.FieldTraverser.RelationshipTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field has a default value, so this reports false for every index.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RelationshipFixerMsg obj) {
        this.obj = obj;
      }

      public class EntityTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.fixer.RelationshipFixerMsg.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getEntity());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public EntityTraverser(RelationshipFixerMsg.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class RelationshipTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.fixer.RelationshipFixerMsg.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getRelationship());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public RelationshipTraverser(RelationshipFixerMsg.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

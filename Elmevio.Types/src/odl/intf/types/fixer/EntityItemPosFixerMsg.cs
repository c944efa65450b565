/*
 * Holds an immutable pair of a non-null entity string and a non-null ItemPosFixerMsg position.
 * create and both set methods check for null and return new instances, so an existing value never
 * changes. Equality compares both fields, the hash is computed once and cached, and ToString
 * prints {entity=..., pos=...}. The schema runtime reads the pair as a two-field struct through
 * FieldTraverser. It builds one through Constr, which takes the fields strictly in order, entity
 * then pos, before done and dispose.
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
  public class EntityItemPosFixerMsg : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "EntityItemPosFixerMsg";

    static EntityItemPosFixerMsg() {
      SCHEMA = elmevio.odl.intf.types.datatypes.MetaSchemaDatatypes.SCHEMA;
    }

    private const int TYPE_HASH = 1001822077;

    /// <summary>
    /// Lazily filled hash cache: 0 means not yet computed, so a computed 0 is stored as TYPE_HASH
    /// instead.
    /// </summary>
    private int hash;

    private readonly string entity;

    private readonly elmevio.odl.intf.types.fixer.ItemPosFixerMsg pos;

    /// <summary>
    /// Does no checks of its own; every caller in this class validates the new argument and passes
    /// the other field from an existing instance, so both fields are non-null in every instance.
    /// </summary>
    private EntityItemPosFixerMsg(string entity, elmevio.odl.intf.types.fixer.ItemPosFixerMsg pos) {
      hash = 0;
      this.entity = entity;
      this.pos = pos;
    }

    public static elmevio.odl.intf.types.fixer.EntityItemPosFixerMsg create(string entity, elmevio.odl.intf.types.fixer.ItemPosFixerMsg pos) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      schema.runtime.err.SchemaException.ensure(pos != null);
      return new EntityItemPosFixerMsg(entity, pos);
    }

    public virtual string getEntity() {
      return entity;
    }

    public virtual elmevio.odl.intf.types.fixer.ItemPosFixerMsg getPos() {
      return pos;
    }

    /// <summary>
    /// Returns a copy with only the entity replaced; the receiver keeps its old entity.
    /// </summary>
    public virtual elmevio.odl.intf.types.fixer.EntityItemPosFixerMsg setEntity(string entity) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      return new EntityItemPosFixerMsg(entity, pos);
    }

    public virtual elmevio.odl.intf.types.fixer.EntityItemPosFixerMsg setPos(elmevio.odl.intf.types.fixer.ItemPosFixerMsg pos) {
      schema.runtime.err.SchemaException.ensure(pos != null);
      return new EntityItemPosFixerMsg(entity, pos);
    }

    public override bool Equals(object obj) {
      return obj is EntityItemPosFixerMsg && eq((EntityItemPosFixerMsg) obj);
    }

    public virtual bool eq(EntityItemPosFixerMsg obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The reference check lets identical instances skip the field comparison. Otherwise the
      // entity strings are compared by value and the positions through ItemPosFixerMsg.eq.
      return eqEntity(this, obj) && eqPos(this, obj);
    }

    private static bool eqEntity(elmevio.odl.intf.types.fixer.EntityItemPosFixerMsg o1, elmevio.odl.intf.types.fixer.EntityItemPosFixerMsg o2) {
      string entity1 = o1.getEntity();
      string entity2 = o2.getEntity();
      if (entity1 == null) {
        return entity2 == null;
      }
      return entity2 != null && com.ms.vjsharp.lang.StringImpl.equals(entity1, (object) entity2);
    }

    private static bool eqPos(elmevio.odl.intf.types.fixer.EntityItemPosFixerMsg o1, elmevio.odl.intf.types.fixer.EntityItemPosFixerMsg o2) {
      elmevio.odl.intf.types.fixer.ItemPosFixerMsg pos1 = o1.getPos();
      elmevio.odl.intf.types.fixer.ItemPosFixerMsg pos2 = o2.getPos();
      if (pos1 == null) {
        return pos2 == null;
      }
      return pos2 != null && pos1.eq(pos2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entity=");
      buffer.append(getEntity());
      buffer.append(", ");
      buffer.append("pos=");
      buffer.append((object) getPos());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Starts from TYPE_HASH and XORs in each field's hash offset by its own constant, then
        // caches the result. pos.GetHashCode is called directly because pos is non-null in every
        // instance.
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(entity) + 1672228147;
        h ^= pos.GetHashCode() + 1227385604;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new EntityItemPosFixerMsg.FieldTraverser(this);
    }

    public static EntityItemPosFixerMsg.Constr constructor() {
      return new EntityItemPosFixerMsg.Constr();
    }

    /// <summary>
    /// Builds the record field by field. next counts the fields opened so far. A field's
    /// sub-constructor is closed, and its value stored, only when the next field is opened or done
    /// is called.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr entityConstrOrNull;

      private elmevio.odl.intf.types.fixer.ItemPosFixerMsg.Constr posConstrOrNull;

      private string entityVal;

      private elmevio.odl.intf.types.fixer.ItemPosFixerMsg posVal;

      public Constr() {
        next = 0;
        isDone = false;
        entityConstrOrNull = null;
        posConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new EntityItemPosFixerMsg.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after done has run; create repeats the null checks on the collected values.
      /// </summary>
      public virtual EntityItemPosFixerMsg dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return EntityItemPosFixerMsg.create(entityVal, posVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.odl.intf.types.fixer.EntityItemPosFixerMsg.Constr owner;

        /// <summary>
        /// Closes the field at index next-1. Index -1 means nothing is open yet, index 0 stores the
        /// entity string, and index 1 stores the built position. The sub-constructor reference is
        /// then cleared.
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
              schema.runtime.err.SchemaException.errN(owner.posConstrOrNull);
              owner.posVal = owner.posConstrOrNull.dispose();
              owner.posConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// First call: next is 0, nothing is closed and entity is opened. Second call: entity is
        /// closed into entityVal, pos is opened and next ends at 2. A third call would close pos
        /// and then throw on field 2.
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
              owner.posConstrOrNull = elmevio.odl.intf.types.fixer.ItemPosFixerMsg.constructor();
              result = owner.posConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Neither field is optional, so after closing the current field and advancing, this always
        /// throws.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default value, which matches isDefault returning false, so this always
        /// throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires both fields to have been opened (next == 2) and done not to have run yet.
        /// Closing pos here is what fills posVal before dispose reads it.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(EntityItemPosFixerMsg.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.odl.intf.types.fixer.EntityItemPosFixerMsg obj;

      /// <summary>
      /// Field 0 wraps the entity string in a simple-string traverser. Field 1 returns the stored
      /// position itself, which serves as its own traverser. Any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new EntityItemPosFixerMsg.FieldTraverser.EntityTraverser(this);
            break;
          case 1 :
            result = obj.getPos();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(EntityItemPosFixerMsg obj) {
        this.obj = obj;
      }

      public class EntityTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.fixer.EntityItemPosFixerMsg.FieldTraverser owner;

        /// <summary>
        /// Reads the entity from the record this traverser belongs to each time it is called.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getEntity());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public EntityTraverser(EntityItemPosFixerMsg.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

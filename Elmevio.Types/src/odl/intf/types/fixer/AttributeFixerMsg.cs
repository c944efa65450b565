/*
 * Represents a message naming an entity and one of its attributes, as an immutable two-string
 * struct that the schema runtime can both read and build. Reading goes through schemaStructTrav,
 * which hands out a FieldTraverser whose field 0 is the entity and field 1 the attribute. Building
 * goes through constructor(): its Constr's untyped FieldConstr is fed one SimpleConstr per field
 * in that same order, then done() is called, and only after that does Constr.dispose() return the
 * message via create. The field order must match between traverser and builder, and both strings
 * are required.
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
  public class AttributeFixerMsg : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared schema taken from MetaSchemaDatatypes in the static constructor rather than built for
    /// this type.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "AttributeFixerMsg";

    static AttributeFixerMsg() {
      SCHEMA = elmevio.odl.intf.types.datatypes.MetaSchemaDatatypes.SCHEMA;
    }

    private const int TYPE_HASH = -327158981;

    /// <summary>
    /// Lazily computed hash; 0 marks it as not computed yet.
    /// </summary>
    private int hash;

    private readonly string entity;

    private readonly string attribute;

    private AttributeFixerMsg(string entity, string attribute) {
      hash = 0;
      this.entity = entity;
      this.attribute = attribute;
    }

    /// <summary>
    /// The only way to obtain an instance. Both strings must be non-null, and the builder's dispose
    /// goes through this same check.
    /// </summary>
    public static elmevio.odl.intf.types.fixer.AttributeFixerMsg create(string entity, string attribute) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      schema.runtime.err.SchemaException.ensure(attribute != null);
      return new AttributeFixerMsg(entity, attribute);
    }

    public virtual string getEntity() {
      return entity;
    }

    public virtual string getAttribute() {
      return attribute;
    }

    public virtual elmevio.odl.intf.types.fixer.AttributeFixerMsg setEntity(string entity) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      return new AttributeFixerMsg(entity, attribute);
    }

    public virtual elmevio.odl.intf.types.fixer.AttributeFixerMsg setAttribute(string attribute) {
      schema.runtime.err.SchemaException.ensure(attribute != null);
      return new AttributeFixerMsg(entity, attribute);
    }

    public override bool Equals(object obj) {
      return obj is AttributeFixerMsg && eq((AttributeFixerMsg) obj);
    }

    public virtual bool eq(AttributeFixerMsg obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEntity(this, obj) && eqAttribute(this, obj);
    }

    private static bool eqEntity(elmevio.odl.intf.types.fixer.AttributeFixerMsg o1, elmevio.odl.intf.types.fixer.AttributeFixerMsg o2) {
      string entity1 = o1.getEntity();
      string entity2 = o2.getEntity();
      if (entity1 == null) {
        return entity2 == null;
      }
      return entity2 != null && com.ms.vjsharp.lang.StringImpl.equals(entity1, (object) entity2);
    }

    private static bool eqAttribute(elmevio.odl.intf.types.fixer.AttributeFixerMsg o1, elmevio.odl.intf.types.fixer.AttributeFixerMsg o2) {
      string attribute1 = o1.getAttribute();
      string attribute2 = o2.getAttribute();
      if (attribute1 == null) {
        return attribute2 == null;
      }
      return attribute2 != null && com.ms.vjsharp.lang.StringImpl.equals(attribute1, (object) attribute2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entity=");
      buffer.append(getEntity());
      buffer.append(", ");
      buffer.append("attribute=");
      buffer.append(getAttribute());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Seeds with TYPE_HASH and XORs in each string's hash plus a fixed offset per field, then
    /// caches the result. TYPE_HASH is used instead when the mix comes out 0.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(entity) + 1672228147;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(attribute) + 776806220;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new AttributeFixerMsg.FieldTraverser(this);
    }

    public static AttributeFixerMsg.Constr constructor() {
      return new AttributeFixerMsg.Constr();
    }

    public class Constr {
      /// <summary>
      /// Index of the next field to open: 0 before any, 1 after the entity, 2 after the attribute.
      /// </summary>
      private int next;

      /// <summary>
      /// Set by FieldConstr.done; dispose refuses to build until it is true.
      /// </summary>
      private bool isDone;

      /// <summary>
      /// Builder for the field currently open. It is kept only until the next step turns it into
      /// entityVal and clears it.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr entityConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr attributeConstrOrNull;

      private string entityVal;

      private string attributeVal;

      public Constr() {
        next = 0;
        isDone = false;
        entityConstrOrNull = null;
        attributeConstrOrNull = null;
      }

      /// <summary>
      /// Each call makes a new FieldConstr, but all of them share this Constr's state, so using two
      /// at once interleaves their steps.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new AttributeFixerMsg.Constr.FieldConstr(this);
      }

      public virtual AttributeFixerMsg dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return AttributeFixerMsg.create(entityVal, attributeVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.odl.intf.types.fixer.AttributeFixerMsg.Constr owner;

        private void disposePrevious() {
          // Finishes the field opened last, found as next - 1: -1 means nothing is open yet, 0
          // stores the entity string and 1 the attribute string. Example: after the second
          // nextFieldConstr next is 2, so done() lands on case 1 and fills attributeVal.
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.entityConstrOrNull);
              owner.entityVal = owner.entityConstrOrNull.dispose().asString();
              owner.entityConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.attributeConstrOrNull);
              owner.attributeVal = owner.attributeConstrOrNull.dispose().asString();
              owner.attributeConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field before opening the next, so the caller must fill each
        /// SimpleConstr before asking for the following field. Trace: the first call opens the
        /// entity (next 0 to 1); the second stores the entity and opens the attribute (next 1 to
        /// 2). A third call stores the attribute and then throws, because there is no field 2.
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
              owner.attributeConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.attributeConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Both fields are required, so skipping one always ends in an exception. This happens
        /// after the previous field has been stored and the counter moved on.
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
        /// Legal only once, and only after both fields were opened. It stores the attribute that is
        /// still open, then marks the builder done so Constr.dispose can run.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(AttributeFixerMsg.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.odl.intf.types.fixer.AttributeFixerMsg obj;

      /// <summary>
      /// Index 0 gives the entity and 1 the attribute, matching the order FieldConstr fills them;
      /// any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new AttributeFixerMsg.FieldTraverser.EntityTraverser(this);
            break;
          case 1 :
            result = new AttributeFixerMsg.FieldTraverser.AttributeTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field has a default value, so every field is reported as present.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(AttributeFixerMsg obj) {
        this.obj = obj;
      }

      public class EntityTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.fixer.AttributeFixerMsg.FieldTraverser owner;

        /// <summary>
        /// Reads the entity from the message on each request and wraps it as a string SimpleVal.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getEntity());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public EntityTraverser(AttributeFixerMsg.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class AttributeTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.fixer.AttributeFixerMsg.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getAttribute());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public AttributeTraverser(AttributeFixerMsg.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

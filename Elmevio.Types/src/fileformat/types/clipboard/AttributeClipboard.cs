/*
 * Holds an immutable pair of an entity reference and an attribute reference, both required to be
 * non-null by create and by each setter. A setter returns a new instance and leaves this one
 * unchanged. Equality compares entity and then attribute, and the hash is computed on first use
 * and cached. Readers fill a Constr through its FieldConstr: open field 0 (entity), finish it,
 * open field 1 (attribute), finish it, then call done and dispose. Writers read the same two
 * fields by index through FieldTraverser.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat.types.clipboard {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class AttributeClipboard : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "AttributeClipboard";

    static AttributeClipboard() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 382353018;

    /// <summary>
    /// Cached hash, where 0 means not yet computed; this is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.erschema.EntityRef entity;

    private readonly elmevio.fileformat.types.erschema.AttrRef attribute;

    /// <summary>
    /// Does no checks itself, because create and the setters check for null before calling it.
    /// </summary>
    private AttributeClipboard(elmevio.fileformat.types.erschema.EntityRef entity, elmevio.fileformat.types.erschema.AttrRef attribute) {
      hash = 0;
      this.entity = entity;
      this.attribute = attribute;
    }

    public static elmevio.fileformat.types.clipboard.AttributeClipboard create(elmevio.fileformat.types.erschema.EntityRef entity, elmevio.fileformat.types.erschema.AttrRef attribute) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      schema.runtime.err.SchemaException.ensure(attribute != null);
      return new AttributeClipboard(entity, attribute);
    }

    public virtual elmevio.fileformat.types.erschema.EntityRef getEntity() {
      return entity;
    }

    public virtual elmevio.fileformat.types.erschema.AttrRef getAttribute() {
      return attribute;
    }

    /// <summary>
    /// Returns a copy with the new entity and the current attribute. The copy starts with hash 0,
    /// so its hash is recomputed rather than carried over.
    /// </summary>
    public virtual elmevio.fileformat.types.clipboard.AttributeClipboard setEntity(elmevio.fileformat.types.erschema.EntityRef entity) {
      schema.runtime.err.SchemaException.ensure(entity != null);
      return new AttributeClipboard(entity, attribute);
    }

    public virtual elmevio.fileformat.types.clipboard.AttributeClipboard setAttribute(elmevio.fileformat.types.erschema.AttrRef attribute) {
      schema.runtime.err.SchemaException.ensure(attribute != null);
      return new AttributeClipboard(entity, attribute);
    }

    public override bool Equals(object obj) {
      return obj is AttributeClipboard && eq((AttributeClipboard) obj);
    }

    public virtual bool eq(AttributeClipboard obj) {
      if (obj == null) {
        return false;
      }
      // The same reference skips the field comparison.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEntity(this, obj) && eqAttribute(this, obj);
    }

    private static bool eqEntity(elmevio.fileformat.types.clipboard.AttributeClipboard o1, elmevio.fileformat.types.clipboard.AttributeClipboard o2) {
      elmevio.fileformat.types.erschema.EntityRef entity1 = o1.getEntity();
      elmevio.fileformat.types.erschema.EntityRef entity2 = o2.getEntity();
      if (entity1 == null) {
        return entity2 == null;
      }
      return entity2 != null && entity1.eq(entity2);
    }

    private static bool eqAttribute(elmevio.fileformat.types.clipboard.AttributeClipboard o1, elmevio.fileformat.types.clipboard.AttributeClipboard o2) {
      elmevio.fileformat.types.erschema.AttrRef attribute1 = o1.getAttribute();
      elmevio.fileformat.types.erschema.AttrRef attribute2 = o2.getAttribute();
      if (attribute1 == null) {
        return attribute2 == null;
      }
      return attribute2 != null && attribute1.eq(attribute2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entity=");
      buffer.append((object) getEntity());
      buffer.append(", ");
      buffer.append("attribute=");
      buffer.append((object) getAttribute());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Start from TYPE_HASH and XOR in each field's hash plus its own offset. If the result comes
    /// out 0, TYPE_HASH is stored instead, so the 0 sentinel keeps meaning not computed and the
    /// work is not redone on every call.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= entity.GetHashCode() + 1672228147;
        h ^= attribute.GetHashCode() + 776806220;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new AttributeClipboard.FieldTraverser(this);
    }

    public static AttributeClipboard.Constr constructor() {
      return new AttributeClipboard.Constr();
    }

    /// <summary>
    /// Builder state machine. next is the index of the field to open next, the ...ConstrOrNull
    /// fields hold the builder of the field in progress, and the ...Val fields hold finished
    /// values.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.erschema.EntityRef.Constr entityConstrOrNull;

      private elmevio.fileformat.types.erschema.AttrRef.Constr attributeConstrOrNull;

      private elmevio.fileformat.types.erschema.EntityRef entityVal;

      private elmevio.fileformat.types.erschema.AttrRef attributeVal;

      public Constr() {
        next = 0;
        isDone = false;
        entityConstrOrNull = null;
        attributeConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new AttributeClipboard.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after FieldConstr.done. create then repeats the non-null checks on both
      /// finished values.
      /// </summary>
      public virtual AttributeClipboard dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return AttributeClipboard.create(entityVal, attributeVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.clipboard.AttributeClipboard.Constr owner;

        /// <summary>
        /// Finishes the builder opened last, which is at index next - 1. At next 0 nothing is open;
        /// at next 1 the entity builder goes into entityVal; at next 2 the attribute builder goes
        /// into attributeVal. The builder is then cleared so it is disposed only once.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.entityConstrOrNull);
              owner.entityVal = owner.entityConstrOrNull.dispose();
              owner.entityConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.attributeConstrOrNull);
              owner.attributeVal = owner.attributeConstrOrNull.dispose();
              owner.attributeConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Trace: the first call (next 0) disposes nothing, opens the entity builder and sets next
        /// to 1. The second disposes entity, opens attribute and sets next to 2. A third disposes
        /// attribute, sets next to 3 and throws, since there is no field 2.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.entityConstrOrNull = elmevio.fileformat.types.erschema.EntityRef.constructor();
              result = owner.entityConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.attributeConstrOrNull = elmevio.fileformat.types.erschema.AttrRef.constructor();
              result = owner.attributeConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Neither field is optional, so after finishing the open field and advancing next this
        /// always throws.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default value, so skipping one always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires exactly two opened fields and no earlier done. The attribute builder is
        /// disposed here because no later nextFieldConstr call would do it.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(AttributeClipboard.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.clipboard.AttributeClipboard obj;

      /// <summary>
      /// Returns the field values themselves, which are SchemaTraversers too. Index 0 is entity, 1
      /// is attribute, and any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getEntity();
            break;
          case 1 :
            result = obj.getAttribute();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field has a default, so this is false for every index.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(AttributeClipboard obj) {
        this.obj = obj;
      }
    }
  }
}

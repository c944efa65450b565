/*
 * Represents an immutable two-field record, an entity name string and an AttrPrivileges value, and
 * connects it to the schema runtime. Instances come from create, the two setters or
 * Constr.dispose, and each of these rejects a null in the fields it sets. Output walks fields by
 * index through FieldTraverser, 0 for the name and 1 for attrs. Input runs through Constr and its
 * FieldConstr: they take the fields strictly in index order, finish each field when the next one
 * starts, and build the record through create when done has been called.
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
  public class EntityPrivilege : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "EntityPrivilege";

    static EntityPrivilege() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Seed for GetHashCode and the value stored when the mixed hash comes out 0.
    /// </summary>
    private const int TYPE_HASH = -2005886482;

    /// <summary>
    /// Lazily filled hash cache; 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly string entityName;

    private readonly elmevio.fileformat.types.erschema.AttrPrivileges attrs;

    /// <summary>
    /// Performs no checks, so callers must validate; create and both setters do.
    /// </summary>
    private EntityPrivilege(string entityName, elmevio.fileformat.types.erschema.AttrPrivileges attrs) {
      hash = 0;
      this.entityName = entityName;
      this.attrs = attrs;
    }

    /// <summary>
    /// Both fields are required, and a null in either fails the ensure before any instance is
    /// built.
    /// </summary>
    public static elmevio.fileformat.types.erschema.EntityPrivilege create(string entityName, elmevio.fileformat.types.erschema.AttrPrivileges attrs) {
      schema.runtime.err.SchemaException.ensure(entityName != null);
      schema.runtime.err.SchemaException.ensure(attrs != null);
      return new EntityPrivilege(entityName, attrs);
    }

    public virtual string getEntityName() {
      return entityName;
    }

    public virtual elmevio.fileformat.types.erschema.AttrPrivileges getAttrs() {
      return attrs;
    }

    /// <summary>
    /// Returns a new record with the new name and the same attrs reference; this instance stays as
    /// it was.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.EntityPrivilege setEntityName(string entityName) {
      schema.runtime.err.SchemaException.ensure(entityName != null);
      return new EntityPrivilege(entityName, attrs);
    }

    /// <summary>
    /// Returns a new record with the new attrs and the same name; a null attrs fails the ensure.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.EntityPrivilege setAttrs(elmevio.fileformat.types.erschema.AttrPrivileges attrs) {
      schema.runtime.err.SchemaException.ensure(attrs != null);
      return new EntityPrivilege(entityName, attrs);
    }

    public override bool Equals(object obj) {
      return obj is EntityPrivilege && eq((EntityPrivilege) obj);
    }

    /// <summary>
    /// Reference identity short-circuits; otherwise the name must match by string content and attrs
    /// by AttrPrivileges.eq.
    /// </summary>
    public virtual bool eq(EntityPrivilege obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEntityName(this, obj) && eqAttrs(this, obj);
    }

    /// <summary>
    /// Two null names count as equal and a null never equals a non-null; otherwise the string
    /// contents are compared.
    /// </summary>
    private static bool eqEntityName(elmevio.fileformat.types.erschema.EntityPrivilege o1, elmevio.fileformat.types.erschema.EntityPrivilege o2) {
      string entityName1 = o1.getEntityName();
      string entityName2 = o2.getEntityName();
      if (entityName1 == null) {
        return entityName2 == null;
      }
      return entityName2 != null && com.ms.vjsharp.lang.StringImpl.equals(entityName1, (object) entityName2);
    }

    /// <summary>
    /// Same null handling as the name, with AttrPrivileges.eq deciding when both are present.
    /// </summary>
    private static bool eqAttrs(elmevio.fileformat.types.erschema.EntityPrivilege o1, elmevio.fileformat.types.erschema.EntityPrivilege o2) {
      elmevio.fileformat.types.erschema.AttrPrivileges attrs1 = o1.getAttrs();
      elmevio.fileformat.types.erschema.AttrPrivileges attrs2 = o2.getAttrs();
      if (attrs1 == null) {
        return attrs2 == null;
      }
      return attrs2 != null && attrs1.eq(attrs2);
    }

    /// <summary>
    /// Produces "{entityName=&lt;name&gt;, attrs=&lt;attrs text&gt;}", where the attrs part comes
    /// from the AttrPrivileges ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entityName=");
      buffer.append(getEntityName());
      buffer.append(", ");
      buffer.append("attrs=");
      buffer.append((object) getAttrs());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each field's hash, offset by its own fixed constant, is XORed into TYPE_HASH and the result
    /// is cached; attrs must be non-null here, which create and setAttrs guarantee.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(entityName) + 717310558;
        h ^= attrs.GetHashCode() + -1612140206;
        // A result of exactly 0 is replaced by TYPE_HASH so the not-computed marker is never
        // cached.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new EntityPrivilege.FieldTraverser(this);
    }

    public static EntityPrivilege.Constr constructor() {
      return new EntityPrivilege.Constr();
    }

    /// <summary>
    /// next counts fields opened so far, each ConstrOrNull field holds the constructor of the field
    /// being filled, and the Val fields hold the finished values.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr entityNameConstrOrNull;

      private elmevio.fileformat.types.erschema.AttrPrivileges.Constr attrsConstrOrNull;

      private string entityNameVal;

      private elmevio.fileformat.types.erschema.AttrPrivileges attrsVal;

      public Constr() {
        next = 0;
        isDone = false;
        entityNameConstrOrNull = null;
        attrsConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new EntityPrivilege.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Fails unless done succeeded; create then checks again that both finished values are
      /// non-null.
      /// </summary>
      public virtual EntityPrivilege dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return EntityPrivilege.create(entityNameVal, attrsVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.erschema.EntityPrivilege.Constr owner;

        /// <summary>
        /// Finishes the most recently opened field, found as next - 1: -1 means none yet, 0 stores
        /// the name as a string, and 1 stores the AttrPrivileges. The slot is cleared to null after
        /// its value is taken.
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
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.attrsConstrOrNull);
              owner.attrsVal = owner.attrsConstrOrNull.dispose();
              owner.attrsConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Trace: the first call finishes nothing and opens the name, moving next from 0 to 1; the
        /// second stores the name and opens attrs (1 to 2); a third stores attrs, moves next to 3,
        /// then throws in the default branch.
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
            case 1 :
              owner.attrsConstrOrNull = elmevio.fileformat.types.erschema.AttrPrivileges.constructor();
              result = owner.attrsConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Both fields are required, so after finishing the previous field and advancing next this
        /// always ends by throwing.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default value, so skipping to a default is refused.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires that both fields were opened (next == 2) and that done was not already called;
        /// it finishes attrs and then unlocks dispose.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(EntityPrivilege.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.erschema.EntityPrivilege obj;

      /// <summary>
      /// Index 0 wraps the name in a simple-value traverser; index 1 returns attrs directly because
      /// AttrPrivileges is itself a traverser; any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new EntityPrivilege.FieldTraverser.EntityNameTraverser(this);
            break;
          case 1 :
            result = obj.getAttrs();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field ever has a default, which matches skipNextDefField refusing defaults.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(EntityPrivilege obj) {
        this.obj = obj;
      }

      public class EntityNameTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.erschema.EntityPrivilege.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          // Reads the name through the owning traverser's object on each call and presents it as a
          // string simple value.
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getEntityName());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public EntityNameTraverser(EntityPrivilege.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

/*
 * Holds an immutable pairing of an entity name with a single PKColumn. Both fields are required:
 * create and the setters reject null, and the setters return new instances. The nested Constr
 * fills the two fields in order (0 entityName, 1 pkCols) through its FieldConstr, and dispose
 * builds the object once done has been called. FieldTraverser reads the same two fields by the
 * same indexes. Equality compares both fields, and GetHashCode caches a hash built from both.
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
  public class EntityXMLMapping : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "EntityXMLMapping";

    static EntityXMLMapping() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Seed of the hash, and also the value stored when the mixed result is 0.
    /// </summary>
    private const int TYPE_HASH = 1866412314;

    /// <summary>
    /// 0 means the hash has not been computed yet.
    /// </summary>
    private int hash;

    private readonly string entityName;

    private readonly elmevio.fileformat.types.erschema.PKColumn pkCols;

    /// <summary>
    /// Does no checks; only create and the setters call it, after guarding both fields against
    /// null.
    /// </summary>
    private EntityXMLMapping(string entityName, elmevio.fileformat.types.erschema.PKColumn pkCols) {
      hash = 0;
      this.entityName = entityName;
      this.pkCols = pkCols;
    }

    /// <summary>
    /// Throws a SchemaException when either argument is null; Constr.dispose passes its collected
    /// values through here.
    /// </summary>
    public static elmevio.fileformat.types.erschema.EntityXMLMapping create(string entityName, elmevio.fileformat.types.erschema.PKColumn pkCols) {
      schema.runtime.err.SchemaException.ensure(entityName != null);
      schema.runtime.err.SchemaException.ensure(pkCols != null);
      return new EntityXMLMapping(entityName, pkCols);
    }

    public virtual string getEntityName() {
      return entityName;
    }

    public virtual elmevio.fileformat.types.erschema.PKColumn getPkCols() {
      return pkCols;
    }

    /// <summary>
    /// Returns a copy with the name replaced and leaves the receiver unchanged.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.EntityXMLMapping setEntityName(string entityName) {
      schema.runtime.err.SchemaException.ensure(entityName != null);
      return new EntityXMLMapping(entityName, pkCols);
    }

    public virtual elmevio.fileformat.types.erschema.EntityXMLMapping setPkCols(elmevio.fileformat.types.erschema.PKColumn pkCols) {
      schema.runtime.err.SchemaException.ensure(pkCols != null);
      return new EntityXMLMapping(entityName, pkCols);
    }

    public override bool Equals(object obj) {
      return obj is EntityXMLMapping && eq((EntityXMLMapping) obj);
    }

    /// <summary>
    /// Returns false for null and true for the same reference. Otherwise both fields must match,
    /// and the name is checked first.
    /// </summary>
    public virtual bool eq(EntityXMLMapping obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEntityName(this, obj) && eqPkCols(this, obj);
    }

    private static bool eqEntityName(elmevio.fileformat.types.erschema.EntityXMLMapping o1, elmevio.fileformat.types.erschema.EntityXMLMapping o2) {
      string entityName1 = o1.getEntityName();
      string entityName2 = o2.getEntityName();
      if (entityName1 == null) {
        return entityName2 == null;
      }
      return entityName2 != null && com.ms.vjsharp.lang.StringImpl.equals(entityName1, (object) entityName2);
    }

    /// <summary>
    /// pkCols is compared with PKColumn.eq, so equal but distinct column objects still match.
    /// </summary>
    private static bool eqPkCols(elmevio.fileformat.types.erschema.EntityXMLMapping o1, elmevio.fileformat.types.erschema.EntityXMLMapping o2) {
      elmevio.fileformat.types.erschema.PKColumn pkCols1 = o1.getPkCols();
      elmevio.fileformat.types.erschema.PKColumn pkCols2 = o2.getPkCols();
      if (pkCols1 == null) {
        return pkCols2 == null;
      }
      return pkCols2 != null && pkCols1.eq(pkCols2);
    }

    /// <summary>
    /// Example output: {entityName=E, pkCols=...}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("entityName=");
      buffer.append(getEntityName());
      buffer.append(", ");
      buffer.append("pkCols=");
      buffer.append((object) getPkCols());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs a name term and a column term into TYPE_HASH; pkCols needs no null check because create
    /// forbids null. A zero result is replaced by TYPE_HASH, so 0 keeps meaning not yet computed.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(entityName) + 717310558;
        h ^= pkCols.GetHashCode() + 1982923998;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new EntityXMLMapping.FieldTraverser(this);
    }

    public static EntityXMLMapping.Constr constructor() {
      return new EntityXMLMapping.Constr();
    }

    /// <summary>
    /// Collects the two fields one at a time. next counts the fields started, and each pending
    /// sub-constructor is kept until the following step turns it into entityNameVal or pkColsVal.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr entityNameConstrOrNull;

      private elmevio.fileformat.types.erschema.PKColumn.Constr pkColsConstrOrNull;

      private string entityNameVal;

      private elmevio.fileformat.types.erschema.PKColumn pkColsVal;

      public Constr() {
        next = 0;
        isDone = false;
        entityNameConstrOrNull = null;
        pkColsConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new EntityXMLMapping.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Works only after done; create then repeats the null checks on the collected values.
      /// </summary>
      public virtual EntityXMLMapping dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return EntityXMLMapping.create(entityNameVal, pkColsVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.erschema.EntityXMLMapping.Constr owner;

        /// <summary>
        /// Finalizes field next - 1. With next at 1, the name sub-constructor becomes
        /// entityNameVal. With next at 2, the PKColumn sub-constructor becomes pkColsVal. At next 0
        /// there is nothing to finalize.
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
              schema.runtime.err.SchemaException.errN(owner.pkColsConstrOrNull);
              owner.pkColsVal = owner.pkColsConstrOrNull.dispose();
              owner.pkColsConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Fields must come in order: the first call returns the name constructor, the second a
        /// PKColumn constructor, and a third throws.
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
              owner.pkColsConstrOrNull = elmevio.fileformat.types.erschema.PKColumn.constructor();
              result = owner.pkColsConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Neither field is optional, so this never returns normally.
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
        /// Requires that both fields were started (next == 2) and that done was not called before.
        /// It then finalizes pkCols and allows dispose.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(EntityXMLMapping.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.erschema.EntityXMLMapping obj;

      /// <summary>
      /// Index 0 gives a wrapper that reads the name, and index 1 returns the PKColumn itself,
      /// which is its own traverser. Other indexes throw.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new EntityXMLMapping.FieldTraverser.EntityNameTraverser(this);
            break;
          case 1 :
            result = obj.getPkCols();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Always false, since neither field has a default.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(EntityXMLMapping obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Reads the name from the owner's mapping on each schemaSimpleTrav call and wraps it as a
      /// string SimpleVal.
      /// </summary>
      public class EntityNameTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.erschema.EntityXMLMapping.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getEntityName());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public EntityNameTraverser(EntityXMLMapping.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

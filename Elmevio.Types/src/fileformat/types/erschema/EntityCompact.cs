/*
 * Represents an immutable compact entity with four fields in a fixed order: an optional table
 * name, a required PKColumnsCompact pkey, a required AttrsCompact attrs, and a boolean
 * isReturnEntity. create and the setters reject a null pkey or attrs but allow a null table, and
 * each setter returns a new instance. FieldTraverser exposes the fields by index to the schema
 * runtime and reports an absent table as null. Constr and FieldConstr rebuild the record field by
 * field, and the table may be skipped through skipNextOptField. dispose assembles the result
 * through create.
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
  public class EntityCompact : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "EntityCompact";

    static EntityCompact() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 632719776;

    private int hash;

    /// <summary>
    /// May be null, meaning the optional table field is absent. Every member that reads it checks
    /// for null.
    /// </summary>
    private readonly string table;

    private readonly elmevio.fileformat.types.erschema.PKColumnsCompact pkey;

    private readonly elmevio.fileformat.types.erschema.AttrsCompact attrs;

    private readonly bool isReturnEntity;

    private EntityCompact(string table, elmevio.fileformat.types.erschema.PKColumnsCompact pkey, elmevio.fileformat.types.erschema.AttrsCompact attrs, bool isReturnEntity) {
      hash = 0;
      this.table = table;
      this.pkey = pkey;
      this.attrs = attrs;
      this.isReturnEntity = isReturnEntity;
    }

    /// <summary>
    /// tableOrNull is passed through unchecked, unlike pkey and attrs.
    /// </summary>
    public static elmevio.fileformat.types.erschema.EntityCompact create(string tableOrNull, elmevio.fileformat.types.erschema.PKColumnsCompact pkey, elmevio.fileformat.types.erschema.AttrsCompact attrs, bool isReturnEntity) {
      schema.runtime.err.SchemaException.ensure(pkey != null);
      schema.runtime.err.SchemaException.ensure(attrs != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new EntityCompact(tableOrNull, pkey, attrs, isReturnEntity);
    }

    public virtual string tryGetTable() {
      return table;
    }

    public virtual elmevio.fileformat.types.erschema.PKColumnsCompact getPkey() {
      return pkey;
    }

    public virtual elmevio.fileformat.types.erschema.AttrsCompact getAttrs() {
      return attrs;
    }

    public virtual bool getIsReturnEntity() {
      return isReturnEntity;
    }

    /// <summary>
    /// Passing null clears the table; no check is made here, matching create.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.EntityCompact setTable(string tableOrNull) {
      return new EntityCompact(tableOrNull, pkey, attrs, isReturnEntity);
    }

    public virtual elmevio.fileformat.types.erschema.EntityCompact setPkey(elmevio.fileformat.types.erschema.PKColumnsCompact pkey) {
      schema.runtime.err.SchemaException.ensure(pkey != null);
      return new EntityCompact(table, pkey, attrs, isReturnEntity);
    }

    public virtual elmevio.fileformat.types.erschema.EntityCompact setAttrs(elmevio.fileformat.types.erschema.AttrsCompact attrs) {
      schema.runtime.err.SchemaException.ensure(attrs != null);
      return new EntityCompact(table, pkey, attrs, isReturnEntity);
    }

    public virtual elmevio.fileformat.types.erschema.EntityCompact setIsReturnEntity(bool isReturnEntity) {
      schema.runtime.err.SchemaException.ensure(true);
      return new EntityCompact(table, pkey, attrs, isReturnEntity);
    }

    public override bool Equals(object obj) {
      return obj is EntityCompact && eq((EntityCompact) obj);
    }

    public virtual bool eq(EntityCompact obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Fields are compared in declaration order with &&, so the first mismatch ends the
      // comparison. table uses string equality and treats two nulls as equal.
      return eqTable(this, obj) && eqPkey(this, obj) && eqAttrs(this, obj) && eqIsReturnEntity(this, obj);
    }

    private static bool eqTable(elmevio.fileformat.types.erschema.EntityCompact o1, elmevio.fileformat.types.erschema.EntityCompact o2) {
      string table1 = o1.tryGetTable();
      string table2 = o2.tryGetTable();
      if (table1 == null) {
        return table2 == null;
      }
      return table2 != null && com.ms.vjsharp.lang.StringImpl.equals(table1, (object) table2);
    }

    private static bool eqPkey(elmevio.fileformat.types.erschema.EntityCompact o1, elmevio.fileformat.types.erschema.EntityCompact o2) {
      elmevio.fileformat.types.erschema.PKColumnsCompact pkey1 = o1.getPkey();
      elmevio.fileformat.types.erschema.PKColumnsCompact pkey2 = o2.getPkey();
      if (pkey1 == null) {
        return pkey2 == null;
      }
      return pkey2 != null && pkey1.eq(pkey2);
    }

    private static bool eqAttrs(elmevio.fileformat.types.erschema.EntityCompact o1, elmevio.fileformat.types.erschema.EntityCompact o2) {
      elmevio.fileformat.types.erschema.AttrsCompact attrs1 = o1.getAttrs();
      elmevio.fileformat.types.erschema.AttrsCompact attrs2 = o2.getAttrs();
      if (attrs1 == null) {
        return attrs2 == null;
      }
      return attrs2 != null && attrs1.eq(attrs2);
    }

    private static bool eqIsReturnEntity(elmevio.fileformat.types.erschema.EntityCompact o1, elmevio.fileformat.types.erschema.EntityCompact o2) {
      return o1.getIsReturnEntity() == o2.getIsReturnEntity();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("table=");
      buffer.append(tryGetTable());
      buffer.append(", ");
      buffer.append("pkey=");
      buffer.append((object) getPkey());
      buffer.append(", ");
      buffer.append("attrs=");
      buffer.append((object) getAttrs());
      buffer.append(", ");
      buffer.append("isReturnEntity=");
      buffer.append(getIsReturnEntity());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Mixes each field into TYPE_HASH with XOR and a per-field offset. A null table contributes
    /// only the offset -1595176834, with no string hash. pkey and attrs are used directly because
    /// create rejects null for them.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= table != null ? com.ms.vjsharp.lang.StringImpl.hashCode(table) + -1595176834 : -1595176834;
        h ^= pkey.GetHashCode() + -605756097;
        h ^= attrs.GetHashCode() + -1612140206;
        h ^= !isReturnEntity ? 2016324402 : -2016324403;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new EntityCompact.FieldTraverser(this);
    }

    public static EntityCompact.Constr constructor() {
      return new EntityCompact.Constr();
    }

    public class Constr {
      /// <summary>
      /// Counts the fields started or skipped, from 0 to 4. disposePrevious uses next - 1 to find
      /// the field still to finish.
      /// </summary>
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr tableConstrOrNull;

      private elmevio.fileformat.types.erschema.PKColumnsCompact.Constr pkeyConstrOrNull;

      private elmevio.fileformat.types.erschema.AttrsCompact.Constr attrsConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr isReturnEntityConstrOrNull;

      /// <summary>
      /// Stays null when the table field is skipped, and is passed to create as tableOrNull.
      /// </summary>
      private string tableVal;

      private elmevio.fileformat.types.erschema.PKColumnsCompact pkeyVal;

      private elmevio.fileformat.types.erschema.AttrsCompact attrsVal;

      private bool isReturnEntityVal;

      public Constr() {
        next = 0;
        isDone = false;
        tableConstrOrNull = null;
        pkeyConstrOrNull = null;
        attrsConstrOrNull = null;
        isReturnEntityConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new EntityCompact.Constr.FieldConstr(this);
      }

      public virtual EntityCompact dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return EntityCompact.create(tableVal, pkeyVal, attrsVal, isReturnEntityVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.erschema.EntityCompact.Constr owner;

        /// <summary>
        /// Finishes the field at index next - 1. For the table (index 0), a null constructor is not
        /// an error, because skipNextOptField advances past it without creating one. The other
        /// fields must have a constructor, which is checked through errN.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              if (owner.tableConstrOrNull != null) {
                owner.tableVal = owner.tableConstrOrNull.dispose().asString();
                owner.tableConstrOrNull = null;
              }
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.pkeyConstrOrNull);
              owner.pkeyVal = owner.pkeyConstrOrNull.dispose();
              owner.pkeyConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.attrsConstrOrNull);
              owner.attrsVal = owner.attrsConstrOrNull.dispose();
              owner.attrsConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.isReturnEntityConstrOrNull);
              owner.isReturnEntityVal = owner.isReturnEntityConstrOrNull.dispose().asBool();
              owner.isReturnEntityConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finishes the previous field, then starts field next and advances the counter. For
        /// example, after skipping the table next is 1: this call finishes nothing for index 0,
        /// returns a PKColumnsCompact constructor and leaves next at 2.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.tableConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.tableConstrOrNull;
              break;
            case 1 :
              owner.pkeyConstrOrNull = elmevio.fileformat.types.erschema.PKColumnsCompact.constructor();
              result = owner.pkeyConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.attrsConstrOrNull = elmevio.fileformat.types.erschema.AttrsCompact.constructor();
              result = owner.attrsConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.isReturnEntityConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.isReturnEntityConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Only the table (index 0) may be skipped, which records tableVal as null. Skipping any
        /// later field throws after next has already moved on.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          switch (field) {
            case 0 :
              owner.tableVal = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// No field of EntityCompact has a default value, so this always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// All four fields must have been started or skipped (next == 4). The last field,
        /// isReturnEntity, is finished here before the constructor is marked done.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 4);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(EntityCompact.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.erschema.EntityCompact obj;

      /// <summary>
      /// Field 0 yields null when the table is absent, which is how the optional field is reported
      /// as missing. Fields 1 and 2 return pkey and attrs themselves as traversers. Field 3 wraps
      /// the boolean as a simple value.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            if (obj.tryGetTable() == null) {
              result = null;
            } else {
              result = new EntityCompact.FieldTraverser.TableTraverser(this);
            }
            break;
          case 1 :
            result = obj.getPkey();
            break;
          case 2 :
            result = obj.getAttrs();
            break;
          case 3 :
            result = new EntityCompact.FieldTraverser.IsReturnEntityTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field has a default, so every index reports false. An absent table is signalled instead
      /// by tryGetField returning null.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(EntityCompact obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Presents the table string as a simple value. tryGetField creates it only when the table is
      /// not null.
      /// </summary>
      public class TableTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.erschema.EntityCompact.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.tryGetTable());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public TableTraverser(EntityCompact.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Reads the flag through the owning traverser's entity when schemaSimpleTrav is called,
      /// producing a boolean SimpleVal.
      /// </summary>
      public class IsReturnEntityTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.erschema.EntityCompact.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getIsReturnEntity());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public IsReturnEntityTraverser(EntityCompact.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

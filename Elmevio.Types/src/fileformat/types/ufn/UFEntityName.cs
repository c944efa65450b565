/*
 * Defines an immutable four-field record for an entity entry: an EntityRef, a name string, an
 * optional DefaultFieldsOld value and a DefaultFields value. create and the setters reject null in
 * the three required fields and accept null only for deprecated_fields. Constr and its FieldConstr
 * view take the fields in fixed order, 0 to 3, for the schema runtime; each field is finalized
 * when the next one starts, and the optional field 2 may be skipped. FieldTraverser reads the same
 * indices back. Equality, hashing and ToString all cover the four fields.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.erschema;

namespace elmevio.fileformat.types.ufn {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class UFEntityName : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "UFEntityName";

    static UFEntityName() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Starting value for GetHashCode, and the value stored instead when the mix is zero.
    /// </summary>
    private const int TYPE_HASH = 1659817599;

    /// <summary>
    /// Hash cache, where zero means not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.erschema.EntityRef ent;

    private readonly string name;

    /// <summary>
    /// The only field that may be null; tryGetDeprecated_fields returns it as it is.
    /// </summary>
    private readonly elmevio.fileformat.types.ufn.DefaultFieldsOld deprecated_fields;

    private readonly elmevio.fileformat.types.ufn.DefaultFields defFields;

    private UFEntityName(elmevio.fileformat.types.erschema.EntityRef ent, string name, elmevio.fileformat.types.ufn.DefaultFieldsOld deprecated_fields, elmevio.fileformat.types.ufn.DefaultFields defFields) {
      hash = 0;
      this.ent = ent;
      this.name = name;
      this.deprecated_fields = deprecated_fields;
      this.defFields = defFields;
    }

    /// <summary>
    /// Only deprecated_fieldsOrNull may be null; the other three arguments are checked.
    /// </summary>
    public static elmevio.fileformat.types.ufn.UFEntityName create(elmevio.fileformat.types.erschema.EntityRef ent, string name, elmevio.fileformat.types.ufn.DefaultFieldsOld deprecated_fieldsOrNull, elmevio.fileformat.types.ufn.DefaultFields defFields) {
      schema.runtime.err.SchemaException.ensure(ent != null);
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(defFields != null);
      return new UFEntityName(ent, name, deprecated_fieldsOrNull, defFields);
    }

    public virtual elmevio.fileformat.types.erschema.EntityRef getEnt() {
      return ent;
    }

    public virtual string getName() {
      return name;
    }

    public virtual elmevio.fileformat.types.ufn.DefaultFieldsOld tryGetDeprecated_fields() {
      return deprecated_fields;
    }

    public virtual elmevio.fileformat.types.ufn.DefaultFields getDefFields() {
      return defFields;
    }

    public virtual elmevio.fileformat.types.ufn.UFEntityName setEnt(elmevio.fileformat.types.erschema.EntityRef ent) {
      schema.runtime.err.SchemaException.ensure(ent != null);
      return new UFEntityName(ent, name, deprecated_fields, defFields);
    }

    public virtual elmevio.fileformat.types.ufn.UFEntityName setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new UFEntityName(ent, name, deprecated_fields, defFields);
    }

    /// <summary>
    /// The one setter without a null check, so it can also clear the optional field.
    /// </summary>
    public virtual elmevio.fileformat.types.ufn.UFEntityName setDeprecated_fields(elmevio.fileformat.types.ufn.DefaultFieldsOld deprecated_fieldsOrNull) {
      return new UFEntityName(ent, name, deprecated_fieldsOrNull, defFields);
    }

    public virtual elmevio.fileformat.types.ufn.UFEntityName setDefFields(elmevio.fileformat.types.ufn.DefaultFields defFields) {
      schema.runtime.err.SchemaException.ensure(defFields != null);
      return new UFEntityName(ent, name, deprecated_fields, defFields);
    }

    public override bool Equals(object obj) {
      return obj is UFEntityName && eq((UFEntityName) obj);
    }

    /// <summary>
    /// Compares all four fields in order and stops at the first difference; reference equality is a
    /// shortcut, and a null argument yields false.
    /// </summary>
    public virtual bool eq(UFEntityName obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqEnt(this, obj) && eqName(this, obj) && eqDeprecated_fields(this, obj) && eqDefFields(this, obj);
    }

    private static bool eqEnt(elmevio.fileformat.types.ufn.UFEntityName o1, elmevio.fileformat.types.ufn.UFEntityName o2) {
      elmevio.fileformat.types.erschema.EntityRef ent1 = o1.getEnt();
      elmevio.fileformat.types.erschema.EntityRef ent2 = o2.getEnt();
      if (ent1 == null) {
        return ent2 == null;
      }
      return ent2 != null && ent1.eq(ent2);
    }

    private static bool eqName(elmevio.fileformat.types.ufn.UFEntityName o1, elmevio.fileformat.types.ufn.UFEntityName o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    /// <summary>
    /// Two absent values compare equal, and an absent value never equals a present one.
    /// </summary>
    private static bool eqDeprecated_fields(elmevio.fileformat.types.ufn.UFEntityName o1, elmevio.fileformat.types.ufn.UFEntityName o2) {
      elmevio.fileformat.types.ufn.DefaultFieldsOld deprecated_fields1 = o1.tryGetDeprecated_fields();
      elmevio.fileformat.types.ufn.DefaultFieldsOld deprecated_fields2 = o2.tryGetDeprecated_fields();
      if (deprecated_fields1 == null) {
        return deprecated_fields2 == null;
      }
      return deprecated_fields2 != null && deprecated_fields1.eq(deprecated_fields2);
    }

    private static bool eqDefFields(elmevio.fileformat.types.ufn.UFEntityName o1, elmevio.fileformat.types.ufn.UFEntityName o2) {
      elmevio.fileformat.types.ufn.DefaultFields defFields1 = o1.getDefFields();
      elmevio.fileformat.types.ufn.DefaultFields defFields2 = o2.getDefFields();
      if (defFields1 == null) {
        return defFields2 == null;
      }
      return defFields2 != null && defFields1.eq(defFields2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("ent=");
      buffer.append((object) getEnt());
      buffer.append(", ");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("deprecated_fields=");
      buffer.append((object) tryGetDeprecated_fields());
      buffer.append(", ");
      buffer.append("defFields=");
      buffer.append((object) getDefFields());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Caches an XOR mix of the seed with each field's hash plus a per-field offset. An absent
    /// deprecated_fields contributes only its offset, so null needs no call. If all the terms
    /// cancel to 0, TYPE_HASH is stored instead so the cache still counts as filled.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= ent.GetHashCode() + 1227375003;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        h ^= deprecated_fields != null ? deprecated_fields.GetHashCode() + -951739531 : -951739531;
        h ^= defFields.GetHashCode() + -1522693170;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new UFEntityName.FieldTraverser(this);
    }

    public static UFEntityName.Constr constructor() {
      return new UFEntityName.Constr();
    }

    /// <summary>
    /// Builder state: next counts the fields started or skipped (0 to 4), each OrNull field holds
    /// the constructor of a field in progress, and each Val field holds a finished value.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.erschema.EntityRef.Constr entConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr nameConstrOrNull;

      private elmevio.fileformat.types.ufn.DefaultFieldsOld.Constr deprecated_fieldsConstrOrNull;

      private elmevio.fileformat.types.ufn.DefaultFields.Constr defFieldsConstrOrNull;

      private elmevio.fileformat.types.erschema.EntityRef entVal;

      private string nameVal;

      /// <summary>
      /// Left null when field 2 is skipped, which create accepts.
      /// </summary>
      private elmevio.fileformat.types.ufn.DefaultFieldsOld deprecated_fieldsVal;

      private elmevio.fileformat.types.ufn.DefaultFields defFieldsVal;

      public Constr() {
        next = 0;
        isDone = false;
        entConstrOrNull = null;
        nameConstrOrNull = null;
        deprecated_fieldsConstrOrNull = null;
        defFieldsConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new UFEntityName.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after done; create then rejects a null entVal, nameVal or defFieldsVal.
      /// </summary>
      public virtual UFEntityName dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return UFEntityName.create(entVal, nameVal, deprecated_fieldsVal, defFieldsVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.ufn.UFEntityName.Constr owner;

        private void disposePrevious() {
          // Selects the field started most recently (next - 1). Example: after the third
          // nextFieldConstr, next is 3, so case 2 finalizes the DefaultFieldsOld constructor. Case
          // 2 checks for null because skipNextOptField moves past field 2 without creating a
          // constructor, so the next call lands here with nothing to finalize.
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.entConstrOrNull);
              owner.entVal = owner.entConstrOrNull.dispose();
              owner.entConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.nameConstrOrNull);
              owner.nameVal = owner.nameConstrOrNull.dispose().asString();
              owner.nameConstrOrNull = null;
              break;
            case 2 :
              if (owner.deprecated_fieldsConstrOrNull != null) {
                owner.deprecated_fieldsVal = owner.deprecated_fieldsConstrOrNull.dispose();
                owner.deprecated_fieldsConstrOrNull = null;
              }
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.defFieldsConstrOrNull);
              owner.defFieldsVal = owner.defFieldsConstrOrNull.dispose();
              owner.defFieldsConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finalizes the previous field, then hands out a fresh constructor for the field at the
        /// old value of next; any index past 3 is an error.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.entConstrOrNull = elmevio.fileformat.types.erschema.EntityRef.constructor();
              result = owner.entConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.nameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.nameConstrOrNull;
              break;
            case 2 :
              owner.deprecated_fieldsConstrOrNull = elmevio.fileformat.types.ufn.DefaultFieldsOld.constructor();
              result = owner.deprecated_fieldsConstrOrNull.asUntyped();
              break;
            case 3 :
              owner.defFieldsConstrOrNull = elmevio.fileformat.types.ufn.DefaultFields.constructor();
              result = owner.defFieldsConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Only field 2 may be skipped, and it is recorded as null. Skipping at any other position
        /// still advances next and then throws.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          switch (field) {
            case 2 :
              owner.deprecated_fieldsVal = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires exactly four fields to have been started or skipped, then finalizes field 3,
        /// which no later nextFieldConstr would do, and marks the builder ready for dispose.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 4);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(UFEntityName.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.ufn.UFEntityName obj;

      /// <summary>
      /// Indices follow the constructor's order. The name string goes through NameTraverser because
      /// a string isn't a traverser; the other fields are returned directly, and index 2 returns
      /// null when deprecated_fields is absent.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getEnt();
            break;
          case 1 :
            result = new UFEntityName.FieldTraverser.NameTraverser(this);
            break;
          case 2 :
            result = obj.tryGetDeprecated_fields();
            break;
          case 3 :
            result = obj.getDefFields();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Always false, because no field in this type has a default.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(UFEntityName obj) {
        this.obj = obj;
      }

      public class NameTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.ufn.UFEntityName.FieldTraverser owner;

        /// <summary>
        /// Reads the name from the traversed instance at call time and wraps it as a string
        /// SimpleVal.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getName());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public NameTraverser(UFEntityName.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

/*
 * Immutable record with one required field, keyType, plus schema hooks. FieldTraverser exposes
 * that field by index for reading, and Constr with FieldConstr rebuilds a key field by field.
 * Construction runs in a fixed order: asUntyped, then nextFieldConstr once to get a
 * RegistrationKeyType constructor, then done, which disposes that constructor into keyTypeVal, and
 * finally dispose, which creates the key. setKeyType returns a new instance, and the hash is
 * computed on first use and then cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.registration.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RegistrationKey : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RegistrationKey";

    static RegistrationKey() {
      SCHEMA = elmevio.registration.types.MetaSchemaRegistration.SCHEMA;
    }

    private const int TYPE_HASH = -1409610042;

    /// <summary>
    /// Cached hash; zero means the hash has not been computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.registration.types.RegistrationKeyType keyType;

    private RegistrationKey(elmevio.registration.types.RegistrationKeyType keyType) {
      hash = 0;
      this.keyType = keyType;
    }

    /// <summary>
    /// create and setKeyType both reject null, and they are the only callers of the private
    /// constructor. So no instance holds a null keyType.
    /// </summary>
    public static elmevio.registration.types.RegistrationKey create(elmevio.registration.types.RegistrationKeyType keyType) {
      schema.runtime.err.SchemaException.ensure(keyType != null);
      return new RegistrationKey(keyType);
    }

    public virtual elmevio.registration.types.RegistrationKeyType getKeyType() {
      return keyType;
    }

    public virtual elmevio.registration.types.RegistrationKey setKeyType(elmevio.registration.types.RegistrationKeyType keyType) {
      schema.runtime.err.SchemaException.ensure(keyType != null);
      return new RegistrationKey(keyType);
    }

    public override bool Equals(object obj) {
      return obj is RegistrationKey && eq((RegistrationKey) obj);
    }

    public virtual bool eq(RegistrationKey obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqKeyType(this, obj);
    }

    /// <summary>
    /// Handles a null key type on either side, although create and setKeyType never let one in.
    /// </summary>
    private static bool eqKeyType(elmevio.registration.types.RegistrationKey o1, elmevio.registration.types.RegistrationKey o2) {
      elmevio.registration.types.RegistrationKeyType keyType1 = o1.getKeyType();
      elmevio.registration.types.RegistrationKeyType keyType2 = o2.getKeyType();
      if (keyType1 == null) {
        return keyType2 == null;
      }
      return keyType2 != null && keyType1.eq(keyType2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("keyType=");
      buffer.append((object) getKeyType());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // The key type's hash, offset by a constant, is XORed into TYPE_HASH; this relies on
        // keyType being non-null.
        h ^= keyType.GetHashCode() + 1075854057;
        // A computed zero is stored as TYPE_HASH, so the cache test still sees the hash as filled.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RegistrationKey.FieldTraverser(this);
    }

    public static RegistrationKey.Constr constructor() {
      return new RegistrationKey.Constr();
    }

    public class Constr {
      /// <summary>
      /// Number of fields started so far; with one field it goes from 0 to 1.
      /// </summary>
      private int next;

      private bool isDone;

      private elmevio.registration.types.RegistrationKeyType.Constr keyTypeConstrOrNull;

      /// <summary>
      /// Filled by disposePrevious once the keyType constructor is finished. dispose passes it to
      /// create, which rejects null.
      /// </summary>
      private elmevio.registration.types.RegistrationKeyType keyTypeVal;

      public Constr() {
        next = 0;
        isDone = false;
        keyTypeConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RegistrationKey.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after done; create then rejects a missing key type.
      /// </summary>
      public virtual RegistrationKey dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RegistrationKey.create(keyTypeVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.registration.types.RegistrationKey.Constr owner;

        private void disposePrevious() {
          // next - 1 is the index of the field whose constructor is pending. It is -1 before any
          // field has started and 0 once keyType has started; any other index matches no field.
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.keyTypeConstrOrNull);
              owner.keyTypeVal = owner.keyTypeConstrOrNull.dispose();
              // Cleared so the same constructor is not disposed twice.
              owner.keyTypeConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finishes the previous field, then advances next and hands out the constructor for the
        /// field just reached. Trace: the first call has next 0, so disposePrevious takes case -1,
        /// field is 0 and next becomes 1. A second call disposes keyType, then reaches field 1 and
        /// throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.keyTypeConstrOrNull = elmevio.registration.types.RegistrationKeyType.constructor();
              result = owner.keyTypeConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Always ends in an exception, after finishing any pending field and advancing next.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Always throws, whatever state the constructor is in.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          // Exactly one field must have been started before done. done with next still 0 fails
          // here and leaves keyTypeVal unset.
          schema.runtime.err.SchemaException.ensure(owner.next == 1);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RegistrationKey.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.registration.types.RegistrationKey obj;

      /// <summary>
      /// Index 0 returns the key type, which is itself a SchemaTraverser; any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getKeyType();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Reports every field as not default, whatever the index.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RegistrationKey obj) {
        this.obj = obj;
      }
    }
  }
}

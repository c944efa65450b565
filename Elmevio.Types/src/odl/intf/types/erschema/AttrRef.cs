/*
 * Immutable wrapper around one non-null string key, with value equality, hashing and a {key=...}
 * text form. It also supplies the hooks the schema runtime uses to walk it and rebuild it as a
 * one-field struct. FieldTraverser exposes field 0 as a simple string value for reading. Constr
 * rebuilds an AttrRef in a fixed order: asUntyped gives a FieldConstr, nextFieldConstr opens a
 * SimpleConstr for the key, and done closes it and copies its string into keyVal. Only after that
 * may Constr.dispose call create. The Constr instance holds the state shared across those calls:
 * the next field index, the done flag, the open sub-constructor and the collected key.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class AttrRef : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Set in the static constructor to the datatypes meta-schema, which this type uses as its
    /// schema.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "AttrRef";

    static AttrRef() {
      SCHEMA = elmevio.odl.intf.types.datatypes.MetaSchemaDatatypes.SCHEMA;
    }

    private const int TYPE_HASH = 989785282;

    private int hash;

    private readonly string key;

    private AttrRef(string key) {
      hash = 0;
      this.key = key;
    }

    public static elmevio.odl.intf.types.erschema.AttrRef create(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new AttrRef(key);
    }

    public virtual string getKey() {
      return key;
    }

    public virtual elmevio.odl.intf.types.erschema.AttrRef setKey(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      // Returns a fresh AttrRef. Since the only field is replaced, nothing is kept from the
      // receiver.
      return new AttrRef(key);
    }

    public override bool Equals(object obj) {
      return obj is AttrRef && eq((AttrRef) obj);
    }

    public virtual bool eq(AttrRef obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqKey(this, obj);
    }

    private static bool eqKey(elmevio.odl.intf.types.erschema.AttrRef o1, elmevio.odl.intf.types.erschema.AttrRef o2) {
      string key1 = o1.getKey();
      string key2 = o2.getKey();
      if (key1 == null) {
        return key2 == null;
      }
      return key2 != null && com.ms.vjsharp.lang.StringImpl.equals(key1, (object) key2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("key=");
      buffer.append(getKey());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // key is non-null by the checks in create and setKey, so it is hashed without a null test.
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Tells the traverser framework to read this value as a struct through schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new AttrRef.FieldTraverser(this);
    }

    public static AttrRef.Constr constructor() {
      return new AttrRef.Constr();
    }

    public class Constr {
      /// <summary>
      /// Index of the next field to open. After the key field is opened it becomes 1, which done
      /// requires.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// Sub-constructor for the key while that field is open. It is set back to null once its
      /// value has been read.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr keyConstrOrNull;

      private string keyVal;

      public Constr() {
        next = 0;
        isDone = false;
        keyConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new AttrRef.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after done has run. Calling it earlier fails the isDone check.
      /// </summary>
      public virtual AttrRef dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return AttrRef.create(keyVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.odl.intf.types.erschema.AttrRef.Constr owner;

        private void disposePrevious() {
          // next - 1 is the field opened last. -1 means none has been opened yet; 0 means the key
          // constructor is open and its string must be collected before moving on.
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.keyConstrOrNull);
              // The string is taken from the finished sub-constructor, and the reference is
              // dropped so the same constructor is not read again.
              owner.keyVal = owner.keyConstrOrNull.dispose().asString();
              owner.keyConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          // Closes the previous field first, then advances next. Any index above 0 falls through
          // to the error case, because this struct has one field.
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.keyConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.keyConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        public override void done() {
          // done may run once, and only after exactly the key field was opened. It then collects
          // the key so that dispose can build the result.
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 1);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(AttrRef.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.odl.intf.types.erschema.AttrRef obj;

      /// <summary>
      /// Index 0 is the key. Any other index is an error because the struct has one field.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new AttrRef.FieldTraverser.KeyTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Returns false for every index, so no field is ever reported as holding a default.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(AttrRef obj) {
        this.obj = obj;
      }

      public class KeyTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.erschema.AttrRef.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          // Reads the key from the wrapped AttrRef through the outer traverser at call time.
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getKey());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public KeyTraverser(AttrRef.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

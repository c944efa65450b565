/*
 * Holds an immutable key/value pair of strings that the schema runtime can build field by field
 * and read back as a two-field struct. create is the only way to get an instance, and it rejects
 * null for either string. setKey and setValue return new instances rather than changing this one.
 * Constr collects the two fields through FieldConstr, which must be fed key first, then value,
 * then done, before dispose yields the result. FieldTraverser exposes the same two fields, in the
 * same index order, as simple string values.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EnumValue : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Refers to the same schema object that the clipboard meta-schema holds, and is assigned once
    /// in the static constructor.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "EnumValue";

    static EnumValue() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    private const int TYPE_HASH = -2057952048;

    /// <summary>
    /// Caches the hash, which is computed lazily; 0 means not yet computed, so GetHashCode never
    /// stores 0. The field can't be readonly because it is filled in after construction.
    /// </summary>
    private int hash;

    private readonly string key;

    private readonly string value;

    private EnumValue(string key, string value) {
      hash = 0;
      this.key = key;
      this.value = value;
    }

    public static elmevio.reportschema.document.EnumValue create(string key, string value) {
      schema.runtime.err.SchemaException.ensure(key != null);
      schema.runtime.err.SchemaException.ensure(value != null);
      return new EnumValue(key, value);
    }

    public virtual string getKey() {
      return key;
    }

    public virtual string getValue() {
      return value;
    }

    /// <summary>
    /// Returns a copy with the new key and the current value, and leaves this instance unchanged.
    /// </summary>
    public virtual elmevio.reportschema.document.EnumValue setKey(string key) {
      schema.runtime.err.SchemaException.ensure(key != null);
      return new EnumValue(key, value);
    }

    public virtual elmevio.reportschema.document.EnumValue setValue(string value) {
      schema.runtime.err.SchemaException.ensure(value != null);
      return new EnumValue(key, value);
    }

    public override bool Equals(object obj) {
      return obj is EnumValue && eq((EnumValue) obj);
    }

    public virtual bool eq(EnumValue obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Both strings must match by content; the reference check above is only a shortcut.
      return eqKey(this, obj) && eqValue(this, obj);
    }

    private static bool eqKey(elmevio.reportschema.document.EnumValue o1, elmevio.reportschema.document.EnumValue o2) {
      string key1 = o1.getKey();
      string key2 = o2.getKey();
      // Tolerates nulls even though create forbids null strings, so two null keys would compare
      // equal.
      if (key1 == null) {
        return key2 == null;
      }
      return key2 != null && com.ms.vjsharp.lang.StringImpl.equals(key1, (object) key2);
    }

    private static bool eqValue(elmevio.reportschema.document.EnumValue o1, elmevio.reportschema.document.EnumValue o2) {
      string value1 = o1.getValue();
      string value2 = o2.getValue();
      if (value1 == null) {
        return value2 == null;
      }
      return value2 != null && com.ms.vjsharp.lang.StringImpl.equals(value1, (object) value2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("key=");
      buffer.append(getKey());
      buffer.append(", ");
      buffer.append("value=");
      buffer.append(getValue());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // Runs only on the first call, or while the cache still reads 0; key and value are non-null
      // by construction.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(key) + 1227380495;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(value) + -1593319903;
        // If the XOR mix comes out exactly 0, TYPE_HASH is stored instead, so the cache test above
        // sees a computed value and doesn't recompute on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new EnumValue.FieldTraverser(this);
    }

    public static EnumValue.Constr constructor() {
      return new EnumValue.Constr();
    }

    public class Constr {
      /// <summary>
      /// Gives the index of the next field that nextFieldConstr hands out: 0 for key, 1 for value,
      /// and 2 once both have been started.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// Holds the key's constructor from when it is handed out until the next call disposes it
      /// into keyVal; null otherwise.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr keyConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr valueConstrOrNull;

      private string keyVal;

      private string valueVal;

      public Constr() {
        next = 0;
        isDone = false;
        keyConstrOrNull = null;
        valueConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new EnumValue.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after FieldConstr.done; create then rejects a key or value that was never
      /// filled in and is still null.
      /// </summary>
      public virtual EnumValue dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return EnumValue.create(keyVal, valueVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.document.EnumValue.Constr owner;

        private void disposePrevious() {
          // Disposes the field constructor handed out last, found from next - 1. Trace: after the
          // key is handed out, next is 1, so case 0 stores keyVal. After the value, next is 2, so
          // case 1 stores valueVal. Before any field, next is 0 and nothing is pending.
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.keyConstrOrNull);
              owner.keyVal = owner.keyConstrOrNull.dispose().asString();
              owner.keyConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.valueConstrOrNull);
              owner.valueVal = owner.valueConstrOrNull.dispose().asString();
              owner.valueConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          // Field order is fixed: the first call returns the key's constructor, the second the
          // value's, and a third throws.
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.keyConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.keyConstrOrNull;
              break;
            case 1 :
              owner.valueConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.valueConstrOrNull;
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

        /// <summary>
        /// Requires both fields to have been started and done not yet called; disposePrevious here
        /// finishes the value field, which no later nextFieldConstr would collect.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(EnumValue.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.document.EnumValue obj;

      /// <summary>
      /// Index 0 is the key and 1 the value, the same order FieldConstr uses; each call makes a
      /// fresh child traverser.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new EnumValue.FieldTraverser.KeyTraverser(this);
            break;
          case 1 :
            result = new EnumValue.FieldTraverser.ValueTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Always false: neither field is reported as holding a default value.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(EnumValue obj) {
        this.obj = obj;
      }

      public class KeyTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.document.EnumValue.FieldTraverser owner;

        /// <summary>
        /// Reads the key through the outer traverser's object at call time and wraps it as a simple
        /// string value.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getKey());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public KeyTraverser(EnumValue.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class ValueTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.document.EnumValue.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getValue());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ValueTraverser(EnumValue.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

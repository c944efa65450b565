/*
 * Represents an immutable pair of an optional string value and a required DataType, and connects
 * it to the schema runtime in both directions. setValue and setType return new instances, equality
 * compares both parts, and the hash is computed on first use and then cached. FieldTraverser
 * exposes the pair as a two-field struct for reading. Constr rebuilds a pair field by field: field
 * 0 is the value, which may be skipped, field 1 is the type, then done, then dispose.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.odl.intf.types.datatypes {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class TypedValue : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "TypedValue";

    static TypedValue() {
      SCHEMA = elmevio.odl.intf.types.datatypes.MetaSchemaDatatypes.SCHEMA;
    }

    private const int TYPE_HASH = 1029232455;

    /// <summary>
    /// Lazily filled hash code; 0 means not computed yet, and GetHashCode never stores 0, so a
    /// computed value is not recalculated.
    /// </summary>
    private int hash;

    private readonly string value;

    private readonly elmevio.odl.intf.types.datatypes.DataType type;

    private TypedValue(string value, elmevio.odl.intf.types.datatypes.DataType type) {
      hash = 0;
      this.value = value;
      this.type = type;
    }

    /// <summary>
    /// The value may be null, which stands for an absent optional field; the type may not be, which
    /// SchemaException.ensure checks.
    /// </summary>
    public static elmevio.odl.intf.types.datatypes.TypedValue create(string valueOrNull, elmevio.odl.intf.types.datatypes.DataType type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new TypedValue(valueOrNull, type);
    }

    public virtual string tryGetValue() {
      return value;
    }

    public virtual elmevio.odl.intf.types.datatypes.DataType getType() {
      return type;
    }

    /// <summary>
    /// Returns a new instance with the same type; the receiver keeps its value because both fields
    /// are readonly.
    /// </summary>
    public virtual elmevio.odl.intf.types.datatypes.TypedValue setValue(string valueOrNull) {
      return new TypedValue(valueOrNull, type);
    }

    public virtual elmevio.odl.intf.types.datatypes.TypedValue setType(elmevio.odl.intf.types.datatypes.DataType type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new TypedValue(value, type);
    }

    public override bool Equals(object obj) {
      return obj is TypedValue && eq((TypedValue) obj);
    }

    /// <summary>
    /// Null gives false and the same reference gives true without further work. Otherwise the
    /// values must match by string content, with two nulls counting as equal, and the types must
    /// match by DataType.eq.
    /// </summary>
    public virtual bool eq(TypedValue obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqValue(this, obj) && eqType(this, obj);
    }

    private static bool eqValue(elmevio.odl.intf.types.datatypes.TypedValue o1, elmevio.odl.intf.types.datatypes.TypedValue o2) {
      string value1 = o1.tryGetValue();
      string value2 = o2.tryGetValue();
      if (value1 == null) {
        return value2 == null;
      }
      return value2 != null && com.ms.vjsharp.lang.StringImpl.equals(value1, (object) value2);
    }

    private static bool eqType(elmevio.odl.intf.types.datatypes.TypedValue o1, elmevio.odl.intf.types.datatypes.TypedValue o2) {
      elmevio.odl.intf.types.datatypes.DataType type1 = o1.getType();
      elmevio.odl.intf.types.datatypes.DataType type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("value=");
      buffer.append(tryGetValue());
      buffer.append(", ");
      buffer.append("type=");
      buffer.append((object) getType());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in the value's string hash and the type's hash, each offset
    /// by a constant; a null value contributes its constant alone. The type is dereferenced
    /// unchecked, relying on create and setType refusing a null type.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= value != null ? com.ms.vjsharp.lang.StringImpl.hashCode(value) + -1593319903 : -1593319903;
        h ^= type.GetHashCode() + -605623158;
        // A result of exactly 0 is replaced by TYPE_HASH, because 0 in the cache would force
        // recomputation on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new TypedValue.FieldTraverser(this);
    }

    public static TypedValue.Constr constructor() {
      return new TypedValue.Constr();
    }

    /// <summary>
    /// Builds a TypedValue from schema-driven input. On the untyped view, call nextFieldConstr or
    /// skipNextOptField for the value, then nextFieldConstr for the type, then done, and finally
    /// dispose on this object.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Index of the next field to begin: 0 for the value, 1 for the type, and 2 once both have
      /// begun, which done requires.
      /// </summary>
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr valueConstrOrNull;

      private elmevio.odl.intf.types.datatypes.DataType.Constr typeConstrOrNull;

      private string valueVal;

      private elmevio.odl.intf.types.datatypes.DataType typeVal;

      public Constr() {
        next = 0;
        isDone = false;
        valueConstrOrNull = null;
        typeConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new TypedValue.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Fails unless done has run, so both field values have been collected before the instance is
      /// created.
      /// </summary>
      public virtual TypedValue dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return TypedValue.create(valueVal, typeVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.odl.intf.types.datatypes.TypedValue.Constr owner;

        /// <summary>
        /// Finishes the field begun last, at index next - 1, by taking the result from its
        /// sub-constructor and then dropping that sub-constructor; -1 means no field has begun. It
        /// runs before each new field starts and again in done.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              // A skipped value leaves no sub-constructor here, and skipNextOptField has already
              // set valueVal to null.
              if (owner.valueConstrOrNull != null) {
                owner.valueVal = owner.valueConstrOrNull.dispose().asString();
                owner.valueConstrOrNull = null;
              }
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.typeConstrOrNull);
              owner.typeVal = owner.typeConstrOrNull.dispose();
              owner.typeConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          // Example: a fresh Constr has next 0, so the first call finishes nothing, sets next to 1
          // and hands out a SimpleConstr for the value string. The second call collects that
          // string and hands out the DataType constructor's untyped view.
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.valueConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.valueConstrOrNull;
              break;
            case 1 :
              owner.typeConstrOrNull = elmevio.odl.intf.types.datatypes.DataType.constructor();
              result = owner.typeConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Only the value field is optional; skipping at field 1 or later throws, after the counter
        /// has already moved on.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          switch (field) {
            case 0 :
              owner.valueVal = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Checking next == 2 rejects done when the type field was never begun; the following
        /// disposePrevious then collects the type.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(TypedValue.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.odl.intf.types.datatypes.TypedValue obj;

      /// <summary>
      /// Field 0 yields null for an absent value and otherwise a ValueTraverser. Field 1 yields the
      /// DataType itself, which serves as its own traverser. Any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            if (obj.tryGetValue() == null) {
              result = null;
            } else {
              result = new TypedValue.FieldTraverser.ValueTraverser(this);
            }
            break;
          case 1 :
            result = obj.getType();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Neither field has a default, which matches skipNextDefField always throwing.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(TypedValue obj) {
        this.obj = obj;
      }

      public class ValueTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.datatypes.TypedValue.FieldTraverser owner;

        /// <summary>
        /// Reads the value through the owning traverser at call time; it is only created when the
        /// value is non-null.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.tryGetValue());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ValueTraverser(TypedValue.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

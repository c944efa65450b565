/*
 * Immutable pair of a DataType and an optional flag, exposed to the schema runtime as a two-field
 * struct. create and setType reject a null type. Each setter returns a fresh instance and leaves
 * the original untouched. Traversal maps field 0 to the DataType itself and field 1 to
 * OptionalTraverser, which presents the flag as a simple bool value. Construction runs the other
 * way: FieldConstr hands out one constructor per field, in order 0 then 1, and finishes each when
 * the next starts or on done. Constr.dispose then builds the value through create.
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
  public class FieldAttrType : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "FieldAttrType";

    static FieldAttrType() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Starting value for GetHashCode, and its fallback when the mixed value comes out as 0.
    /// </summary>
    private const int TYPE_HASH = 1015158725;

    /// <summary>
    /// Cached hash. A value of 0 means it has not been computed yet, so GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.datatypes.DataType type;

    private readonly bool optional;

    /// <summary>
    /// Skips the checks in create. Only create and the setters call it, and create and setType
    /// require a non-null type first.
    /// </summary>
    private FieldAttrType(elmevio.fileformat.types.datatypes.DataType type, bool optional) {
      hash = 0;
      this.type = type;
      this.optional = optional;
    }

    public static elmevio.fileformat.types.erschema.FieldAttrType create(elmevio.fileformat.types.datatypes.DataType type, bool optional) {
      schema.runtime.err.SchemaException.ensure(type != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new FieldAttrType(type, optional);
    }

    public virtual elmevio.fileformat.types.datatypes.DataType getType() {
      return type;
    }

    public virtual bool getOptional() {
      return optional;
    }

    public virtual elmevio.fileformat.types.erschema.FieldAttrType setType(elmevio.fileformat.types.datatypes.DataType type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new FieldAttrType(type, optional);
    }

    public virtual elmevio.fileformat.types.erschema.FieldAttrType setOptional(bool optional) {
      schema.runtime.err.SchemaException.ensure(true);
      return new FieldAttrType(type, optional);
    }

    public override bool Equals(object obj) {
      return obj is FieldAttrType && eq((FieldAttrType) obj);
    }

    /// <summary>
    /// Reference equality short-cuts the comparison. Otherwise both the DataType, compared through
    /// its eq, and the flag must match.
    /// </summary>
    public virtual bool eq(FieldAttrType obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqType(this, obj) && eqOptional(this, obj);
    }

    private static bool eqType(elmevio.fileformat.types.erschema.FieldAttrType o1, elmevio.fileformat.types.erschema.FieldAttrType o2) {
      elmevio.fileformat.types.datatypes.DataType type1 = o1.getType();
      elmevio.fileformat.types.datatypes.DataType type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    private static bool eqOptional(elmevio.fileformat.types.erschema.FieldAttrType o1, elmevio.fileformat.types.erschema.FieldAttrType o2) {
      return o1.getOptional() == o2.getOptional();
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("type=");
      buffer.append((object) getType());
      buffer.append(", ");
      buffer.append("optional=");
      buffer.append(getOptional());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed lazily and cached. The type's hash is offset and XOR-ed in, then one of two
    /// constants chosen by the flag. A result of 0 is replaced by TYPE_HASH; otherwise the cache
    /// would look unset and be recomputed on every call.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= type.GetHashCode() + -605623158;
        h ^= !optional ? 1578401615 : -1578401616;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      // Returns a new traverser on each call, holding only a reference to this value.
      return new FieldAttrType.FieldTraverser(this);
    }

    public static FieldAttrType.Constr constructor() {
      return new FieldAttrType.Constr();
    }

    public class Constr {
      /// <summary>
      /// Index of the next field to hand out: 0 for type, 1 for optional, and 2 once both have
      /// started.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// Pending constructor for field 0. It is cleared once its value has been taken into typeVal.
      /// </summary>
      private elmevio.fileformat.types.datatypes.DataType.Constr typeConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr optionalConstrOrNull;

      private elmevio.fileformat.types.datatypes.DataType typeVal;

      private bool optionalVal;

      public Constr() {
        next = 0;
        isDone = false;
        typeConstrOrNull = null;
        optionalConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new FieldAttrType.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires FieldConstr.done to have run. The collected values then go through create, which
      /// checks typeVal for null.
      /// </summary>
      public virtual FieldAttrType dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return FieldAttrType.create(typeVal, optionalVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.erschema.FieldAttrType.Constr owner;

        /// <summary>
        /// Finishes the field started by the previous nextFieldConstr, selected by next - 1. At -1
        /// no field has started yet. At 0 the DataType is stored. At 1 the simple value is
        /// unwrapped as a bool. Each pending constructor is cleared once its value is taken.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.typeConstrOrNull);
              owner.typeVal = owner.typeConstrOrNull.dispose();
              owner.typeConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.optionalConstrOrNull);
              owner.optionalVal = owner.optionalConstrOrNull.dispose().asBool();
              owner.optionalConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Trace from a fresh Constr: the first call finishes nothing, returns a DataType
        /// constructor and sets next to 1. The second call stores typeVal, returns a SimpleConstr
        /// and sets next to 2. A third call stores optionalVal and then throws in the default case.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.typeConstrOrNull = elmevio.fileformat.types.datatypes.DataType.constructor();
              result = owner.typeConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.optionalConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.optionalConstrOrNull;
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
        /// Done may run only once, and both fields must have been started (next == 2) before the
        /// last one is finished.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(FieldAttrType.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.erschema.FieldAttrType obj;

      /// <summary>
      /// Field 0 is returned directly as the DataType. Field 1, a plain bool, is wrapped so that it
      /// can be read as a SimpleVal. Any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getType();
            break;
          case 1 :
            result = new FieldAttrType.FieldTraverser.OptionalTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Neither field has a default, so no index is ever reported as default.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(FieldAttrType obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Reads the flag from the enclosing traverser's value each time it is asked, rather than
      /// copying it.
      /// </summary>
      public class OptionalTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.erschema.FieldAttrType.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getOptional());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public OptionalTraverser(FieldAttrType.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

/*
 * Represents a function parameter as an immutable record of a name, a DataType and a Mode, and
 * lets the schema runtime read and build it as a three-field struct. create and the setters
 * require non-null arguments and return a new instance, leaving the receiver's readonly fields as
 * they were. Reading goes through FieldTraverser, which serves field 0 as a simple string and
 * fields 1 and 2 as the DataType and Mode objects themselves. Building goes through Constr. Its
 * FieldConstr hands out one sub-constructor per field in the fixed order name, type, mode, and
 * finishes each one when the next field is requested or done is called. dispose then passes the
 * three collected values to create.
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
  public class FunctionParam : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "FunctionParam";

    static FunctionParam() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -1456764043;

    /// <summary>
    /// Cached hash, where 0 means not computed yet.
    /// </summary>
    private int hash;

    private readonly string name;

    private readonly elmevio.fileformat.types.datatypes.DataType type;

    private readonly elmevio.fileformat.types.erschema.Mode mode;

    private FunctionParam(string name, elmevio.fileformat.types.datatypes.DataType type, elmevio.fileformat.types.erschema.Mode mode) {
      hash = 0;
      this.name = name;
      this.type = type;
      this.mode = mode;
    }

    /// <summary>
    /// Rejects a null for any field. Constr.dispose also goes through here, so a built parameter
    /// gets the same checks.
    /// </summary>
    public static elmevio.fileformat.types.erschema.FunctionParam create(string name, elmevio.fileformat.types.datatypes.DataType type, elmevio.fileformat.types.erschema.Mode mode) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(type != null);
      schema.runtime.err.SchemaException.ensure(mode != null);
      return new FunctionParam(name, type, mode);
    }

    public virtual string getName() {
      return name;
    }

    public virtual elmevio.fileformat.types.datatypes.DataType getType() {
      return type;
    }

    public virtual elmevio.fileformat.types.erschema.Mode getMode() {
      return mode;
    }

    /// <summary>
    /// Copies the other two fields into a new instance; the receiver keeps its old name. setType
    /// and setMode follow the same pattern.
    /// </summary>
    public virtual elmevio.fileformat.types.erschema.FunctionParam setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new FunctionParam(name, type, mode);
    }

    public virtual elmevio.fileformat.types.erschema.FunctionParam setType(elmevio.fileformat.types.datatypes.DataType type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new FunctionParam(name, type, mode);
    }

    public virtual elmevio.fileformat.types.erschema.FunctionParam setMode(elmevio.fileformat.types.erschema.Mode mode) {
      schema.runtime.err.SchemaException.ensure(mode != null);
      return new FunctionParam(name, type, mode);
    }

    public override bool Equals(object obj) {
      return obj is FunctionParam && eq((FunctionParam) obj);
    }

    /// <summary>
    /// Compares name, then type, then mode, stopping at the first mismatch. The name uses
    /// StringImpl.equals; type and mode use their own eq.
    /// </summary>
    public virtual bool eq(FunctionParam obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqName(this, obj) && eqType(this, obj) && eqMode(this, obj);
    }

    /// <summary>
    /// As with the type and mode helpers, two nulls are equal and one null is not.
    /// </summary>
    private static bool eqName(elmevio.fileformat.types.erschema.FunctionParam o1, elmevio.fileformat.types.erschema.FunctionParam o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    private static bool eqType(elmevio.fileformat.types.erschema.FunctionParam o1, elmevio.fileformat.types.erschema.FunctionParam o2) {
      elmevio.fileformat.types.datatypes.DataType type1 = o1.getType();
      elmevio.fileformat.types.datatypes.DataType type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    private static bool eqMode(elmevio.fileformat.types.erschema.FunctionParam o1, elmevio.fileformat.types.erschema.FunctionParam o2) {
      elmevio.fileformat.types.erschema.Mode mode1 = o1.getMode();
      elmevio.fileformat.types.erschema.Mode mode2 = o2.getMode();
      if (mode1 == null) {
        return mode2 == null;
      }
      return mode2 != null && mode1.eq(mode2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("type=");
      buffer.append((object) getType());
      buffer.append(", ");
      buffer.append("mode=");
      buffer.append((object) getMode());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in each field's hash offset by a per-field constant. It
    /// dereferences type and mode directly, relying on create having rejected nulls. A zero result
    /// is replaced by TYPE_HASH so the cache is never left looking empty.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        h ^= type.GetHashCode() + -605623158;
        h ^= mode.GetHashCode() + -605841677;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// The runtime sees this as a struct with fields at indexes 0 to 2: name, type and mode.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new FunctionParam.FieldTraverser(this);
    }

    public static FunctionParam.Constr constructor() {
      return new FunctionParam.Constr();
    }

    public class Constr {
      /// <summary>
      /// Index of the next field to start; the field at next - 1, if any, is the one still under
      /// construction.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// After disposePrevious runs, at most one of these three is set, because each is cleared
      /// once its value has been taken.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr nameConstrOrNull;

      private elmevio.fileformat.types.datatypes.DataType.Constr typeConstrOrNull;

      private elmevio.fileformat.types.erschema.Mode.Constr modeConstrOrNull;

      private string nameVal;

      private elmevio.fileformat.types.datatypes.DataType typeVal;

      private elmevio.fileformat.types.erschema.Mode modeVal;

      public Constr() {
        next = 0;
        isDone = false;
        nameConstrOrNull = null;
        typeConstrOrNull = null;
        modeConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new FunctionParam.Constr.FieldConstr(this);
      }

      public virtual FunctionParam dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return FunctionParam.create(nameVal, typeVal, modeVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.erschema.FunctionParam.Constr owner;

        /// <summary>
        /// Finishes the field started last (index next - 1), storing its value and clearing its
        /// constructor. With next at 0 nothing has started, so case -1 does nothing.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.nameConstrOrNull);
              owner.nameVal = owner.nameConstrOrNull.dispose().asString();
              owner.nameConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.typeConstrOrNull);
              owner.typeVal = owner.typeConstrOrNull.dispose();
              owner.typeConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.modeConstrOrNull);
              owner.modeVal = owner.modeConstrOrNull.dispose();
              owner.modeConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Trace: the first call (next 0) starts name and sets next to 1. The second finishes name
        /// and starts type. The third finishes type and starts mode, leaving next at 3 as done
        /// requires.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.nameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.nameConstrOrNull;
              break;
            case 1 :
              owner.typeConstrOrNull = elmevio.fileformat.types.datatypes.DataType.constructor();
              result = owner.typeConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.modeConstrOrNull = elmevio.fileformat.types.erschema.Mode.constructor();
              result = owner.modeConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Every field is required, so a skip fails, but only after the previous field has been
        /// finished and next advanced.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default value, so this always fails.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires all three fields to have been started (next == 3), then finishes mode before
        /// setting isDone; dispose is valid only after this.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(FunctionParam.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.erschema.FunctionParam obj;

      /// <summary>
      /// The name is wrapped in NameTraverser because a string is not itself a traverser; type and
      /// mode are returned directly. Any index outside 0 to 2 fails.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new FunctionParam.FieldTraverser.NameTraverser(this);
            break;
          case 1 :
            result = obj.getType();
            break;
          case 2 :
            result = obj.getMode();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field is ever reported as default, matching skipNextDefField always failing.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(FunctionParam obj) {
        this.obj = obj;
      }

      public class NameTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.erschema.FunctionParam.FieldTraverser owner;

        /// <summary>
        /// Reads the name at call time through the owning FieldTraverser's obj.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getName());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public NameTraverser(FunctionParam.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

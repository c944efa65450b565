/*
 * Immutable named argument that pairs a string name with an RSQueryArgValue, with the same create,
 * setter, eq, ToString and cached-hash pattern as the other query types. It also plugs into the
 * schema runtime in two directions. FieldTraverser exposes it as a struct: field 0 is the name,
 * wrapped as a simple string value, and field 1 is the RSQueryArgValue itself. Constr builds an
 * instance field by field: a caller takes the untyped FieldConstr from asUntyped, fills the
 * constructor returned for field 0 and then for field 1, calls done, and finally calls dispose on
 * Constr to get the RSQueryArg.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSQueryArg : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared schema object, set once in the static constructor from MetaSchemaQuery.SCHEMA.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSQueryArg";

    static RSQueryArg() {
      SCHEMA = elmevio.odl.intf.types.query.MetaSchemaQuery.SCHEMA;
    }

    private const int TYPE_HASH = 268857807;

    /// <summary>
    /// Cached hash, where zero means not yet computed.
    /// </summary>
    private int hash;

    private readonly string name;

    private readonly elmevio.odl.intf.types.query.RSQueryArgValue value;

    private RSQueryArg(string name, elmevio.odl.intf.types.query.RSQueryArgValue value) {
      hash = 0;
      this.name = name;
      this.value = value;
    }

    /// <summary>
    /// Both fields are required. The Constr path also ends here, so a value built field by field
    /// goes through the same null checks.
    /// </summary>
    public static elmevio.odl.intf.types.query.RSQueryArg create(string name, elmevio.odl.intf.types.query.RSQueryArgValue value) {
      schema.runtime.err.SchemaException.ensure(name != null);
      schema.runtime.err.SchemaException.ensure(value != null);
      return new RSQueryArg(name, value);
    }

    public virtual string getName() {
      return name;
    }

    public virtual elmevio.odl.intf.types.query.RSQueryArgValue getValue() {
      return value;
    }

    public virtual elmevio.odl.intf.types.query.RSQueryArg setName(string name) {
      schema.runtime.err.SchemaException.ensure(name != null);
      return new RSQueryArg(name, value);
    }

    public virtual elmevio.odl.intf.types.query.RSQueryArg setValue(elmevio.odl.intf.types.query.RSQueryArgValue value) {
      schema.runtime.err.SchemaException.ensure(value != null);
      return new RSQueryArg(name, value);
    }

    public override bool Equals(object obj) {
      return obj is RSQueryArg && eq((RSQueryArg) obj);
    }

    /// <summary>
    /// Identity first; then the name is compared by string content and the value by
    /// RSQueryArgValue.eq.
    /// </summary>
    public virtual bool eq(RSQueryArg obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqName(this, obj) && eqValue(this, obj);
    }

    private static bool eqName(elmevio.odl.intf.types.query.RSQueryArg o1, elmevio.odl.intf.types.query.RSQueryArg o2) {
      string name1 = o1.getName();
      string name2 = o2.getName();
      if (name1 == null) {
        return name2 == null;
      }
      return name2 != null && com.ms.vjsharp.lang.StringImpl.equals(name1, (object) name2);
    }

    private static bool eqValue(elmevio.odl.intf.types.query.RSQueryArg o1, elmevio.odl.intf.types.query.RSQueryArg o2) {
      elmevio.odl.intf.types.query.RSQueryArgValue value1 = o1.getValue();
      elmevio.odl.intf.types.query.RSQueryArgValue value2 = o2.getValue();
      if (value1 == null) {
        return value2 == null;
      }
      return value2 != null && value1.eq(value2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("name=");
      buffer.append(getName());
      buffer.append(", ");
      buffer.append("value=");
      buffer.append((object) getValue());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs the name and value hashes, each plus a fixed offset, into TYPE_HASH. A zero result is
    /// replaced by TYPE_HASH so the cache check keeps working.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(name) + -605825061;
        h ^= value.GetHashCode() + -1593319903;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Paired with schemaStructTrav, which gives field-by-field access through FieldTraverser.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSQueryArg.FieldTraverser(this);
    }

    public static RSQueryArg.Constr constructor() {
      return new RSQueryArg.Constr();
    }

    /// <summary>
    /// Builder state shared with FieldConstr. next counts the fields started so far, the OrNull
    /// fields hold the sub-constructor still being filled, and nameVal and valueVal hold the
    /// finished field values.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr nameConstrOrNull;

      private elmevio.odl.intf.types.query.RSQueryArgValue.Constr valueConstrOrNull;

      private string nameVal;

      private elmevio.odl.intf.types.query.RSQueryArgValue valueVal;

      public Constr() {
        next = 0;
        isDone = false;
        nameConstrOrNull = null;
        valueConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSQueryArg.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Checks isDone, which only FieldConstr.done sets, then builds through create, so null field
      /// values go through its checks.
      /// </summary>
      public virtual RSQueryArg dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSQueryArg.create(nameVal, valueVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.odl.intf.types.query.RSQueryArg.Constr owner;

        /// <summary>
        /// Finishes the field started last. owner.next - 1 is that field's index, and -1 means
        /// nothing has been started yet. The sub-constructor's result moves into nameVal or
        /// valueVal, and the sub-constructor reference is cleared.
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
              schema.runtime.err.SchemaException.errN(owner.valueConstrOrNull);
              owner.valueVal = owner.valueConstrOrNull.dispose();
              owner.valueConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field before opening the next. Trace: on the first call next is 0,
        /// so nothing is closed; it returns a SimpleConstr for the name and sets next to 1. The
        /// second call closes the name into nameVal, returns the RSQueryArgValue constructor and
        /// sets next to 2. A third call closes the value and then throws, because there is no field
        /// 2.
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
              owner.valueConstrOrNull = elmevio.odl.intf.types.query.RSQueryArgValue.constructor();
              result = owner.valueConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Advances past the current field and then always throws an error.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires that both fields have been started and that done has not been called before. It
        /// then closes the value field, which the last nextFieldConstr call left open.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSQueryArg.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-side view for the schema runtime. Its field indexes match Constr: 0 is the name and 1
    /// is the value.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.odl.intf.types.query.RSQueryArg obj;

      /// <summary>
      /// The name is a plain string, so it is wrapped in NameTraverser; the value is returned as it
      /// is, since it is itself a traverser. Any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new RSQueryArg.FieldTraverser.NameTraverser(this);
            break;
          case 1 :
            result = obj.getValue();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Reports no field as default, in step with Constr, whose skipNextDefField always throws.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSQueryArg obj) {
        this.obj = obj;
      }

      public class NameTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.query.RSQueryArg.FieldTraverser owner;

        /// <summary>
        /// Reads the name from the wrapped RSQueryArg at call time and wraps it with
        /// SimpleVal.createString.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getName());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public NameTraverser(RSQueryArg.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

/*
 * Holds an immutable message made of a string param and a ParamFixerMsgType type, and connects it
 * to the schema runtime for reading and building. create and the set methods reject nulls and
 * return new objects. Equality compares the strings by content and the types with
 * ParamFixerMsgType.eq, and the hash is cached after the first call. Constr builds the value field
 * by field: field 0 through a simple constructor read as a string, and field 1 through a nested
 * ParamFixerMsgType builder. Each field is collected when the next step starts. The traverser
 * wraps param as a string value and returns the type object itself for field 1.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.odl.intf.types.fixer {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ParamFixerMsg : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ParamFixerMsg";

    static ParamFixerMsg() {
      SCHEMA = elmevio.odl.intf.types.datatypes.MetaSchemaDatatypes.SCHEMA;
    }

    /// <summary>
    /// Starting value for GetHashCode, and also the value stored when the mix is zero.
    /// </summary>
    private const int TYPE_HASH = 1587204140;

    /// <summary>
    /// Lazy hash cache in which zero means not yet computed.
    /// </summary>
    private int hash;

    private readonly string param;

    private readonly elmevio.odl.intf.types.fixer.ParamFixerMsgType type;

    private ParamFixerMsg(string param, elmevio.odl.intf.types.fixer.ParamFixerMsgType type) {
      hash = 0;
      this.param = param;
      this.type = type;
    }

    /// <summary>
    /// Rejects a null param or type, so later code such as GetHashCode can use both without checks.
    /// An empty string is accepted.
    /// </summary>
    public static elmevio.odl.intf.types.fixer.ParamFixerMsg create(string param, elmevio.odl.intf.types.fixer.ParamFixerMsgType type) {
      schema.runtime.err.SchemaException.ensure(param != null);
      schema.runtime.err.SchemaException.ensure(type != null);
      return new ParamFixerMsg(param, type);
    }

    public virtual string getParam() {
      return param;
    }

    public virtual elmevio.odl.intf.types.fixer.ParamFixerMsgType getType() {
      return type;
    }

    /// <summary>
    /// Returns a new instance with param replaced; the receiver is unchanged.
    /// </summary>
    public virtual elmevio.odl.intf.types.fixer.ParamFixerMsg setParam(string param) {
      schema.runtime.err.SchemaException.ensure(param != null);
      return new ParamFixerMsg(param, type);
    }

    /// <summary>
    /// Returns a new instance with type replaced, and null is rejected as in create.
    /// </summary>
    public virtual elmevio.odl.intf.types.fixer.ParamFixerMsg setType(elmevio.odl.intf.types.fixer.ParamFixerMsgType type) {
      schema.runtime.err.SchemaException.ensure(type != null);
      return new ParamFixerMsg(param, type);
    }

    /// <summary>
    /// Only another ParamFixerMsg can be equal; null fails the is test.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is ParamFixerMsg && eq((ParamFixerMsg) obj);
    }

    /// <summary>
    /// Equal when param matches by content and type matches by ParamFixerMsgType.eq. The same
    /// reference returns early.
    /// </summary>
    public virtual bool eq(ParamFixerMsg obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqParam(this, obj) && eqType(this, obj);
    }

    /// <summary>
    /// Two null strings match, and a null against a non-null does not. Otherwise the strings are
    /// compared by characters, not by reference.
    /// </summary>
    private static bool eqParam(elmevio.odl.intf.types.fixer.ParamFixerMsg o1, elmevio.odl.intf.types.fixer.ParamFixerMsg o2) {
      string param1 = o1.getParam();
      string param2 = o2.getParam();
      if (param1 == null) {
        return param2 == null;
      }
      return param2 != null && com.ms.vjsharp.lang.StringImpl.equals(param1, (object) param2);
    }

    /// <summary>
    /// Null-tolerant comparison that otherwise leaves the decision to ParamFixerMsgType.eq, which
    /// compares variant and payload.
    /// </summary>
    private static bool eqType(elmevio.odl.intf.types.fixer.ParamFixerMsg o1, elmevio.odl.intf.types.fixer.ParamFixerMsg o2) {
      elmevio.odl.intf.types.fixer.ParamFixerMsgType type1 = o1.getType();
      elmevio.odl.intf.types.fixer.ParamFixerMsgType type2 = o2.getType();
      if (type1 == null) {
        return type2 == null;
      }
      return type2 != null && type1.eq(type2);
    }

    /// <summary>
    /// Example: create("x", ParamFixerMsgType.createUnknownValueParam()) prints as {param=x,
    /// type=unknownValueParam}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("param=");
      buffer.append(getParam());
      buffer.append(", ");
      buffer.append("type=");
      buffer.append((object) getType());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Cached on the first call. The string is hashed by content, so equal params give equal
    /// hashes, as Equals needs.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(param) + -1598855875;
        // Uses ParamFixerMsgType's cached hash. The offset differs from param's, so the two
        // contributions are kept apart.
        h ^= type.GetHashCode() + -605623158;
        // Zero marks an empty cache, so a zero mix is stored as TYPE_HASH.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Tells the schema runtime to read this value as a struct, through schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new ParamFixerMsg.FieldTraverser(this);
    }

    public static ParamFixerMsg.Constr constructor() {
      return new ParamFixerMsg.Constr();
    }

    /// <summary>
    /// Single-use builder driven by FieldConstr. Field 0 uses a simple constructor and field 1 uses
    /// a nested ParamFixerMsgType builder.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Number of field builders handed out, from 0 to 2; next - 1 names the one still pending.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// Non-null only while field 0 is being filled.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr paramConstrOrNull;

      /// <summary>
      /// Typed builder for field 1, kept so its value can be collected once the runtime is done
      /// with its untyped view.
      /// </summary>
      private elmevio.odl.intf.types.fixer.ParamFixerMsgType.Constr typeConstrOrNull;

      /// <summary>
      /// Set when field 0 is collected, and null before that. The create call in dispose rejects
      /// null.
      /// </summary>
      private string paramVal;

      private elmevio.odl.intf.types.fixer.ParamFixerMsgType typeVal;

      public Constr() {
        next = 0;
        isDone = false;
        paramConstrOrNull = null;
        typeConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ParamFixerMsg.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires done to have run. By then both fields were started and collected, so create gets
      /// a value for each.
      /// </summary>
      public virtual ParamFixerMsg dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return ParamFixerMsg.create(paramVal, typeVal);
      }

      /// <summary>
      /// Struct view of Constr that the schema runtime calls field by field.
      /// </summary>
      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.odl.intf.types.fixer.ParamFixerMsg.Constr owner;

        /// <summary>
        /// Finishes the field builder handed out last, at owner.next - 1. A value of -1 means none
        /// yet, 0 reads the simple value as a string into paramVal, and 1 takes the finished
        /// ParamFixerMsgType.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.paramConstrOrNull);
              owner.paramVal = owner.paramConstrOrNull.dispose().asString();
              owner.paramConstrOrNull = null;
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

        /// <summary>
        /// Collects the previous field first, then hands out the builder for field next and raises
        /// next. A third call collects type and then throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.paramConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.paramConstrOrNull;
              break;
            case 1 :
              owner.typeConstrOrNull = elmevio.odl.intf.types.fixer.ParamFixerMsgType.constructor();
              // The runtime drives the nested builder through its untyped choice view.
              result = owner.typeConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Ends in a SchemaException in every case, after collecting the pending field and raising
        /// next.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Always throws; no field here has a default to skip to.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// One-time close: it requires that done has not run and that next is 2, then collects
        /// type.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(ParamFixerMsg.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read side of the struct, with fields in the same order that Constr fills them.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.odl.intf.types.fixer.ParamFixerMsg obj;

      /// <summary>
      /// Field 0 gets a fresh wrapper for param. Any index other than 0 or 1 throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new ParamFixerMsg.FieldTraverser.ParamTraverser(this);
            break;
          case 1 :
            // The type object is itself a schema traverser, so it is returned as field 1 with no
            // wrapper.
            result = obj.getType();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field is ever reported as default.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(ParamFixerMsg obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Wraps param as a string SimpleVal, read from the outer traverser's value.
      /// </summary>
      public class ParamTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.fixer.ParamFixerMsg.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getParam());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ParamTraverser(ParamFixerMsg.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

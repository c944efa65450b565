/*
 * Pairs an OracleDatabaseServerDescriptor with a user name string as a two-field schema struct.
 * create and the setters reject null and return new instances, equality compares both fields, and
 * the hash is computed once and cached. The user field is a plain string, not a schema type. For
 * that reason Constr gathers it through a SimpleConstr and converts it with asString, and
 * FieldTraverser wraps it in a UserTraverser that presents it as a simple string value.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat.types.config {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class OracleDatabaseServer : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "OracleDatabaseServer";

    static OracleDatabaseServer() {
      SCHEMA = elmevio.fileformat.types.config.MetaSchemaConfiguration.SCHEMA;
    }

    private const int TYPE_HASH = 1862757852;

    /// <summary>
    /// 0 marks the hash as not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.config.OracleDatabaseServerDescriptor descriptor;

    private readonly string user;

    private OracleDatabaseServer(elmevio.fileformat.types.config.OracleDatabaseServerDescriptor descriptor, string user) {
      hash = 0;
      this.descriptor = descriptor;
      this.user = user;
    }

    /// <summary>
    /// The private constructor does no checks. create and both setters each ensure the argument
    /// they receive, and take the other field from an existing instance.
    /// </summary>
    public static elmevio.fileformat.types.config.OracleDatabaseServer create(elmevio.fileformat.types.config.OracleDatabaseServerDescriptor descriptor, string user) {
      schema.runtime.err.SchemaException.ensure(descriptor != null);
      schema.runtime.err.SchemaException.ensure(user != null);
      return new OracleDatabaseServer(descriptor, user);
    }

    public virtual elmevio.fileformat.types.config.OracleDatabaseServerDescriptor getDescriptor() {
      return descriptor;
    }

    public virtual string getUser() {
      return user;
    }

    public virtual elmevio.fileformat.types.config.OracleDatabaseServer setDescriptor(elmevio.fileformat.types.config.OracleDatabaseServerDescriptor descriptor) {
      schema.runtime.err.SchemaException.ensure(descriptor != null);
      return new OracleDatabaseServer(descriptor, user);
    }

    /// <summary>
    /// Keeps the current descriptor and returns a new instance; this object is left as it was.
    /// </summary>
    public virtual elmevio.fileformat.types.config.OracleDatabaseServer setUser(string user) {
      schema.runtime.err.SchemaException.ensure(user != null);
      return new OracleDatabaseServer(descriptor, user);
    }

    public override bool Equals(object obj) {
      return obj is OracleDatabaseServer && eq((OracleDatabaseServer) obj);
    }

    public virtual bool eq(OracleDatabaseServer obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqDescriptor(this, obj) && eqUser(this, obj);
    }

    private static bool eqDescriptor(elmevio.fileformat.types.config.OracleDatabaseServer o1, elmevio.fileformat.types.config.OracleDatabaseServer o2) {
      elmevio.fileformat.types.config.OracleDatabaseServerDescriptor descriptor1 = o1.getDescriptor();
      elmevio.fileformat.types.config.OracleDatabaseServerDescriptor descriptor2 = o2.getDescriptor();
      if (descriptor1 == null) {
        return descriptor2 == null;
      }
      return descriptor2 != null && descriptor1.eq(descriptor2);
    }

    private static bool eqUser(elmevio.fileformat.types.config.OracleDatabaseServer o1, elmevio.fileformat.types.config.OracleDatabaseServer o2) {
      string user1 = o1.getUser();
      string user2 = o2.getUser();
      if (user1 == null) {
        return user2 == null;
      }
      // User names are compared by content through StringImpl.equals, not by reference, in line
      // with the StringImpl.hashCode used in GetHashCode.
      return user2 != null && com.ms.vjsharp.lang.StringImpl.equals(user1, (object) user2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("descriptor=");
      buffer.append((object) getDescriptor());
      buffer.append(", ");
      buffer.append("user=");
      // The user is appended as raw, unquoted text, giving output such as
      // "{descriptor=jdbcThin(...), user=app}".
      buffer.append(getUser());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // The cached value can be reused because both fields are readonly. A result of 0 is replaced
      // by TYPE_HASH so that it is not recomputed on every call.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= descriptor.GetHashCode() + 1452143807;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(user) + -605599461;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new OracleDatabaseServer.FieldTraverser(this);
    }

    public static OracleDatabaseServer.Constr constructor() {
      return new OracleDatabaseServer.Constr();
    }

    public class Constr {
      /// <summary>
      /// Counts the fields started. It is 0 before the descriptor, 1 while the descriptor is open,
      /// and 2 once the user constructor has been handed out.
      /// </summary>
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.config.OracleDatabaseServerDescriptor.Constr descriptorConstrOrNull;

      /// <summary>
      /// Collects the user text. It becomes a string only when disposePrevious runs, on a later
      /// nextFieldConstr call or on done.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr userConstrOrNull;

      private elmevio.fileformat.types.config.OracleDatabaseServerDescriptor descriptorVal;

      private string userVal;

      public Constr() {
        next = 0;
        isDone = false;
        descriptorConstrOrNull = null;
        userConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new OracleDatabaseServer.Constr.FieldConstr(this);
      }

      public virtual OracleDatabaseServer dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return OracleDatabaseServer.create(descriptorVal, userVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.config.OracleDatabaseServer.Constr owner;

        private void disposePrevious() {
          // owner.next - 1 selects the field that is still open: -1 means none, 0 is the
          // descriptor and 1 is the user. The finished value is stored and the constructor
          // reference is cleared.
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.descriptorConstrOrNull);
              owner.descriptorVal = owner.descriptorConstrOrNull.dispose();
              owner.descriptorConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.userConstrOrNull);
              // SimpleConstr.dispose yields a simple value, and asString takes the text that was
              // written into it.
              owner.userVal = owner.userConstrOrNull.dispose().asString();
              owner.userConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.descriptorConstrOrNull = elmevio.fileformat.types.config.OracleDatabaseServerDescriptor.constructor();
              result = owner.descriptorConstrOrNull.asUntyped();
              break;
            case 1 :
              // The SimpleConstr is handed out directly as the UntypedConstr for the user field,
              // with no asUntyped wrapper as field 0 has.
              owner.userConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.userConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Both fields are mandatory, so this finishes the open field and then always throws.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          // done needs both fields started. After two nextFieldConstr calls next is 2, and the
          // open user constructor is finished here. Calling done after only one call fails this
          // check.
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(OracleDatabaseServer.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.config.OracleDatabaseServer obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getDescriptor();
            break;
          case 1 :
            // The user string is not a traverser itself, so each request creates a new
            // UserTraverser to present it as a simple value.
            result = new OracleDatabaseServer.FieldTraverser.UserTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(OracleDatabaseServer obj) {
        this.obj = obj;
      }

      public class UserTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.OracleDatabaseServer.FieldTraverser owner;

        /// <summary>
        /// Reads the user through the outer FieldTraverser's object on every call, so the value
        /// comes from the struct that this traverser was made for.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getUser());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public UserTraverser(OracleDatabaseServer.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

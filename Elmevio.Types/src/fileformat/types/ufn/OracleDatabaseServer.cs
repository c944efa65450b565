/*
 * Immutable record of an Oracle server connection: a descriptor, a user name and an optional
 * password. The static create method and the set methods are the only callers of the private
 * constructor; they require descriptor and user to be non-null and return new instances rather
 * than changing this one. Constr and its FieldConstr rebuild a value field by field in the fixed
 * order descriptor, user, password, keeping each field's nested constructor open until the next
 * step closes it. FieldTraverser exposes the same three fields by index, wrapping the strings as
 * simple values. Equality, hashing and ToString all cover all three fields.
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
  public class OracleDatabaseServer : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "OracleDatabaseServer";

    static OracleDatabaseServer() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Starting value of the hash, also used in place of a computed hash that comes out as zero.
    /// </summary>
    private const int TYPE_HASH = 1862757852;

    /// <summary>
    /// Cached hash code; zero means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.ufn.OracleDatabaseServerDescriptor descriptor;

    private readonly string user;

    private readonly string password;

    /// <summary>
    /// Performs no checks itself. Every caller (create, setDescriptor, setUser, setPassword)
    /// ensures or carries over a non-null descriptor and user, and only the password may be null.
    /// </summary>
    private OracleDatabaseServer(elmevio.fileformat.types.ufn.OracleDatabaseServerDescriptor descriptor, string user, string password) {
      hash = 0;
      this.descriptor = descriptor;
      this.user = user;
      this.password = password;
    }

    /// <summary>
    /// The password may be null, which stands for an absent password; descriptor and user are
    /// checked with ensure.
    /// </summary>
    public static elmevio.fileformat.types.ufn.OracleDatabaseServer create(elmevio.fileformat.types.ufn.OracleDatabaseServerDescriptor descriptor, string user, string passwordOrNull) {
      schema.runtime.err.SchemaException.ensure(descriptor != null);
      schema.runtime.err.SchemaException.ensure(user != null);
      return new OracleDatabaseServer(descriptor, user, passwordOrNull);
    }

    public virtual elmevio.fileformat.types.ufn.OracleDatabaseServerDescriptor getDescriptor() {
      return descriptor;
    }

    public virtual string getUser() {
      return user;
    }

    public virtual string tryGetPassword() {
      return password;
    }

    /// <summary>
    /// Returns a copy with the descriptor replaced; this instance and its cached hash are left
    /// unchanged.
    /// </summary>
    public virtual elmevio.fileformat.types.ufn.OracleDatabaseServer setDescriptor(elmevio.fileformat.types.ufn.OracleDatabaseServerDescriptor descriptor) {
      schema.runtime.err.SchemaException.ensure(descriptor != null);
      return new OracleDatabaseServer(descriptor, user, password);
    }

    public virtual elmevio.fileformat.types.ufn.OracleDatabaseServer setUser(string user) {
      schema.runtime.err.SchemaException.ensure(user != null);
      return new OracleDatabaseServer(descriptor, user, password);
    }

    /// <summary>
    /// Unlike the other setters, this one accepts null, which clears the password in the copy.
    /// </summary>
    public virtual elmevio.fileformat.types.ufn.OracleDatabaseServer setPassword(string passwordOrNull) {
      return new OracleDatabaseServer(descriptor, user, passwordOrNull);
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
      // Compares the descriptor with eq, and user and password with StringImpl.equals. Two null
      // passwords count as equal, but a null and a non-null password do not.
      return eqDescriptor(this, obj) && eqUser(this, obj) && eqPassword(this, obj);
    }

    /// <summary>
    /// Both descriptors are null-checked before descriptor1.eq is called, so a null descriptor is
    /// compared without a call on null.
    /// </summary>
    private static bool eqDescriptor(elmevio.fileformat.types.ufn.OracleDatabaseServer o1, elmevio.fileformat.types.ufn.OracleDatabaseServer o2) {
      elmevio.fileformat.types.ufn.OracleDatabaseServerDescriptor descriptor1 = o1.getDescriptor();
      elmevio.fileformat.types.ufn.OracleDatabaseServerDescriptor descriptor2 = o2.getDescriptor();
      if (descriptor1 == null) {
        return descriptor2 == null;
      }
      return descriptor2 != null && descriptor1.eq(descriptor2);
    }

    private static bool eqUser(elmevio.fileformat.types.ufn.OracleDatabaseServer o1, elmevio.fileformat.types.ufn.OracleDatabaseServer o2) {
      string user1 = o1.getUser();
      string user2 = o2.getUser();
      if (user1 == null) {
        return user2 == null;
      }
      return user2 != null && com.ms.vjsharp.lang.StringImpl.equals(user1, (object) user2);
    }

    private static bool eqPassword(elmevio.fileformat.types.ufn.OracleDatabaseServer o1, elmevio.fileformat.types.ufn.OracleDatabaseServer o2) {
      string password1 = o1.tryGetPassword();
      string password2 = o2.tryGetPassword();
      if (password1 == null) {
        return password2 == null;
      }
      return password2 != null && com.ms.vjsharp.lang.StringImpl.equals(password1, (object) password2);
    }

    /// <summary>
    /// Output has the form {descriptor=..., user=..., password=...}, with the password appended as
    /// stored.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("descriptor=");
      buffer.append((object) getDescriptor());
      buffer.append(", ");
      buffer.append("user=");
      buffer.append(getUser());
      buffer.append(", ");
      buffer.append("password=");
      buffer.append(tryGetPassword());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each field's hash is shifted by its own constant and XORed in. An absent password
    /// contributes the constant alone, so a null password and a password whose hash plus the
    /// constant gives the same value hash alike. descriptor and user can be dereferenced here
    /// without a check because every path to the constructor makes them non-null.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= descriptor.GetHashCode() + 1452143807;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(user) + -605599461;
        h ^= password != null ? com.ms.vjsharp.lang.StringImpl.hashCode(password) + -282398741 : -282398741;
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

    /// <summary>
    /// Builds an OracleDatabaseServer field by field. Call nextFieldConstr (or skipNextOptField for
    /// the password) once per field in order, then done, then dispose.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Index of the next field to open: 0 descriptor, 1 user, 2 password, and 3 once all fields
      /// have been visited.
      /// </summary>
      private int next;

      /// <summary>
      /// Set by FieldConstr.done; dispose refuses to run until it is true.
      /// </summary>
      private bool isDone;

      private elmevio.fileformat.types.ufn.OracleDatabaseServerDescriptor.Constr descriptorConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr userConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr passwordConstrOrNull;

      private elmevio.fileformat.types.ufn.OracleDatabaseServerDescriptor descriptorVal;

      private string userVal;

      private string passwordVal;

      public Constr() {
        next = 0;
        isDone = false;
        descriptorConstrOrNull = null;
        userConstrOrNull = null;
        passwordConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new OracleDatabaseServer.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Passes the collected values to create, so a missing descriptor or user still fails there
      /// even after done has run.
      /// </summary>
      public virtual OracleDatabaseServer dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return OracleDatabaseServer.create(descriptorVal, userVal, passwordVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.ufn.OracleDatabaseServer.Constr owner;

        /// <summary>
        /// Closes the constructor of the field before owner.next, storing its value and clearing
        /// the constructor reference. With next at 0 nothing has been opened yet (case -1). The
        /// password case checks for null because skipNextOptField leaves no constructor open.
        /// </summary>
        private void disposePrevious() {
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
              owner.userVal = owner.userConstrOrNull.dispose().asString();
              owner.userConstrOrNull = null;
              break;
            case 2 :
              if (owner.passwordConstrOrNull != null) {
                owner.passwordVal = owner.passwordConstrOrNull.dispose().asString();
                owner.passwordConstrOrNull = null;
              }
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field first, then advances next and opens a constructor for the
        /// field it pointed to. For example, with next at 1 the descriptor is disposed, next
        /// becomes 2, and a SimpleConstr for the user is returned. A fourth call throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.descriptorConstrOrNull = elmevio.fileformat.types.ufn.OracleDatabaseServerDescriptor.constructor();
              result = owner.descriptorConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.userConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.userConstrOrNull;
              break;
            case 2 :
              owner.passwordConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.passwordConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Only the password may be skipped. Trace: two nextFieldConstr calls leave next at 2; this
        /// call closes the user, sets next to 3 and stores a null password, and done then finds no
        /// password constructor to dispose. Skipping any other field throws, after next has already
        /// been advanced.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          switch (field) {
            case 2 :
              owner.passwordVal = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// No field of this type has a default value, which matches FieldTraverser.isDefault always
        /// returning false.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires that all three fields have been visited and closes the last one. For example,
        /// after three nextFieldConstr calls, next is 3 and the password constructor is disposed
        /// here.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(OracleDatabaseServer.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.ufn.OracleDatabaseServer obj;

      /// <summary>
      /// The descriptor is returned as its own traverser, while the user and password are wrapped
      /// in nested traversers that present them as simple string values.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getDescriptor();
            break;
          case 1 :
            result = new OracleDatabaseServer.FieldTraverser.UserTraverser(this);
            break;
          case 2 :
            // An absent password is reported as null, which is the same form skipNextOptField
            // accepts when rebuilding.
            if (obj.tryGetPassword() == null) {
              result = null;
            } else {
              result = new OracleDatabaseServer.FieldTraverser.PasswordTraverser(this);
            }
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
        private elmevio.fileformat.types.ufn.OracleDatabaseServer.FieldTraverser owner;

        /// <summary>
        /// Reads the user from the owning traverser's object on each call rather than copying it
        /// when the traverser is created.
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

      public class PasswordTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.ufn.OracleDatabaseServer.FieldTraverser owner;

        /// <summary>
        /// Only reached when tryGetField found a non-null password, so createString receives a
        /// non-null string.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.tryGetPassword());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public PasswordTraverser(OracleDatabaseServer.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

/*
 * Holds an immutable record of three required strings (address, database, user), with
 * copy-on-write setters, value equality and a cached hash. Values come from create, from the
 * setters, or from Constr. Constr's FieldConstr receives the three fields strictly in order
 * through nextFieldConstr, turns each finished SimpleConstr into a string when the next field
 * starts or when done runs, and only then lets dispose build the record. FieldTraverser goes the
 * other way, handing out one small traverser per field index that exposes that field's string as a
 * simple value.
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
  public class DatabaseServer : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "DatabaseServer";

    static DatabaseServer() {
      SCHEMA = elmevio.fileformat.types.config.MetaSchemaConfiguration.SCHEMA;
    }

    private const int TYPE_HASH = 337948862;

    /// <summary>
    /// Lazily cached hash, where 0 means not yet computed; each new instance, including those made
    /// by the setters, starts at 0.
    /// </summary>
    private int hash;

    private readonly string address;

    private readonly string database;

    private readonly string user;

    /// <summary>
    /// Stores the arguments without checking them. create and the three setters, the only callers
    /// shown, reject null first, so all three fields are non-null.
    /// </summary>
    private DatabaseServer(string address, string database, string user) {
      hash = 0;
      this.address = address;
      this.database = database;
      this.user = user;
    }

    /// <summary>
    /// A null in any argument fails SchemaException.ensure before an instance is made.
    /// </summary>
    public static elmevio.fileformat.types.config.DatabaseServer create(string address, string database, string user) {
      schema.runtime.err.SchemaException.ensure(address != null);
      schema.runtime.err.SchemaException.ensure(database != null);
      schema.runtime.err.SchemaException.ensure(user != null);
      return new DatabaseServer(address, database, user);
    }

    public virtual string getAddress() {
      return address;
    }

    public virtual string getDatabase() {
      return database;
    }

    public virtual string getUser() {
      return user;
    }

    /// <summary>
    /// Returns a new record with only the address replaced; this instance is left unchanged, and
    /// setDatabase and setUser follow the same pattern.
    /// </summary>
    public virtual elmevio.fileformat.types.config.DatabaseServer setAddress(string address) {
      schema.runtime.err.SchemaException.ensure(address != null);
      return new DatabaseServer(address, database, user);
    }

    public virtual elmevio.fileformat.types.config.DatabaseServer setDatabase(string database) {
      schema.runtime.err.SchemaException.ensure(database != null);
      return new DatabaseServer(address, database, user);
    }

    public virtual elmevio.fileformat.types.config.DatabaseServer setUser(string user) {
      schema.runtime.err.SchemaException.ensure(user != null);
      return new DatabaseServer(address, database, user);
    }

    public override bool Equals(object obj) {
      return obj is DatabaseServer && eq((DatabaseServer) obj);
    }

    public virtual bool eq(DatabaseServer obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Compares address, then database, then user, and stops at the first mismatch; strings go
      // through StringImpl.equals, so their contents are compared, not their references.
      return eqAddress(this, obj) && eqDatabase(this, obj) && eqUser(this, obj);
    }

    /// <summary>
    /// Two null addresses count as equal, and a null address never equals a non-null one;
    /// eqDatabase and eqUser apply the same rule to their fields.
    /// </summary>
    private static bool eqAddress(elmevio.fileformat.types.config.DatabaseServer o1, elmevio.fileformat.types.config.DatabaseServer o2) {
      string address1 = o1.getAddress();
      string address2 = o2.getAddress();
      if (address1 == null) {
        return address2 == null;
      }
      return address2 != null && com.ms.vjsharp.lang.StringImpl.equals(address1, (object) address2);
    }

    private static bool eqDatabase(elmevio.fileformat.types.config.DatabaseServer o1, elmevio.fileformat.types.config.DatabaseServer o2) {
      string database1 = o1.getDatabase();
      string database2 = o2.getDatabase();
      if (database1 == null) {
        return database2 == null;
      }
      return database2 != null && com.ms.vjsharp.lang.StringImpl.equals(database1, (object) database2);
    }

    private static bool eqUser(elmevio.fileformat.types.config.DatabaseServer o1, elmevio.fileformat.types.config.DatabaseServer o2) {
      string user1 = o1.getUser();
      string user2 = o2.getUser();
      if (user1 == null) {
        return user2 == null;
      }
      return user2 != null && com.ms.vjsharp.lang.StringImpl.equals(user1, (object) user2);
    }

    /// <summary>
    /// Gives, for example, "{address=db1, database=main, user=app}" for create("db1", "main",
    /// "app"), with the fields in declaration order.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("address=");
      buffer.append(getAddress());
      buffer.append(", ");
      buffer.append("database=");
      buffer.append(getDatabase());
      buffer.append(", ");
      buffer.append("user=");
      buffer.append(getUser());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Offsets each field's string hash by its own constant and XORs it into TYPE_HASH. The result
    /// is cached in hash, and a zero result is stored as TYPE_HASH, so the cache is never left at
    /// its unset value.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(address) + 743603364;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(database) + 290080459;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(user) + -605599461;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new DatabaseServer.FieldTraverser(this);
    }

    public static DatabaseServer.Constr constructor() {
      return new DatabaseServer.Constr();
    }

    /// <summary>
    /// Holds the building state. next counts the fields started so far (0 to 3). Each *ConstrOrNull
    /// is the sub-constructor of the field in progress and is cleared once its string is moved into
    /// the matching *Val field. isDone records that FieldConstr.done has run.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr addressConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr databaseConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr userConstrOrNull;

      private string addressVal;

      private string databaseVal;

      private string userVal;

      public Constr() {
        next = 0;
        isDone = false;
        addressConstrOrNull = null;
        databaseConstrOrNull = null;
        userConstrOrNull = null;
      }

      /// <summary>
      /// Each call makes a new FieldConstr, but every wrapper reads and advances this Constr's
      /// fields, so they share one position in the field sequence.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new DatabaseServer.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after FieldConstr.done; create then repeats the null checks on the three
      /// collected strings before the record is built.
      /// </summary>
      public virtual DatabaseServer dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return DatabaseServer.create(addressVal, databaseVal, userVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.config.DatabaseServer.Constr owner;

        /// <summary>
        /// Finishes the field started by the previous nextFieldConstr: next - 1 is that field's
        /// index, and -1 means no field has started yet. For example, with next = 2, case 1
        /// disposes the database sub-constructor, stores its string in databaseVal and clears the
        /// reference.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.addressConstrOrNull);
              owner.addressVal = owner.addressConstrOrNull.dispose().asString();
              owner.addressConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.databaseConstrOrNull);
              owner.databaseVal = owner.databaseConstrOrNull.dispose().asString();
              owner.databaseConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.userConstrOrNull);
              owner.userVal = owner.userConstrOrNull.dispose().asString();
              owner.userConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finishes the previous field first, then advances next and returns a fresh SimpleConstr
        /// for the field at the old index. A fourth call, made with next = 3, disposes the user
        /// field and then fails in the default branch after next has already become 4, so a later
        /// done also fails.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.addressConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.addressConstrOrNull;
              break;
            case 1 :
              owner.databaseConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.databaseConstrOrNull;
              break;
            case 2 :
              owner.userConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.userConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Every field here is required, so this ends in SchemaException each time, but only after
        /// the previous field has been disposed and next has advanced.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default value, so skipping a field by default fails without changing any
        /// state.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires all three fields to have been started (next == 3) and done not to have run
        /// before. It then disposes the last field, user, so that all three *Val fields are set
        /// before dispose runs.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 3);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(DatabaseServer.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.config.DatabaseServer obj;

      /// <summary>
      /// Maps field indexes 0, 1 and 2 to address, database and user. Each call builds a new
      /// wrapper that reads its field from obj only when asked, and any other index fails.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new DatabaseServer.FieldTraverser.AddressTraverser(this);
            break;
          case 1 :
            result = new DatabaseServer.FieldTraverser.DatabaseTraverser(this);
            break;
          case 2 :
            result = new DatabaseServer.FieldTraverser.UserTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field has a default value, so this returns false for every index, including indexes
      /// that tryGetField would reject.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(DatabaseServer obj) {
        this.obj = obj;
      }

      public class AddressTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.DatabaseServer.FieldTraverser owner;

        /// <summary>
        /// Wraps the current address with SimpleVal.createString; DatabaseTraverser and
        /// UserTraverser do the same for their own fields.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getAddress());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public AddressTraverser(DatabaseServer.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class DatabaseTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.DatabaseServer.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getDatabase());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public DatabaseTraverser(DatabaseServer.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class UserTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.DatabaseServer.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getUser());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public UserTraverser(DatabaseServer.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

/*
 * Represents an immutable address and database pair and lets the schema runtime read and build it.
 * FieldTraverser maps field index 0 to address and 1 to database, producing string values on
 * request. Constr collects the two strings from sub-constructors in index order, and done must be
 * called before dispose creates the instance. Every route to a new object goes through a null
 * check on both strings. Equality and the cached hash depend only on these two values.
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
  public class OracleJdbcThinDatabaseServerDescriptor : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shares the schema object held by MetaSchemaConfiguration.SCHEMA; the static constructor
    /// assigns it once.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "OracleJdbcThinDatabaseServerDescriptor";

    static OracleJdbcThinDatabaseServerDescriptor() {
      SCHEMA = elmevio.fileformat.types.config.MetaSchemaConfiguration.SCHEMA;
    }

    /// <summary>
    /// Starting value for the hash mix, also used in place of a zero result.
    /// </summary>
    private const int TYPE_HASH = -372628289;

    /// <summary>
    /// Lazily filled hash; zero marks it as not computed yet. Every other field is readonly.
    /// </summary>
    private int hash;

    private readonly string address;

    private readonly string database;

    /// <summary>
    /// Reachable only from create, the set methods and, indirectly, Constr.dispose, which all check
    /// for null before calling it.
    /// </summary>
    private OracleJdbcThinDatabaseServerDescriptor(string address, string database) {
      hash = 0;
      this.address = address;
      this.database = database;
    }

    /// <summary>
    /// Public factory that rejects a null address or database before building the object.
    /// </summary>
    public static elmevio.fileformat.types.config.OracleJdbcThinDatabaseServerDescriptor create(string address, string database) {
      schema.runtime.err.SchemaException.ensure(address != null);
      schema.runtime.err.SchemaException.ensure(database != null);
      return new OracleJdbcThinDatabaseServerDescriptor(address, database);
    }

    public virtual string getAddress() {
      return address;
    }

    public virtual string getDatabase() {
      return database;
    }

    /// <summary>
    /// Returns a new descriptor with the new address and the old database. The receiver keeps its
    /// values.
    /// </summary>
    public virtual elmevio.fileformat.types.config.OracleJdbcThinDatabaseServerDescriptor setAddress(string address) {
      schema.runtime.err.SchemaException.ensure(address != null);
      return new OracleJdbcThinDatabaseServerDescriptor(address, database);
    }

    /// <summary>
    /// Returns a new descriptor with the new database and the old address.
    /// </summary>
    public virtual elmevio.fileformat.types.config.OracleJdbcThinDatabaseServerDescriptor setDatabase(string database) {
      schema.runtime.err.SchemaException.ensure(database != null);
      return new OracleJdbcThinDatabaseServerDescriptor(address, database);
    }

    /// <summary>
    /// Anything that is not a descriptor of this type, null included, is unequal.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is OracleJdbcThinDatabaseServerDescriptor && eq((OracleJdbcThinDatabaseServerDescriptor) obj);
    }

    /// <summary>
    /// Compares address first; database is compared only when the addresses match.
    /// </summary>
    public virtual bool eq(OracleJdbcThinDatabaseServerDescriptor obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqAddress(this, obj) && eqDatabase(this, obj);
    }

    /// <summary>
    /// Two null addresses count as equal and a single null does not. Non-null strings are compared
    /// by value with StringImpl.equals.
    /// </summary>
    private static bool eqAddress(elmevio.fileformat.types.config.OracleJdbcThinDatabaseServerDescriptor o1, elmevio.fileformat.types.config.OracleJdbcThinDatabaseServerDescriptor o2) {
      string address1 = o1.getAddress();
      string address2 = o2.getAddress();
      if (address1 == null) {
        return address2 == null;
      }
      return address2 != null && com.ms.vjsharp.lang.StringImpl.equals(address1, (object) address2);
    }

    private static bool eqDatabase(elmevio.fileformat.types.config.OracleJdbcThinDatabaseServerDescriptor o1, elmevio.fileformat.types.config.OracleJdbcThinDatabaseServerDescriptor o2) {
      string database1 = o1.getDatabase();
      string database2 = o2.getDatabase();
      if (database1 == null) {
        return database2 == null;
      }
      return database2 != null && com.ms.vjsharp.lang.StringImpl.equals(database1, (object) database2);
    }

    /// <summary>
    /// Example output: {address=A, database=D}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("address=");
      buffer.append(getAddress());
      buffer.append(", ");
      buffer.append("database=");
      buffer.append(getDatabase());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// On the first call, XORs each field's string hash, offset by a per-field constant, into
    /// TYPE_HASH. If that gives zero, TYPE_HASH is stored instead, keeping the zero-means-unset
    /// cache rule intact.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(address) + 743603364;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(database) + 290080459;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    /// <summary>
    /// Each call returns a new traverser bound to this descriptor.
    /// </summary>
    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new OracleJdbcThinDatabaseServerDescriptor.FieldTraverser(this);
    }

    public static OracleJdbcThinDatabaseServerDescriptor.Constr constructor() {
      return new OracleJdbcThinDatabaseServerDescriptor.Constr();
    }

    /// <summary>
    /// Incremental builder. next is the index of the next field to hand out, and a field's string
    /// is pulled from its sub-constructor only when the builder moves past it.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr addressConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr databaseConstrOrNull;

      private string addressVal;

      private string databaseVal;

      public Constr() {
        next = 0;
        isDone = false;
        addressConstrOrNull = null;
        databaseConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new OracleJdbcThinDatabaseServerDescriptor.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Fails unless done has completed. The values then pass through create, so null strings are
      /// rejected here as well.
      /// </summary>
      public virtual OracleJdbcThinDatabaseServerDescriptor dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return OracleJdbcThinDatabaseServerDescriptor.create(addressVal, databaseVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.config.OracleJdbcThinDatabaseServerDescriptor.Constr owner;

        /// <summary>
        /// Collects the value of the field at index next minus one and drops its sub-constructor.
        /// When next is 0, no field has been started yet and nothing happens.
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
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Example: with next at 1, this call stores addressVal from the pending sub-constructor,
        /// raises next to 2 and returns a fresh database sub-constructor. With next at 2, it stores
        /// databaseVal and then throws.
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

        /// <summary>
        /// Throws, since FieldTraverser.isDefault reports no field as defaulted.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires both fields to be started and done not to have run before. It then stores the
        /// database value left pending and marks the builder finished.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(OracleJdbcThinDatabaseServerDescriptor.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Index-based reader over one descriptor. Index 0 yields address, 1 yields database, and
    /// anything else throws.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.config.OracleJdbcThinDatabaseServerDescriptor obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new OracleJdbcThinDatabaseServerDescriptor.FieldTraverser.AddressTraverser(this);
            break;
          case 1 :
            result = new OracleJdbcThinDatabaseServerDescriptor.FieldTraverser.DatabaseTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(OracleJdbcThinDatabaseServerDescriptor obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Wraps the descriptor's address as a string SimpleVal whenever schemaSimpleTrav is called.
      /// </summary>
      public class AddressTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.OracleJdbcThinDatabaseServerDescriptor.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getAddress());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public AddressTraverser(OracleJdbcThinDatabaseServerDescriptor.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Wraps the descriptor's database as a string SimpleVal.
      /// </summary>
      public class DatabaseTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.OracleJdbcThinDatabaseServerDescriptor.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getDatabase());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public DatabaseTraverser(OracleJdbcThinDatabaseServerDescriptor.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

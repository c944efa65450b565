/*
 * Immutable pair of strings, provider and datasource, both required to be non-null by create and
 * by each set method. The set methods return a new instance instead of changing this one. Equality
 * compares both strings by content, and GetHashCode caches a hash built from both. FieldTraverser
 * lets generic schema code read the pair as a two-field struct, with index 0 as provider and index
 * 1 as datasource, each exposed as a simple string value. Constr and its FieldConstr build an
 * instance in the same field order: request the field constructors one after another, call done,
 * then call dispose, which goes through create.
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
  public class OracleDotnetOleDbDatabaseServerDescriptor : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "OracleDotnetOleDbDatabaseServerDescriptor";

    static OracleDotnetOleDbDatabaseServerDescriptor() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    /// <summary>
    /// Seed of the hash, also stored instead of a computed hash of zero.
    /// </summary>
    private const int TYPE_HASH = 1522628545;

    /// <summary>
    /// Lazily filled hash cache; zero marks it as not yet computed.
    /// </summary>
    private int hash;

    private readonly string provider;

    private readonly string datasource;

    /// <summary>
    /// Performs no null checks itself, so callers go through create or a set method, which check
    /// first.
    /// </summary>
    private OracleDotnetOleDbDatabaseServerDescriptor(string provider, string datasource) {
      hash = 0;
      this.provider = provider;
      this.datasource = datasource;
    }

    public static elmevio.fileformat.types.ufn.OracleDotnetOleDbDatabaseServerDescriptor create(string provider, string datasource) {
      schema.runtime.err.SchemaException.ensure(provider != null);
      schema.runtime.err.SchemaException.ensure(datasource != null);
      return new OracleDotnetOleDbDatabaseServerDescriptor(provider, datasource);
    }

    public virtual string getProvider() {
      return provider;
    }

    public virtual string getDatasource() {
      return datasource;
    }

    /// <summary>
    /// Returns a copy with the new provider and the same datasource, leaving this object unchanged.
    /// </summary>
    public virtual elmevio.fileformat.types.ufn.OracleDotnetOleDbDatabaseServerDescriptor setProvider(string provider) {
      schema.runtime.err.SchemaException.ensure(provider != null);
      return new OracleDotnetOleDbDatabaseServerDescriptor(provider, datasource);
    }

    public virtual elmevio.fileformat.types.ufn.OracleDotnetOleDbDatabaseServerDescriptor setDatasource(string datasource) {
      schema.runtime.err.SchemaException.ensure(datasource != null);
      return new OracleDotnetOleDbDatabaseServerDescriptor(provider, datasource);
    }

    public override bool Equals(object obj) {
      return obj is OracleDotnetOleDbDatabaseServerDescriptor && eq((OracleDotnetOleDbDatabaseServerDescriptor) obj);
    }

    public virtual bool eq(OracleDotnetOleDbDatabaseServerDescriptor obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Both fields must match; the reference check above skips the string comparisons when an
      // object is compared with itself.
      return eqProvider(this, obj) && eqDatasource(this, obj);
    }

    private static bool eqProvider(elmevio.fileformat.types.ufn.OracleDotnetOleDbDatabaseServerDescriptor o1, elmevio.fileformat.types.ufn.OracleDotnetOleDbDatabaseServerDescriptor o2) {
      string provider1 = o1.getProvider();
      string provider2 = o2.getProvider();
      if (provider1 == null) {
        return provider2 == null;
      }
      // Two nulls count as equal and one null does not; otherwise the strings are compared by
      // content with StringImpl.equals.
      return provider2 != null && com.ms.vjsharp.lang.StringImpl.equals(provider1, (object) provider2);
    }

    private static bool eqDatasource(elmevio.fileformat.types.ufn.OracleDotnetOleDbDatabaseServerDescriptor o1, elmevio.fileformat.types.ufn.OracleDotnetOleDbDatabaseServerDescriptor o2) {
      string datasource1 = o1.getDatasource();
      string datasource2 = o2.getDatasource();
      if (datasource1 == null) {
        return datasource2 == null;
      }
      return datasource2 != null && com.ms.vjsharp.lang.StringImpl.equals(datasource1, (object) datasource2);
    }

    /// <summary>
    /// Example: provider "P" and datasource "D" produce {provider=P, datasource=D}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("provider=");
      buffer.append(getProvider());
      buffer.append(", ");
      buffer.append("datasource=");
      buffer.append(getDatasource());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Each string's hash plus its own constant is XORed into TYPE_HASH. Because the constants
        // differ, swapping the two values usually changes the hash, which a plain XOR of the two
        // string hashes would not.
        int h = TYPE_HASH;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(provider) + 1808087873;
        h ^= com.ms.vjsharp.lang.StringImpl.hashCode(datasource) + 94146965;
        // A result of zero is replaced so the cache check above does not treat it as not yet
        // computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new OracleDotnetOleDbDatabaseServerDescriptor.FieldTraverser(this);
    }

    public static OracleDotnetOleDbDatabaseServerDescriptor.Constr constructor() {
      return new OracleDotnetOleDbDatabaseServerDescriptor.Constr();
    }

    /// <summary>
    /// Build state: next counts the field constructors handed out so far. Each field's SimpleConstr
    /// is held until the following step disposes it into providerVal or datasourceVal, and isDone
    /// records that done has finished.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr providerConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr datasourceConstrOrNull;

      private string providerVal;

      private string datasourceVal;

      public Constr() {
        next = 0;
        isDone = false;
        providerConstrOrNull = null;
        datasourceConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new OracleDotnetOleDbDatabaseServerDescriptor.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires done to have run; create then re-checks that both collected strings are non-null.
      /// </summary>
      public virtual OracleDotnetOleDbDatabaseServerDescriptor dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return OracleDotnetOleDbDatabaseServerDescriptor.create(providerVal, datasourceVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.ufn.OracleDotnetOleDbDatabaseServerDescriptor.Constr owner;

        /// <summary>
        /// Finishes the field started by the previous step, selected by next-1. With next 0 nothing
        /// has started yet. With next 1 the provider constructor is disposed into providerVal, and
        /// with next 2 the datasource constructor is disposed into datasourceVal.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.providerConstrOrNull);
              owner.providerVal = owner.providerConstrOrNull.dispose().asString();
              // Cleared after disposal so a later step cannot dispose the same field constructor
              // again.
              owner.providerConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.datasourceConstrOrNull);
              owner.datasourceVal = owner.datasourceConstrOrNull.dispose().asString();
              owner.datasourceConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// The first call (next 0) finishes nothing, hands out the provider constructor and leaves
        /// next at 1. The second call finishes provider, hands out the datasource constructor and
        /// leaves next at 2. A third call finishes datasource and then throws at field 2.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.providerConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.providerConstrOrNull;
              break;
            case 1 :
              owner.datasourceConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.datasourceConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Both fields are required, so skipping always ends in an exception, after the previous
        /// field has been finished.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default, so every call throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Needs both fields handed out (next == 2) and finishes the datasource field that the last
        /// nextFieldConstr call left open. A second call fails on the isDone check.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(OracleDotnetOleDbDatabaseServerDescriptor.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.ufn.OracleDotnetOleDbDatabaseServerDescriptor obj;

      /// <summary>
      /// Index order matches the construction order in FieldConstr, 0 provider and 1 datasource;
      /// any other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new OracleDotnetOleDbDatabaseServerDescriptor.FieldTraverser.ProviderTraverser(this);
            break;
          case 1 :
            result = new OracleDotnetOleDbDatabaseServerDescriptor.FieldTraverser.DatasourceTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Always false, since neither field has a default, in line with skipNextDefField rejecting
      /// every call.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(OracleDotnetOleDbDatabaseServerDescriptor obj) {
        this.obj = obj;
      }

      public class ProviderTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.ufn.OracleDotnetOleDbDatabaseServerDescriptor.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          // Reads the current provider from the traversed object on each call rather than holding
          // its own copy.
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getProvider());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ProviderTraverser(OracleDotnetOleDbDatabaseServerDescriptor.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      public class DatasourceTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.ufn.OracleDotnetOleDbDatabaseServerDescriptor.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          // Like ProviderTraverser, reads the datasource string from the traversed object on each
          // call.
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.getDatasource());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public DatasourceTraverser(OracleDotnetOleDbDatabaseServerDescriptor.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

/*
 * Represents a three-way server state, online, offline or noDataSource, as one of three shared
 * instances that hold only an integer variant of 0, 1 or 2. Code gets them from the create methods
 * and tests them with isOnline, isOffline and isNoDataSource; eq compares the variant. The schema
 * runtime reads the state through ChoiceTraverser, which reports only a name. It rebuilds the
 * state through Constr, where ChoiceConstr accepts that name and done maps it back to the matching
 * shared instance. The three names are the same strings in ToString, getVariantName and
 * untypedVariantConstr, including the capitals in "noDataSource".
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
  public class ServerState : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ServerState";

    static ServerState() {
      SCHEMA = elmevio.fileformat.types.config.MetaSchemaConfiguration.SCHEMA;
    }

    /// <summary>
    /// XORed into every hash of this type.
    /// </summary>
    private const int TYPE_HASH = 898195182;

    /// <summary>
    /// Because the constructor is private, these three are the only instances made in this code,
    /// and the create methods hand them out again and again.
    /// </summary>
    private static readonly ServerState CONST_ONLINE = new ServerState(0);

    private static readonly ServerState CONST_OFFLINE = new ServerState(1);

    private static readonly ServerState CONST_NODATASOURCE = new ServerState(2);

    private readonly int variant;

    private ServerState(int variant) {
      this.variant = variant;
    }

    public static elmevio.fileformat.types.config.ServerState createOnline() {
      return CONST_ONLINE;
    }

    public static elmevio.fileformat.types.config.ServerState createOffline() {
      return CONST_OFFLINE;
    }

    public static elmevio.fileformat.types.config.ServerState createNoDataSource() {
      return CONST_NODATASOURCE;
    }

    /// <summary>
    /// Raises ocean.common.Err.errM if variant is outside 0 to 2. Each of the three shared
    /// instances passes.
    /// </summary>
    public virtual void match() {
      if (!isOnline() && !isOffline() && !isNoDataSource()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isOnline() {
      return variant == 0;
    }

    public virtual bool isOffline() {
      return variant == 1;
    }

    public virtual bool isNoDataSource() {
      return variant == 2;
    }

    public override string ToString() {
      string name;
      if (isOnline()) {
        name = "online";
      } else if (isOffline()) {
        name = "offline";
      } else if (isNoDataSource()) {
        // Case matters here and in untypedVariantConstr: the name is "noDataSource", not all lower
        // case.
        name = "noDataSource";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(ServerState obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is ServerState && eq((ServerState) obj);
    }

    public override int GetHashCode() {
      // Evaluates as (variant * (variant - 79) + 1601) ^ TYPE_HASH. Online (0) gives 1601 ^
      // TYPE_HASH, offline (1) gives 1523 ^ TYPE_HASH, and noDataSource (2) gives 1447 ^
      // TYPE_HASH.
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new ServerState.ChoiceTraverser(this);
    }

    public static ServerState.Constr constructor() {
      return new ServerState.Constr();
    }

    public class Constr {
      /// <summary>
      /// Variant index picked by untypedVariantConstr, or -1 while no name has been given.
      /// </summary>
      private int chosen;

      private elmevio.fileformat.types.config.ServerState resultOrNull;

      public Constr() {
        chosen = -1;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ServerState.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Only ChoiceConstr.done sets resultOrNull, so calling dispose before done passes null to
      /// errN.
      /// </summary>
      public virtual ServerState dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.config.ServerState.Constr owner;

        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          // No state carries a value, so there is no typed variant to build and this always
          // throws.
          throw schema.runtime.err.SchemaException.err();
        }

        public override void untypedVariantConstr(string variantName) {
          // The name may be set only once per Constr. Names other than the three listed throw and
          // leave chosen at -1.
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "online")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "offline")) {
            owner.chosen = 1;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "noDataSource")) {
            owner.chosen = 2;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        public override void done() {
          // Guards against a second done. Then, if no name was given, chosen is -1 and the default
          // case throws.
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.config.ServerState.createOnline();
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.config.ServerState.createOffline();
              break;
            case 2 :
              owner.resultOrNull = elmevio.fileformat.types.config.ServerState.createNoDataSource();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(ServerState.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.config.ServerState obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        // States carry no payload; a traverser has only the name to report.
        return null;
      }

      /// <summary>
      /// Uses the same three names as untypedVariantConstr accepts, so a state written by name and
      /// read back gives the same shared instance.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isOnline()) {
          name = "online";
        } else if (obj.isOffline()) {
          name = "offline";
        } else if (obj.isNoDataSource()) {
          name = "noDataSource";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(ServerState obj) {
        this.obj = obj;
      }
    }
  }
}

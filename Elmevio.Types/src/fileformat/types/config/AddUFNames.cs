/*
 * Represents a three-way setting with the cases ask, auto and never, none of which carries a
 * value. Each case exists as one shared instance, so the factories return the same objects every
 * time, and the variant number 0, 1 or 2 is the whole state. Constr and ChoiceConstr rebuild a
 * value from a case name for the schema runtime, and ChoiceTraverser reports the name back. Both
 * use the same three strings as ToString.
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
  public class AddUFNames : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Set in the static constructor from MetaSchemaConfiguration.SCHEMA, not from the schema used
    /// by the clipboard types.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "AddUFNames";

    static AddUFNames() {
      SCHEMA = elmevio.fileformat.types.config.MetaSchemaConfiguration.SCHEMA;
    }

    private const int TYPE_HASH = -1850446954;

    /// <summary>
    /// Shared instances for the three cases. Every createX call and ChoiceConstr.done hand out
    /// these objects.
    /// </summary>
    private static readonly AddUFNames CONST_ASK = new AddUFNames(0);

    private static readonly AddUFNames CONST_AUTO = new AddUFNames(1);

    private static readonly AddUFNames CONST_NEVER = new AddUFNames(2);

    private readonly int variant;

    /// <summary>
    /// Private, so instances come only from the three static fields.
    /// </summary>
    private AddUFNames(int variant) {
      this.variant = variant;
    }

    public static elmevio.fileformat.types.config.AddUFNames createAsk() {
      return CONST_ASK;
    }

    public static elmevio.fileformat.types.config.AddUFNames createAuto() {
      return CONST_AUTO;
    }

    public static elmevio.fileformat.types.config.AddUFNames createNever() {
      return CONST_NEVER;
    }

    /// <summary>
    /// Throws through ocean.common.Err.errM if the variant is not 0, 1 or 2.
    /// </summary>
    public virtual void match() {
      if (!isAsk() && !isAuto() && !isNever()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isAsk() {
      return variant == 0;
    }

    public virtual bool isAuto() {
      return variant == 1;
    }

    public virtual bool isNever() {
      return variant == 2;
    }

    public override string ToString() {
      string name;
      if (isAsk()) {
        name = "ask";
      } else if (isAuto()) {
        name = "auto";
      } else if (isNever()) {
        name = "never";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Compares only the variant, so two instances of the same case are equal even if they are
    /// different objects. A null argument gives false.
    /// </summary>
    public virtual bool eq(AddUFNames obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is AddUFNames && eq((AddUFNames) obj);
    }

    /// <summary>
    /// Computed on every call, with no cache. The tag term variant * (variant - 79) + 1601 is XORed
    /// with TYPE_HASH. The term is 1601 for ask, 1 * -78 + 1601 = 1523 for auto and 2 * -77 + 1601
    /// = 1447 for never, so the three hashes differ.
    /// </summary>
    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      // Returns a fresh ChoiceTraverser on each call.
      return new AddUFNames.ChoiceTraverser(this);
    }

    public static AddUFNames.Constr constructor() {
      return new AddUFNames.Constr();
    }

    /// <summary>
    /// chosen stays -1 until untypedVariantConstr accepts a name. resultOrNull is set once by done
    /// and read by dispose.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.fileformat.types.config.AddUFNames resultOrNull;

      public Constr() {
        chosen = -1;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new AddUFNames.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns the instance picked by done. Before done runs, resultOrNull is still null, and
      /// errN is called with it.
      /// </summary>
      public virtual AddUFNames dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.config.AddUFNames.Constr owner;

        /// <summary>
        /// Always throws, because no case of this type has a payload to construct.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Maps ask, auto and never to 0, 1 and 2. Any other name, or a second call on the same
        /// builder, fails.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "ask")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "auto")) {
            owner.chosen = 1;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "never")) {
            owner.chosen = 2;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Picks the shared instance for the chosen case. Without a prior untypedVariantConstr
        /// call, chosen is -1 and the default branch throws; a second call to done fails the first
        /// ensure.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.config.AddUFNames.createAsk();
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.config.AddUFNames.createAuto();
              break;
            case 2 :
              owner.resultOrNull = elmevio.fileformat.types.config.AddUFNames.createNever();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(AddUFNames.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.config.AddUFNames obj;

      /// <summary>
      /// Always null, since no case carries a value.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        return null;
      }

      /// <summary>
      /// Returns the same names that untypedVariantConstr accepts, so a value read here can be
      /// rebuilt through Constr.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isAsk()) {
          name = "ask";
        } else if (obj.isAuto()) {
          name = "auto";
        } else if (obj.isNever()) {
          name = "never";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(AddUFNames obj) {
        this.obj = obj;
      }
    }
  }
}

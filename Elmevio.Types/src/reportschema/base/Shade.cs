/*
 * Holds a two-case choice, none or some, as one of two shared immutable objects that differ only
 * in an integer code. Callers get a case from createNone, createSome or SOLID, and test it with
 * isNone and isSome. Schema-driven code reads a value through ChoiceTraverser, which names the
 * case. It builds one through Constr, whose ChoiceConstr takes a case name and whose done and
 * dispose then yield the matching shared instance.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.reportschema.@base {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Shade : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "Shade";

    static Shade() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    private const int TYPE_HASH = 79846925;

    /// <summary>
    /// The constructor is private and only these two fields call it, so codes 0 and 1 are the only
    /// ones that exist and each Shade in use is one of these objects.
    /// </summary>
    private static readonly Shade CONST_NONE = new Shade(0);

    private static readonly Shade CONST_SOME = new Shade(1);

    private readonly int variant;

    private Shade(int variant) {
      this.variant = variant;
    }

    /// <summary>
    /// Alias of the some instance, not a third case. It must stay below CONST_SOME, since static
    /// fields initialize in textual order and above it this would capture null.
    /// </summary>
    public static readonly elmevio.reportschema.@base.Shade SOLID = CONST_SOME;

    public static elmevio.reportschema.@base.Shade createNone() {
      return CONST_NONE;
    }

    public static elmevio.reportschema.@base.Shade createSome() {
      return CONST_SOME;
    }

    public virtual void match() {
      if (!isNone() && !isSome()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isNone() {
      return variant == 0;
    }

    public virtual bool isSome() {
      return variant == 1;
    }

    public override string ToString() {
      string name;
      if (isNone()) {
        name = "none";
      } else if (isSome()) {
        name = "some";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(Shade obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is Shade && eq((Shade) obj);
    }

    public override int GetHashCode() {
      // Since + binds tighter than ^, this is (v*(v-79)+1601) ^ TYPE_HASH: none gives 1601 ^
      // TYPE_HASH, and some gives (-78+1601) = 1523 ^ TYPE_HASH.
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new Shade.ChoiceTraverser(this);
    }

    public static Shade.Constr constructor() {
      return new Shade.Constr();
    }

    /// <summary>
    /// Single-use builder, driven in order: asUntyped, untypedVariantConstr with a case name, done,
    /// then dispose. chosen stays -1 until a name is accepted, and resultOrNull stays null until
    /// done runs.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.reportschema.@base.Shade resultOrNull;

      public Constr() {
        chosen = -1;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new Shade.Constr.ChoiceConstr(this);
      }

      public virtual Shade dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.reportschema.@base.Shade.Constr owner;

        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        public override void untypedVariantConstr(string variantName) {
          // Accepts one name only: after the first, chosen is no longer -1 and the ensure fails.
          // An unknown name throws and leaves chosen at -1.
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "none")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "some")) {
            owner.chosen = 1;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        public override void done() {
          // A second call fails the ensure because resultOrNull is already set. A call before any
          // accepted name reaches the default throw, since chosen is still -1.
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.reportschema.@base.Shade.createNone();
              break;
            case 1 :
              owner.resultOrNull = elmevio.reportschema.@base.Shade.createSome();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(Shade.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.reportschema.@base.Shade obj;

      /// <summary>
      /// Null because neither case carries a nested value to traverse.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        return null;
      }

      public override string getVariantName() {
        string name;
        if (obj.isNone()) {
          name = "none";
        } else if (obj.isSome()) {
          name = "some";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(Shade obj) {
        this.obj = obj;
      }
    }
  }
}

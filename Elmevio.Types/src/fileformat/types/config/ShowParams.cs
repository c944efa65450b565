/*
 * Represents a two-way choice, none or folder, as one of two shared instances that hold only an
 * integer variant of 0 or 1. Code obtains them from createNone and createFolder, tests them with
 * isNone and isFolder, and compares them by variant. The schema runtime reads the choice through
 * ChoiceTraverser, which reports only a name. It rebuilds the choice through Constr, where
 * ChoiceConstr takes the name and done maps it back to the matching shared instance. The names in
 * ToString, getVariantName and untypedVariantConstr are the same two strings.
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
  public class ShowParams : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ShowParams";

    static ShowParams() {
      SCHEMA = elmevio.fileformat.types.config.MetaSchemaConfiguration.SCHEMA;
    }

    /// <summary>
    /// XORed into every hash of this type.
    /// </summary>
    private const int TYPE_HASH = -1621841149;

    /// <summary>
    /// The constructor is private, so these two are the only instances created in this code; the
    /// create methods return them rather than new objects.
    /// </summary>
    private static readonly ShowParams CONST_NONE = new ShowParams(0);

    private static readonly ShowParams CONST_FOLDER = new ShowParams(1);

    private readonly int variant;

    private ShowParams(int variant) {
      this.variant = variant;
    }

    public static elmevio.fileformat.types.config.ShowParams createNone() {
      return CONST_NONE;
    }

    public static elmevio.fileformat.types.config.ShowParams createFolder() {
      return CONST_FOLDER;
    }

    /// <summary>
    /// Throws through ocean.common.Err.errM when variant is neither 0 nor 1. Both shared instances
    /// pass.
    /// </summary>
    public virtual void match() {
      if (!isNone() && !isFolder()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isNone() {
      return variant == 0;
    }

    public virtual bool isFolder() {
      return variant == 1;
    }

    public override string ToString() {
      string name;
      if (isNone()) {
        name = "none";
      } else if (isFolder()) {
        name = "folder";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(ShowParams obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is ShowParams && eq((ShowParams) obj);
    }

    public override int GetHashCode() {
      // Evaluated as (variant * (variant - 79) + 1601) ^ TYPE_HASH. None (0) gives 1601 ^
      // TYPE_HASH and folder (1) gives 1523 ^ TYPE_HASH.
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new ShowParams.ChoiceTraverser(this);
    }

    public static ShowParams.Constr constructor() {
      return new ShowParams.Constr();
    }

    public class Constr {
      /// <summary>
      /// Variant index set by untypedVariantConstr; it stays -1 until a name arrives.
      /// </summary>
      private int chosen;

      private elmevio.fileformat.types.config.ShowParams resultOrNull;

      public Constr() {
        chosen = -1;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ShowParams.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// resultOrNull is filled only by ChoiceConstr.done, so before done the value passed to errN
      /// is null.
      /// </summary>
      public virtual ShowParams dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.config.ShowParams.Constr owner;

        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          // Neither variant carries a value, so asking for a typed variant constructor always
          // throws.
          throw schema.runtime.err.SchemaException.err();
        }

        public override void untypedVariantConstr(string variantName) {
          // Only one name is accepted per Constr. Any string other than "none" or "folder" throws
          // and leaves chosen at -1.
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "none")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "folder")) {
            owner.chosen = 1;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        public override void done() {
          // A second done is stopped here. With no name given, chosen stays -1 and the default
          // branch throws.
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.config.ShowParams.createNone();
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.config.ShowParams.createFolder();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(ShowParams.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.config.ShowParams obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        // Neither variant has a payload to traverse, so only the name from getVariantName is
        // reported.
        return null;
      }

      /// <summary>
      /// Reports the same strings that untypedVariantConstr accepts, so a traversed value rebuilt
      /// by name gives back the same shared instance.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isNone()) {
          name = "none";
        } else if (obj.isFolder()) {
          name = "folder";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(ShowParams obj) {
        this.obj = obj;
      }
    }
  }
}

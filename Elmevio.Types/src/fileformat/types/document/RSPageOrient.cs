/*
 * Represents page orientation as one of two values, portrait or landscape, held as an integer
 * variant. Only two instances exist, the static portrait and landscape constants, so
 * createPortrait and createLandscape hand out shared objects. The schema runtime reads the value
 * through ChoiceTraverser, which reports the variant name with no payload. It builds the value
 * through Constr, where the name is chosen once and done maps it back to the matching constant.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.@base;

namespace elmevio.fileformat.types.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSPageOrient : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSPageOrient";

    static RSPageOrient() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 2040748245;

    /// <summary>
    /// The private constructor is called only for these two constants, so variant is always 0 or 1
    /// and the predicates below cover every instance.
    /// </summary>
    private static readonly RSPageOrient CONST_PORTRAIT = new RSPageOrient(0);

    private static readonly RSPageOrient CONST_LANDSCAPE = new RSPageOrient(1);

    private readonly int variant;

    private RSPageOrient(int variant) {
      this.variant = variant;
    }

    public static elmevio.fileformat.types.document.RSPageOrient createPortrait() {
      return CONST_PORTRAIT;
    }

    public static elmevio.fileformat.types.document.RSPageOrient createLandscape() {
      return CONST_LANDSCAPE;
    }

    /// <summary>
    /// Throws through ocean.common.Err when neither predicate matches; with only the two constants
    /// in existence that branch is not reached.
    /// </summary>
    public virtual void match() {
      if (!isPortrait() && !isLandscape()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isPortrait() {
      return variant == 0;
    }

    public virtual bool isLandscape() {
      return variant == 1;
    }

    /// <summary>
    /// Uses the same names as getVariantName and untypedVariantConstr; changing one spelling
    /// without the others would stop a written value from being read back.
    /// </summary>
    public override string ToString() {
      string name;
      if (isPortrait()) {
        name = "portrait";
      } else if (isLandscape()) {
        name = "landscape";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Compares variants rather than references, so it gives the same answer as comparing against
    /// the shared constants.
    /// </summary>
    public virtual bool eq(RSPageOrient obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is RSPageOrient && eq((RSPageOrient) obj);
    }

    /// <summary>
    /// The + binds tighter than ^, so this is (variant*(variant-79)+1601) XOR TYPE_HASH. Portrait
    /// gives 0*(-79)+1601 = 1601 and landscape gives 1*(-78)+1601 = 1523, each XORed with
    /// TYPE_HASH.
    /// </summary>
    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new RSPageOrient.ChoiceTraverser(this);
    }

    public static RSPageOrient.Constr constructor() {
      return new RSPageOrient.Constr();
    }

    public class Constr {
      /// <summary>
      /// Index of the chosen variant; it stays -1 until untypedVariantConstr runs.
      /// </summary>
      private int chosen;

      private elmevio.fileformat.types.document.RSPageOrient resultOrNull;

      public Constr() {
        chosen = -1;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSPageOrient.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// resultOrNull is set only by done, so dispose belongs after done.
      /// </summary>
      public virtual RSPageOrient dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.document.RSPageOrient.Constr owner;

        /// <summary>
        /// Neither variant carries a value, so no typed variant constructor is offered.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        public override void untypedVariantConstr(string variantName) {
          // A variant may be chosen only once, and an unknown name is a schema error.
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "portrait")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "landscape")) {
            owner.chosen = 1;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        public override void done() {
          // done may run only once, because a second call finds resultOrNull already set. If no
          // variant was chosen, chosen is still -1 and the default branch fails.
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSPageOrient.createPortrait();
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSPageOrient.createLandscape();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(RSPageOrient.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.document.RSPageOrient obj;

      /// <summary>
      /// No variant carries a payload, so there is never a value to traverse.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        return null;
      }

      public override string getVariantName() {
        string name;
        if (obj.isPortrait()) {
          name = "portrait";
        } else if (obj.isLandscape()) {
          name = "landscape";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(RSPageOrient obj) {
        this.obj = obj;
      }
    }
  }
}

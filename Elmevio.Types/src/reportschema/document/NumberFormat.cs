/*
 * Represents a choice among three payload-free number formats, held as variant numbers 0 european,
 * 1 arabicIndic and 2 easternArabicIndic, with one shared instance per variant. Factories return
 * those singletons, is* methods test the number, and equality and hashing depend on the number
 * alone. Schema code reads a value through ChoiceTraverser, which reports only a variant name. It
 * builds one through Constr by naming a single variant with untypedVariantConstr, then calling
 * done and dispose.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class NumberFormat : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "NumberFormat";

    static NumberFormat() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Mixed into every hash; with no payload, the hash depends only on the variant.
    /// </summary>
    private const int TYPE_HASH = 843036864;

    /// <summary>
    /// The constructor is private and is called only by these three constants, so each variant has
    /// exactly one object.
    /// </summary>
    private static readonly NumberFormat CONST_EUROPEAN = new NumberFormat(0);

    private static readonly NumberFormat CONST_ARABICINDIC = new NumberFormat(1);

    private static readonly NumberFormat CONST_EASTERNARABICINDIC = new NumberFormat(2);

    private readonly int variant;

    private NumberFormat(int variant) {
      this.variant = variant;
    }

    public static elmevio.reportschema.document.NumberFormat createEuropean() {
      return CONST_EUROPEAN;
    }

    public static elmevio.reportschema.document.NumberFormat createArabicIndic() {
      return CONST_ARABICINDIC;
    }

    public static elmevio.reportschema.document.NumberFormat createEasternArabicIndic() {
      return CONST_EASTERNARABICINDIC;
    }

    /// <summary>
    /// Throws through Err.errM when the variant is not 0, 1 or 2.
    /// </summary>
    public virtual void match() {
      if (!isEuropean() && !isArabicIndic() && !isEasternArabicIndic()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isEuropean() {
      return variant == 0;
    }

    public virtual bool isArabicIndic() {
      return variant == 1;
    }

    public virtual bool isEasternArabicIndic() {
      return variant == 2;
    }

    public override string ToString() {
      string name;
      if (isEuropean()) {
        name = "european";
      } else if (isArabicIndic()) {
        name = "arabicIndic";
      } else if (isEasternArabicIndic()) {
        name = "easternArabicIndic";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Compares variant numbers only. With one object per variant, this agrees with reference
    /// equality.
    /// </summary>
    public virtual bool eq(NumberFormat obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is NumberFormat && eq((NumberFormat) obj);
    }

    /// <summary>
    /// Addition binds tighter than XOR, so the value is (variant * (variant - 79) + 1601) ^
    /// TYPE_HASH. For arabicIndic: 1 * (1 - 79) + 1601 = 1523, then XORed with TYPE_HASH. The
    /// result is fixed per variant, so no cache field is kept.
    /// </summary>
    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new NumberFormat.ChoiceTraverser(this);
    }

    public static NumberFormat.Constr constructor() {
      return new NumberFormat.Constr();
    }

    public class Constr {
      private int chosen;

      private elmevio.reportschema.document.NumberFormat resultOrNull;

      public Constr() {
        chosen = -1;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new NumberFormat.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns what done stored, passing it through SchemaException.errN first, so done must come
      /// before this.
      /// </summary>
      public virtual NumberFormat dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.reportschema.document.NumberFormat.Constr owner;

        /// <summary>
        /// No NumberFormat variant carries a payload, so asking for a typed variant constructor
        /// always throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Maps the name to its variant number, for example "arabicIndic" to 1. A second call fails
        /// the chosen == -1 check, and an unknown name throws.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "european")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "arabicIndic")) {
            owner.chosen = 1;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "easternArabicIndic")) {
            owner.chosen = 2;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Runs at most once per builder and turns chosen into the matching singleton. If no
        /// variant was named, chosen is still -1 and the default branch throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.reportschema.document.NumberFormat.createEuropean();
              break;
            case 1 :
              owner.resultOrNull = elmevio.reportschema.document.NumberFormat.createArabicIndic();
              break;
            case 2 :
              owner.resultOrNull = elmevio.reportschema.document.NumberFormat.createEasternArabicIndic();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(NumberFormat.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.reportschema.document.NumberFormat obj;

      /// <summary>
      /// Always null: there is no payload to traverse, only the name from getVariantName.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        return null;
      }

      public override string getVariantName() {
        string name;
        if (obj.isEuropean()) {
          name = "european";
        } else if (obj.isArabicIndic()) {
          name = "arabicIndic";
        } else if (obj.isEasternArabicIndic()) {
          name = "easternArabicIndic";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(NumberFormat obj) {
        this.obj = obj;
      }
    }
  }
}

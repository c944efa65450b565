/*
 * Models a closed choice among four languages that carry no payload. Each language is a variant
 * number from 0 to 3, held by one shared instance. Reading goes through ChoiceTraverser, which
 * reports the lowercase variant name and no value. Building goes through Constr and ChoiceConstr:
 * untypedVariantConstr picks a variant by that same name, done resolves it to the shared instance,
 * and Constr.dispose returns it. ToString, getVariantName and untypedVariantConstr use the same
 * four names, so a traversed value can be rebuilt from its name.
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
  /// <summary>
  /// Instances exist only as the four static constants, because the constructor is private and each
  /// create method returns a constant.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class WordyLang : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "WordyLang";

    static WordyLang() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -1378070243;

    /// <summary>
    /// Variant numbers are pl 0, en 1, fr 2 and de 3. The is-methods, eq, the hash and Constr all
    /// depend on this numbering.
    /// </summary>
    private static readonly WordyLang CONST_PL = new WordyLang(0);

    private static readonly WordyLang CONST_EN = new WordyLang(1);

    private static readonly WordyLang CONST_FR = new WordyLang(2);

    private static readonly WordyLang CONST_DE = new WordyLang(3);

    private readonly int variant;

    private WordyLang(int variant) {
      this.variant = variant;
    }

    public static elmevio.fileformat.types.document.WordyLang createPl() {
      return CONST_PL;
    }

    public static elmevio.fileformat.types.document.WordyLang createEn() {
      return CONST_EN;
    }

    public static elmevio.fileformat.types.document.WordyLang createFr() {
      return CONST_FR;
    }

    public static elmevio.fileformat.types.document.WordyLang createDe() {
      return CONST_DE;
    }

    public virtual void match() {
      if (!isPl() && !isEn() && !isFr() && !isDe()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isPl() {
      return variant == 0;
    }

    public virtual bool isEn() {
      return variant == 1;
    }

    public virtual bool isFr() {
      return variant == 2;
    }

    public virtual bool isDe() {
      return variant == 3;
    }

    public override string ToString() {
      string name;
      if (isPl()) {
        name = "pl";
      } else if (isEn()) {
        name = "en";
      } else if (isFr()) {
        name = "fr";
      } else if (isDe()) {
        name = "de";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Compares variant numbers, which for the four shared instances is the same as comparing
    /// references.
    /// </summary>
    public virtual bool eq(WordyLang obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is WordyLang && eq((WordyLang) obj);
    }

    /// <summary>
    /// Addition binds tighter than XOR, so the result is (variant * (variant - 79) + 1601) ^
    /// TYPE_HASH. Before the XOR this gives 1601 for pl, 1523 for en, 1447 for fr and 1373 for de,
    /// so each variant hashes differently.
    /// </summary>
    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    /// <summary>
    /// Reports this object to the schema runtime as a variant, read through ChoiceTraverser.
    /// </summary>
    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new WordyLang.ChoiceTraverser(this);
    }

    public static WordyLang.Constr constructor() {
      return new WordyLang.Constr();
    }

    /// <summary>
    /// chosen stays -1 until a variant name is given, and resultOrNull is set by done.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.fileformat.types.document.WordyLang resultOrNull;

      public Constr() {
        chosen = -1;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new WordyLang.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns the shared instance picked by done. Before done, resultOrNull is null, and it is
      /// checked with errN.
      /// </summary>
      public virtual WordyLang dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.document.WordyLang.Constr owner;

        /// <summary>
        /// The variants carry no value, so the typed form always throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Accepts only one name, because a second call fails the chosen == -1 check. A name other
        /// than pl, en, fr or de throws. For example, "fr" sets chosen to 2.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "pl")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "en")) {
            owner.chosen = 1;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "fr")) {
            owner.chosen = 2;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "de")) {
            owner.chosen = 3;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Must follow untypedVariantConstr: with chosen still at -1, the default case throws. A
        /// second done fails the resultOrNull check. For example, chosen 2 yields the createFr
        /// instance.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.document.WordyLang.createPl();
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.document.WordyLang.createEn();
              break;
            case 2 :
              owner.resultOrNull = elmevio.fileformat.types.document.WordyLang.createFr();
              break;
            case 3 :
              owner.resultOrNull = elmevio.fileformat.types.document.WordyLang.createDe();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(WordyLang.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.document.WordyLang obj;

      /// <summary>
      /// Always null, because no variant carries a value.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        return null;
      }

      /// <summary>
      /// Uses the same name mapping as ToString and as untypedVariantConstr.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isPl()) {
          name = "pl";
        } else if (obj.isEn()) {
          name = "en";
        } else if (obj.isFr()) {
          name = "fr";
        } else if (obj.isDe()) {
          name = "de";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(WordyLang obj) {
        this.obj = obj;
      }
    }
  }
}

/*
 * Models a three-valued variant, curPage, beforePage or beforeNextPage, held as an int with one
 * shared instance per value. The create methods return those instances, and the is methods and
 * ToString test the int. The nested ChoiceConstr and ChoiceTraverser let the schema runtime build
 * a value from a variant name and read the name back, using the same three strings. No variant
 * carries a payload.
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
  public class FolioSumKind : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "FolioSumKind";

    static FolioSumKind() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    private const int TYPE_HASH = -2015602890;

    /// <summary>
    /// Shared instances for variants 0, 1 and 2; because the constructor is private, these are the
    /// only values the create methods hand out.
    /// </summary>
    private static readonly FolioSumKind CONST_CURPAGE = new FolioSumKind(0);

    private static readonly FolioSumKind CONST_BEFOREPAGE = new FolioSumKind(1);

    private static readonly FolioSumKind CONST_BEFORENEXTPAGE = new FolioSumKind(2);

    /// <summary>
    /// 0 = curPage, 1 = beforePage, 2 = beforeNextPage, matching the indices that ChoiceConstr
    /// stores in chosen.
    /// </summary>
    private readonly int variant;

    private FolioSumKind(int variant) {
      this.variant = variant;
    }

    public static elmevio.reportschema.document.FolioSumKind createCurPage() {
      return CONST_CURPAGE;
    }

    public static elmevio.reportschema.document.FolioSumKind createBeforePage() {
      return CONST_BEFOREPAGE;
    }

    public static elmevio.reportschema.document.FolioSumKind createBeforeNextPage() {
      return CONST_BEFORENEXTPAGE;
    }

    /// <summary>
    /// Returns silently for any of the three variants and otherwise throws the error built by
    /// ocean.common.Err.errM.
    /// </summary>
    public virtual void match() {
      if (!isCurPage() && !isBeforePage() && !isBeforeNextPage()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isCurPage() {
      return variant == 0;
    }

    public virtual bool isBeforePage() {
      return variant == 1;
    }

    public virtual bool isBeforeNextPage() {
      return variant == 2;
    }

    public override string ToString() {
      string name;
      if (isCurPage()) {
        name = "curPage";
      } else if (isBeforePage()) {
        name = "beforePage";
      } else if (isBeforeNextPage()) {
        name = "beforeNextPage";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Compares only the variant number, which matches reference equality on the shared instances.
    /// </summary>
    public virtual bool eq(FolioSumKind obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is FolioSumKind && eq((FolioSumKind) obj);
    }

    /// <summary>
    /// C# precedence makes this (variant * (variant - 79) + 1601) ^ TYPE_HASH. The left side is
    /// 1601 for curPage, 1*(-78)+1601 = 1523 for beforePage and 2*(-77)+1601 = 1447 for
    /// beforeNextPage, so the three hashes differ.
    /// </summary>
    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new FolioSumKind.ChoiceTraverser(this);
    }

    public static FolioSumKind.Constr constructor() {
      return new FolioSumKind.Constr();
    }

    public class Constr {
      /// <summary>
      /// Stays -1 until untypedVariantConstr records a variant index.
      /// </summary>
      private int chosen;

      private elmevio.reportschema.document.FolioSumKind resultOrNull;

      public Constr() {
        chosen = -1;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new FolioSumKind.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns the value set by ChoiceConstr.done after passing it to SchemaException.errN;
      /// resultOrNull stays null until done runs.
      /// </summary>
      public virtual FolioSumKind dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.reportschema.document.FolioSumKind.Constr owner;

        /// <summary>
        /// No variant takes a value, so the typed form always throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Allowed once per builder, which the chosen == -1 check enforces. It maps the three names
        /// exactly as ToString spells them, and any other name throws.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "curPage")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "beforePage")) {
            owner.chosen = 1;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "beforeNextPage")) {
            owner.chosen = 2;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// May run once, which the check that resultOrNull is still null enforces, and turns the
        /// chosen index into the shared instance. If no variant was chosen, the -1 falls to the
        /// default case and throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.reportschema.document.FolioSumKind.createCurPage();
              break;
            case 1 :
              owner.resultOrNull = elmevio.reportschema.document.FolioSumKind.createBeforePage();
              break;
            case 2 :
              owner.resultOrNull = elmevio.reportschema.document.FolioSumKind.createBeforeNextPage();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(FolioSumKind.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.reportschema.document.FolioSumKind obj;

      /// <summary>
      /// Returns null because the variants have no value to traverse.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        return null;
      }

      public override string getVariantName() {
        string name;
        if (obj.isCurPage()) {
          name = "curPage";
        } else if (obj.isBeforePage()) {
          name = "beforePage";
        } else if (obj.isBeforeNextPage()) {
          name = "beforeNextPage";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(FolioSumKind obj) {
        this.obj = obj;
      }
    }
  }
}

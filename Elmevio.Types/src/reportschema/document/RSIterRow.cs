/*
 * Represents one of five row kinds (header, page header, detail, page footer, footer) as a tag
 * from 0 to 4, with one shared instance per kind. The create methods hand out those shared
 * instances and the is methods test the tag. ToString gives the same lowercase names that
 * ChoiceConstr accepts, so a kind read through ChoiceTraverser can be rebuilt by name. No kind
 * carries a payload: ChoiceTraverser reports no value, and ChoiceConstr only accepts untyped
 * selection by name.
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
  public class RSIterRow : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSIterRow";

    static RSIterRow() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    private const int TYPE_HASH = 222986785;

    /// <summary>
    /// One instance per kind, made when the class loads. The private constructor is only called for
    /// these five, so variant is always 0 through 4. For values from the create methods, reference
    /// equality therefore matches eq.
    /// </summary>
    private static readonly RSIterRow CONST_HEADER = new RSIterRow(0);

    private static readonly RSIterRow CONST_PAGEHEADER = new RSIterRow(1);

    private static readonly RSIterRow CONST_DETAIL = new RSIterRow(2);

    private static readonly RSIterRow CONST_PAGEFOOTER = new RSIterRow(3);

    private static readonly RSIterRow CONST_FOOTER = new RSIterRow(4);

    private readonly int variant;

    private RSIterRow(int variant) {
      this.variant = variant;
    }

    public static elmevio.reportschema.document.RSIterRow createHeader() {
      return CONST_HEADER;
    }

    public static elmevio.reportschema.document.RSIterRow createPageHeader() {
      return CONST_PAGEHEADER;
    }

    public static elmevio.reportschema.document.RSIterRow createDetail() {
      return CONST_DETAIL;
    }

    public static elmevio.reportschema.document.RSIterRow createPageFooter() {
      return CONST_PAGEFOOTER;
    }

    public static elmevio.reportschema.document.RSIterRow createFooter() {
      return CONST_FOOTER;
    }

    /// <summary>
    /// Throws through errM when the tag matches none of the five kinds, which makes it an
    /// exhaustiveness check over the is methods.
    /// </summary>
    public virtual void match() {
      if (!isHeader() && !isPageHeader() && !isDetail() && !isPageFooter() && !isFooter()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isHeader() {
      return variant == 0;
    }

    public virtual bool isPageHeader() {
      return variant == 1;
    }

    public virtual bool isDetail() {
      return variant == 2;
    }

    public virtual bool isPageFooter() {
      return variant == 3;
    }

    public virtual bool isFooter() {
      return variant == 4;
    }

    public override string ToString() {
      string name;
      if (isHeader()) {
        name = "header";
      } else if (isPageHeader()) {
        name = "pageHeader";
      } else if (isDetail()) {
        name = "detail";
      } else if (isPageFooter()) {
        name = "pageFooter";
      } else if (isFooter()) {
        name = "footer";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Compares tags only, so any two values of the same kind are equal; null is never equal.
    /// </summary>
    public virtual bool eq(RSIterRow obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is RSIterRow && eq((RSIterRow) obj);
    }

    /// <summary>
    /// Since + binds tighter than ^, this is (variant * (variant - 79) + 1601) ^ TYPE_HASH. For
    /// detail, tag 2 gives 2 * -77 + 1601 = 1447 before the XOR. The tags 0 to 4 give 1601, 1523,
    /// 1447, 1373 and 1301, so the five kinds hash differently.
    /// </summary>
    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new RSIterRow.ChoiceTraverser(this);
    }

    public static RSIterRow.Constr constructor() {
      return new RSIterRow.Constr();
    }

    /// <summary>
    /// Builds a row kind in three steps. untypedVariantConstr records the tag chosen by name, done
    /// turns that tag into the shared instance, and dispose returns it. chosen starts at -1, so a
    /// second selection is rejected, and so is done with no selection.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.reportschema.document.RSIterRow resultOrNull;

      public Constr() {
        chosen = -1;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSIterRow.Constr.ChoiceConstr(this);
      }

      public virtual RSIterRow dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.reportschema.document.RSIterRow.Constr owner;

        /// <summary>
        /// Row kinds carry no value, so there is no sub-constructor to return and typed selection
        /// always throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Only one kind may be chosen per builder. An unknown name throws and leaves chosen
        /// unchanged.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "header")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "pageHeader")) {
            owner.chosen = 1;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "detail")) {
            owner.chosen = 2;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "pageFooter")) {
            owner.chosen = 3;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "footer")) {
            owner.chosen = 4;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Fails if done has already produced a result. An unset chosen (-1) reaches the default
        /// branch and throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.reportschema.document.RSIterRow.createHeader();
              break;
            case 1 :
              owner.resultOrNull = elmevio.reportschema.document.RSIterRow.createPageHeader();
              break;
            case 2 :
              owner.resultOrNull = elmevio.reportschema.document.RSIterRow.createDetail();
              break;
            case 3 :
              owner.resultOrNull = elmevio.reportschema.document.RSIterRow.createPageFooter();
              break;
            case 4 :
              owner.resultOrNull = elmevio.reportschema.document.RSIterRow.createFooter();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(RSIterRow.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.reportschema.document.RSIterRow obj;

      /// <summary>
      /// Returns null because no row kind carries a value.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        return null;
      }

      public override string getVariantName() {
        string name;
        if (obj.isHeader()) {
          name = "header";
        } else if (obj.isPageHeader()) {
          name = "pageHeader";
        } else if (obj.isDetail()) {
          name = "detail";
        } else if (obj.isPageFooter()) {
          name = "pageFooter";
        } else if (obj.isFooter()) {
          name = "footer";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(RSIterRow obj) {
        this.obj = obj;
      }
    }
  }
}

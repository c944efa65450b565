/*
 * Represents a tagged choice among five kinds of local expression: a folioSum case carrying a
 * FolioSum value, and four cases with no payload. The integer variant tag selects the case, and
 * value holds the payload only for tag 0. The four payload-free cases are shared static instances
 * returned by their create methods. The nested Constr learns the chosen case by name through
 * ChoiceConstr and builds the instance in done. ChoiceTraverser reports the case name and payload
 * using the same names, so what one side produces can drive the other.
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
  public class LocalExprKind : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "LocalExprKind";

    static LocalExprKind() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 1731608468;

    /// <summary>
    /// Cached hash code, with zero meaning not yet computed.
    /// </summary>
    private int hash;

    /// <summary>
    /// Shared instances for the payload-free cases. Their create methods return these, so eq's
    /// identity shortcut succeeds immediately when the same case is compared.
    /// </summary>
    private static readonly LocalExprKind CONST_PAGENR = new LocalExprKind(1);

    private static readonly LocalExprKind CONST_PAGESCOUNT = new LocalExprKind(2);

    private static readonly LocalExprKind CONST_ROWNR = new LocalExprKind(3);

    private static readonly LocalExprKind CONST_ROWSCOUNT = new LocalExprKind(4);

    /// <summary>
    /// Case tag: 0 folioSum, 1 pageNr, 2 pagesCount, 3 rowNr, 4 rowsCount, as tested by the is...
    /// methods.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    private LocalExprKind(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Used for the payload case. A null payload is rejected here, so createFolioSum(null) fails.
    /// </summary>
    private LocalExprKind(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.fileformat.types.document.LocalExprKind createFolioSum(elmevio.fileformat.types.document.FolioSum value) {
      return new LocalExprKind(0, value);
    }

    public static elmevio.fileformat.types.document.LocalExprKind createPageNr() {
      return CONST_PAGENR;
    }

    public static elmevio.fileformat.types.document.LocalExprKind createPagesCount() {
      return CONST_PAGESCOUNT;
    }

    public static elmevio.fileformat.types.document.LocalExprKind createRowNr() {
      return CONST_ROWNR;
    }

    public static elmevio.fileformat.types.document.LocalExprKind createRowsCount() {
      return CONST_ROWSCOUNT;
    }

    public virtual bool isFolioSum() {
      return variant == 0;
    }

    /// <summary>
    /// Allowed only when the tag is 0. The stored object is then the FolioSum passed to
    /// createFolioSum.
    /// </summary>
    public virtual elmevio.fileformat.types.document.FolioSum asFolioSum() {
      schema.runtime.err.SchemaException.ensure(isFolioSum());
      return (elmevio.fileformat.types.document.FolioSum) value;
    }

    public virtual bool isPageNr() {
      return variant == 1;
    }

    public virtual bool isPagesCount() {
      return variant == 2;
    }

    public virtual bool isRowNr() {
      return variant == 3;
    }

    public virtual bool isRowsCount() {
      return variant == 4;
    }

    /// <summary>
    /// Throws unless the tag is one of the five known cases.
    /// </summary>
    public virtual void match() {
      if (!isFolioSum() && !isPageNr() && !isPagesCount() && !isRowNr() && !isRowsCount()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Performs the same case check as match, and also reads the FolioSum payload through
    /// asFolioSum when the tag is 0.
    /// </summary>
    public virtual void matchUnpack() {
      if (isFolioSum()) {
        asFolioSum();
      } else if (isPageNr()) {
      } else if (isPagesCount()) {
      } else if (isRowNr()) {
      } else if (isRowsCount()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// The name follows the tag: tag 3 gives rowNr, and tag 0 gives folioSum(...) with the
    /// FolioSum's own text inside the parentheses.
    /// </summary>
    public override string ToString() {
      string name;
      if (isFolioSum()) {
        name = new java.lang.StringBuffer().append("folioSum(").append((object) asFolioSum()).append(")").ToString();
      } else if (isPageNr()) {
        name = "pageNr";
      } else if (isPagesCount()) {
        name = "pagesCount";
      } else if (isRowNr()) {
        name = "rowNr";
      } else if (isRowsCount()) {
        name = "rowsCount";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(LocalExprKind obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Equal when the tags match and the payloads are either both null or equal by Equals.
      // Payload-free kinds therefore compare by tag alone.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is LocalExprKind && eq((LocalExprKind) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The starting value depends only on the tag. Tag 1 gives 1 * (1 - 79) + 1601 = 1523,
        // which is then XORed with TYPE_HASH because that case has no payload. Tag 0 gives 1601,
        // XORed with the FolioSum's hash. A zero result is replaced by TYPE_HASH to keep zero as
        // the not-computed mark.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new LocalExprKind.ChoiceTraverser(this);
    }

    public static LocalExprKind.Constr constructor() {
      return new LocalExprKind.Constr();
    }

    public class Constr {
      /// <summary>
      /// Stays at -1 until a case name arrives, then holds the tag. ChoiceConstr's methods require
      /// -1, so a case can be chosen only once per builder.
      /// </summary>
      private int chosen;

      private elmevio.fileformat.types.document.FolioSum.Constr folioSumConstr;

      /// <summary>
      /// Filled once by ChoiceConstr.done and returned by dispose; dispose therefore belongs after
      /// done.
      /// </summary>
      private elmevio.fileformat.types.document.LocalExprKind resultOrNull;

      public Constr() {
        chosen = -1;
        folioSumConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new LocalExprKind.Constr.ChoiceConstr(this);
      }

      public virtual LocalExprKind dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.document.LocalExprKind.Constr owner;

        /// <summary>
        /// Accepts only folioSum, the one case with a payload. It returns the FolioSum constructor,
        /// which the caller must complete before done.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "folioSum")) {
            owner.chosen = 0;
            owner.folioSumConstr = elmevio.fileformat.types.document.FolioSum.constructor();
            result = owner.folioSumConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Maps each payload-free name to its tag. Any other name, including folioSum, throws.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "pageNr")) {
            owner.chosen = 1;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "pagesCount")) {
            owner.chosen = 2;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "rowNr")) {
            owner.chosen = 3;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "rowsCount")) {
            owner.chosen = 4;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Builds the result from chosen. For tag 0 this disposes the FolioSum constructor, so that
        /// constructor must be complete. If no case was chosen (chosen is -1), the default branch
        /// throws. A second done is rejected by the resultOrNull check.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.document.LocalExprKind.createFolioSum(owner.folioSumConstr.dispose());
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.document.LocalExprKind.createPageNr();
              break;
            case 2 :
              owner.resultOrNull = elmevio.fileformat.types.document.LocalExprKind.createPagesCount();
              break;
            case 3 :
              owner.resultOrNull = elmevio.fileformat.types.document.LocalExprKind.createRowNr();
              break;
            case 4 :
              owner.resultOrNull = elmevio.fileformat.types.document.LocalExprKind.createRowsCount();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(LocalExprKind.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.document.LocalExprKind obj;

      /// <summary>
      /// Returns the FolioSum as a traverser for tag 0, and null for the four cases that carry no
      /// payload.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isFolioSum()) {
          value = obj.asFolioSum();
        } else if (obj.isPageNr()) {
          value = null;
        } else if (obj.isPagesCount()) {
          value = null;
        } else if (obj.isRowNr()) {
          value = null;
        } else if (obj.isRowsCount()) {
          value = null;
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// These names match the ones ChoiceConstr accepts, so a value read out here can be rebuilt
      /// by passing its name back.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isFolioSum()) {
          name = "folioSum";
        } else if (obj.isPageNr()) {
          name = "pageNr";
        } else if (obj.isPagesCount()) {
          name = "pagesCount";
        } else if (obj.isRowNr()) {
          name = "rowNr";
        } else if (obj.isRowsCount()) {
          name = "rowsCount";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(LocalExprKind obj) {
        this.obj = obj;
      }
    }
  }
}

/*
 * Represents a closed choice among eight local-expression kinds, each stored as a variant number 0
 * to 7. Variant 0 carries a NewFolioSum, variant 5 carries a Wordy, and the other six are shared
 * singletons with no payload. Instances are immutable: is* methods test the number, and as*
 * methods check it before casting the payload. Schema code reads an instance through
 * ChoiceTraverser, which reports the variant name and payload. It builds one through Constr in
 * this order: constructor(), asUntyped(), one variant choice, done(), then dispose(). The
 * number-to-name mapping is repeated in the factories, tests, ChoiceConstr, ToString and
 * ChoiceTraverser, and must stay in step across all of them.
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
  public class NewLocalExprKind : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Assigned once in the static constructor from MetaSchemaRSClipboard.SCHEMA, so this type
    /// holds that same schema object rather than one of its own.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "NewLocalExprKind";

    static NewLocalExprKind() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Mixed into the hash of payload-free variants, and stored instead of a computed hash that
    /// comes out as zero.
    /// </summary>
    private const int TYPE_HASH = -1823375852;

    /// <summary>
    /// Lazily cached hash. 0 means not yet computed, which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    /// <summary>
    /// Shared objects for the six payload-free variants. The factories hand out these same
    /// instances instead of allocating new ones.
    /// </summary>
    private static readonly NewLocalExprKind CONST_PAGENR = new NewLocalExprKind(1);

    private static readonly NewLocalExprKind CONST_PAGESCOUNT = new NewLocalExprKind(2);

    private static readonly NewLocalExprKind CONST_ROWNR = new NewLocalExprKind(3);

    private static readonly NewLocalExprKind CONST_ROWSCOUNT = new NewLocalExprKind(4);

    private static readonly NewLocalExprKind CONST_EVENROW = new NewLocalExprKind(6);

    private static readonly NewLocalExprKind CONST_ODDROW = new NewLocalExprKind(7);

    /// <summary>
    /// Variant number: 0 folioSum, 1 pageNr, 2 pagesCount, 3 rowNr, 4 rowsCount, 5 wordy, 6
    /// evenRow, 7 oddRow.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Payload for variants 0 and 5; null for every other variant.
    /// </summary>
    private readonly object value;

    /// <summary>
    /// Called only for the six singleton constants, so value stays null for them.
    /// </summary>
    private NewLocalExprKind(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Payload variants must supply a non-null value; SchemaException.ensure checks this here, so
    /// createFolioSum(null) or createWordy(null) is rejected at construction.
    /// </summary>
    private NewLocalExprKind(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    /// <summary>
    /// Allocates a new instance on each call, unlike the payload-free factories. Two results
    /// wrapping equal payloads still compare equal through eq.
    /// </summary>
    public static elmevio.reportschema.document.NewLocalExprKind createFolioSum(elmevio.reportschema.document.NewFolioSum value) {
      return new NewLocalExprKind(0, value);
    }

    public static elmevio.reportschema.document.NewLocalExprKind createPageNr() {
      return CONST_PAGENR;
    }

    public static elmevio.reportschema.document.NewLocalExprKind createPagesCount() {
      return CONST_PAGESCOUNT;
    }

    public static elmevio.reportschema.document.NewLocalExprKind createRowNr() {
      return CONST_ROWNR;
    }

    public static elmevio.reportschema.document.NewLocalExprKind createRowsCount() {
      return CONST_ROWSCOUNT;
    }

    public static elmevio.reportschema.document.NewLocalExprKind createWordy(elmevio.reportschema.document.Wordy value) {
      return new NewLocalExprKind(5, value);
    }

    public static elmevio.reportschema.document.NewLocalExprKind createEvenRow() {
      return CONST_EVENROW;
    }

    public static elmevio.reportschema.document.NewLocalExprKind createOddRow() {
      return CONST_ODDROW;
    }

    /// <summary>
    /// First builds the NewFolioSum from the variable reference and the FolioSumKind, then wraps it
    /// as variant 0.
    /// </summary>
    public static elmevio.reportschema.document.NewLocalExprKind mkFolioSum(elmevio.odl.intf.types.query.RSQueryVarRef expr, elmevio.reportschema.document.FolioSumKind kind) {
      return createFolioSum(elmevio.reportschema.document.NewFolioSum.create(expr, kind));
    }

    public virtual bool isFolioSum() {
      return variant == 0;
    }

    /// <summary>
    /// The variant is checked through SchemaException.ensure before the cast; on any other variant
    /// value is null, so the check is what rejects a wrong-variant call.
    /// </summary>
    public virtual elmevio.reportschema.document.NewFolioSum asFolioSum() {
      schema.runtime.err.SchemaException.ensure(isFolioSum());
      return (elmevio.reportschema.document.NewFolioSum) value;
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

    public virtual bool isWordy() {
      return variant == 5;
    }

    /// <summary>
    /// Same guard-then-cast pattern as asFolioSum, here for variant 5.
    /// </summary>
    public virtual elmevio.reportschema.document.Wordy asWordy() {
      schema.runtime.err.SchemaException.ensure(isWordy());
      return (elmevio.reportschema.document.Wordy) value;
    }

    public virtual bool isEvenRow() {
      return variant == 6;
    }

    public virtual bool isOddRow() {
      return variant == 7;
    }

    /// <summary>
    /// Passes when the variant is one of the eight known numbers; otherwise it throws the error
    /// that ocean.common.Err.errM builds from this instance.
    /// </summary>
    public virtual void match() {
      if (!isFolioSum() && !isPageNr() && !isPagesCount() && !isRowNr() && !isRowsCount() && !isWordy() && !isEvenRow() && !isOddRow()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Visits the cases in the same order as the is* tests and calls the guarded as* accessor for
    /// the two payload variants. An unknown variant throws via Err.errM.
    /// </summary>
    public virtual void matchUnpack() {
      if (isFolioSum()) {
        asFolioSum();
      } else if (isPageNr()) {
      } else if (isPagesCount()) {
      } else if (isRowNr()) {
      } else if (isRowsCount()) {
      } else if (isWordy()) {
        asWordy();
      } else if (isEvenRow()) {
      } else if (isOddRow()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Payload-free variants print their bare name. Payload variants wrap the payload's own string,
    /// so a Wordy whose ToString gives w prints as wordy(w).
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
      } else if (isWordy()) {
        name = new java.lang.StringBuffer().append("wordy(").append((object) asWordy()).append(")").ToString();
      } else if (isEvenRow()) {
        name = "evenRow";
      } else if (isOddRow()) {
        name = "oddRow";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Reference equality short-circuits. Otherwise the variants must match, and the payloads must
    /// be both null or equal by their own Equals. For the singletons value is null on both sides,
    /// so createRowNr() eq createRowNr() holds by variant alone.
    /// </summary>
    public virtual bool eq(NewLocalExprKind obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    /// <summary>
    /// Routes through eq, so any argument that is not a NewLocalExprKind, including null, yields
    /// false.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is NewLocalExprKind && eq((NewLocalExprKind) obj);
    }

    /// <summary>
    /// Trace for rowNr (variant 3): 3 * (3 - 79) + 1601 = 1373, then XORed with TYPE_HASH because
    /// there is no payload. For folioSum (variant 0), the base 1601 is XORed with the payload's
    /// hash instead. A zero result is replaced by TYPE_HASH so the cache test hash == 0 stays
    /// meaningful.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          // String payloads are hashed with StringImpl.hashCode, as PriceFormat does for its
          // string field; any other payload uses its own GetHashCode.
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

    /// <summary>
    /// Returns a fresh ChoiceTraverser over this instance on each call.
    /// </summary>
    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new NewLocalExprKind.ChoiceTraverser(this);
    }

    /// <summary>
    /// Entry point for building an instance; see Constr for the required call order.
    /// </summary>
    public static NewLocalExprKind.Constr constructor() {
      return new NewLocalExprKind.Constr();
    }

    /// <summary>
    /// Mutable single-use builder. chosen holds the selected variant number (-1 before any choice).
    /// The two sub-constructors are set only for their payload variant, and resultOrNull is filled
    /// by ChoiceConstr.done.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.reportschema.document.NewFolioSum.Constr folioSumConstr;

      private elmevio.reportschema.document.Wordy.Constr wordyConstr;

      private elmevio.reportschema.document.NewLocalExprKind resultOrNull;

      public Constr() {
        chosen = -1;
        folioSumConstr = null;
        wordyConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new NewLocalExprKind.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns the value stored by ChoiceConstr.done. resultOrNull is first passed to
      /// SchemaException.errN, so call this only after done.
      /// </summary>
      public virtual NewLocalExprKind dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      /// <summary>
      /// Untyped adapter that writes every choice back into the owning Constr, so all adapters
      /// returned by asUntyped share the owner's state.
      /// </summary>
      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.reportschema.document.NewLocalExprKind.Constr owner;

        /// <summary>
        /// Accepts only the two payload variants. It records the variant number and returns the
        /// payload's own untyped constructor, which the caller must complete before done, because
        /// done disposes it. Example: "wordy" sets chosen to 5 and returns
        /// Wordy.constructor().asUntyped(). A second choice fails the chosen == -1 check, and an
        /// unknown or payload-free name throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "folioSum")) {
            owner.chosen = 0;
            owner.folioSumConstr = elmevio.reportschema.document.NewFolioSum.constructor();
            result = owner.folioSumConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "wordy")) {
            owner.chosen = 5;
            owner.wordyConstr = elmevio.reportschema.document.Wordy.constructor();
            result = owner.wordyConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Handles the six payload-free names by recording their variant number. Nothing more is
        /// needed because done returns the shared singleton. Example: "rowNr" sets chosen to 3.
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
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "evenRow")) {
            owner.chosen = 6;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "oddRow")) {
            owner.chosen = 7;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Can run only once per builder, because resultOrNull must still be null. It maps chosen
        /// back to the matching factory, disposing the sub-constructor first for 0 and 5. If no
        /// variant was chosen, chosen is still -1 and the default branch throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.reportschema.document.NewLocalExprKind.createFolioSum(owner.folioSumConstr.dispose());
              break;
            case 1 :
              owner.resultOrNull = elmevio.reportschema.document.NewLocalExprKind.createPageNr();
              break;
            case 2 :
              owner.resultOrNull = elmevio.reportschema.document.NewLocalExprKind.createPagesCount();
              break;
            case 3 :
              owner.resultOrNull = elmevio.reportschema.document.NewLocalExprKind.createRowNr();
              break;
            case 4 :
              owner.resultOrNull = elmevio.reportschema.document.NewLocalExprKind.createRowsCount();
              break;
            case 5 :
              owner.resultOrNull = elmevio.reportschema.document.NewLocalExprKind.createWordy(owner.wordyConstr.dispose());
              break;
            case 6 :
              owner.resultOrNull = elmevio.reportschema.document.NewLocalExprKind.createEvenRow();
              break;
            case 7 :
              owner.resultOrNull = elmevio.reportschema.document.NewLocalExprKind.createOddRow();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(NewLocalExprKind.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-only view for schema traversal. tryGetValue exposes the payload as a SchemaTraverser
    /// for folioSum and wordy and returns null for the rest. getVariantName returns the same names
    /// that ChoiceConstr accepts.
    /// </summary>
    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.reportschema.document.NewLocalExprKind obj;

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
        } else if (obj.isWordy()) {
          value = obj.asWordy();
        } else if (obj.isEvenRow()) {
          value = null;
        } else if (obj.isOddRow()) {
          value = null;
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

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
        } else if (obj.isWordy()) {
          name = "wordy";
        } else if (obj.isEvenRow()) {
          name = "evenRow";
        } else if (obj.isOddRow()) {
          name = "oddRow";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(NewLocalExprKind obj) {
        this.obj = obj;
      }
    }
  }
}

/*
 * Represents a tagged union of six cases stored as an integer variant plus one object payload. par
 * holds an RSSelParPtr, tableRow holds an int boxed as java.lang.Integer, gridRow and iter each
 * hold an RSIterRow, and pageBr and chart carry nothing and are shared singletons. The is methods
 * test the tag, and the as methods check it before casting the payload. Constr builds a value by
 * case name through ChoiceConstr, which opens a child constructor for a payload case or just
 * records a payload-free case; done then turns the choice into an instance. ChoiceTraverser reads
 * an instance back as a variant name plus a payload traverser.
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
  /// variant and value are readonly; only the hash cache changes after construction.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSSelElemPtr : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSSelElemPtr";

    static RSSelElemPtr() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 1123466310;

    private int hash;

    /// <summary>
    /// Payload-free cases reuse these instances, so createPageBr and createChart hand out the same
    /// object on every call and eq decides them on its reference check.
    /// </summary>
    private static readonly RSSelElemPtr CONST_PAGEBR = new RSSelElemPtr(4);

    private static readonly RSSelElemPtr CONST_CHART = new RSSelElemPtr(5);

    /// <summary>
    /// Variant index: 0 par, 1 tableRow, 2 gridRow, 3 iter, 4 pageBr, 5 chart; Constr.chosen uses
    /// the same numbering.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Null exactly for pageBr and chart, which use the one-argument constructor.
    /// </summary>
    private readonly object value;

    private RSSelElemPtr(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Rejects a null payload, so passing null to createPar, createGridRow or createIter fails the
    /// ensure check.
    /// </summary>
    private RSSelElemPtr(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.fileformat.types.document.RSSelElemPtr createPar(elmevio.fileformat.types.document.RSSelParPtr value) {
      return new RSSelElemPtr(0, value);
    }

    /// <summary>
    /// The int is boxed so that every payload fits in the object field; eq then compares the boxes
    /// by value through Integer.equals.
    /// </summary>
    public static elmevio.fileformat.types.document.RSSelElemPtr createTableRow(int value) {
      return new RSSelElemPtr(1, new java.lang.Integer(value));
    }

    /// <summary>
    /// gridRow and iter share the payload type RSIterRow, and only the variant index tells them
    /// apart, so the same row wrapped both ways gives two unequal values.
    /// </summary>
    public static elmevio.fileformat.types.document.RSSelElemPtr createGridRow(elmevio.fileformat.types.document.RSIterRow value) {
      return new RSSelElemPtr(2, value);
    }

    public static elmevio.fileformat.types.document.RSSelElemPtr createIter(elmevio.fileformat.types.document.RSIterRow value) {
      return new RSSelElemPtr(3, value);
    }

    public static elmevio.fileformat.types.document.RSSelElemPtr createPageBr() {
      return CONST_PAGEBR;
    }

    public static elmevio.fileformat.types.document.RSSelElemPtr createChart() {
      return CONST_CHART;
    }

    public virtual bool isPar() {
      return variant == 0;
    }

    /// <summary>
    /// The ensure check rejects use on another variant before the cast is attempted; the other as
    /// methods follow the same pattern.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSSelParPtr asPar() {
      schema.runtime.err.SchemaException.ensure(isPar());
      return (elmevio.fileformat.types.document.RSSelParPtr) value;
    }

    public virtual bool isTableRow() {
      return variant == 1;
    }

    public virtual int asTableRow() {
      schema.runtime.err.SchemaException.ensure(isTableRow());
      return ((java.lang.Integer) value).intValue();
    }

    public virtual bool isGridRow() {
      return variant == 2;
    }

    public virtual elmevio.fileformat.types.document.RSIterRow asGridRow() {
      schema.runtime.err.SchemaException.ensure(isGridRow());
      return (elmevio.fileformat.types.document.RSIterRow) value;
    }

    public virtual bool isIter() {
      return variant == 3;
    }

    public virtual elmevio.fileformat.types.document.RSIterRow asIter() {
      schema.runtime.err.SchemaException.ensure(isIter());
      return (elmevio.fileformat.types.document.RSIterRow) value;
    }

    public virtual bool isPageBr() {
      return variant == 4;
    }

    public virtual bool isChart() {
      return variant == 5;
    }

    /// <summary>
    /// Succeeds for any of the six variant indexes and calls Err.errM otherwise.
    /// </summary>
    public virtual void match() {
      if (!isPar() && !isTableRow() && !isGridRow() && !isIter() && !isPageBr() && !isChart()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Calls the as accessor of the current case and discards the payload; pageBr and chart have no
    /// payload to unpack.
    /// </summary>
    public virtual void matchUnpack() {
      if (isPar()) {
        asPar();
      } else if (isTableRow()) {
        asTableRow();
      } else if (isGridRow()) {
        asGridRow();
      } else if (isIter()) {
        asIter();
      } else if (isPageBr()) {
      } else if (isChart()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Produces par(...), tableRow(n), gridRow(...), iter(...), pageBr or chart; for example,
    /// createTableRow(7) prints tableRow(7).
    /// </summary>
    public override string ToString() {
      string name;
      if (isPar()) {
        name = new java.lang.StringBuffer().append("par(").append((object) asPar()).append(")").ToString();
      } else if (isTableRow()) {
        name = new java.lang.StringBuffer().append("tableRow(").append(asTableRow()).append(")").ToString();
      } else if (isGridRow()) {
        name = new java.lang.StringBuffer().append("gridRow(").append((object) asGridRow()).append(")").ToString();
      } else if (isIter()) {
        name = new java.lang.StringBuffer().append("iter(").append((object) asIter()).append(")").ToString();
      } else if (isPageBr()) {
        name = "pageBr";
      } else if (isChart()) {
        name = "chart";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Equal when the variants match and the payloads are both null or equal by their own Equals.
    /// Example: two createTableRow(3) values are equal because both boxed Integers hold 3, while
    /// createGridRow(r) and createIter(r) differ on the variant.
    /// </summary>
    public virtual bool eq(RSSelElemPtr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RSSelElemPtr && eq((RSSelElemPtr) obj);
    }

    /// <summary>
    /// Seeds from the variant, for example variant 1 gives 1 * (1 - 79) + 1601 = 1523 and variant 4
    /// gives 1301, then XORs in the payload hash, or TYPE_HASH for the payload-free cases.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // 0 marks the cache as empty, so a zero result is stored as TYPE_HASH.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new RSSelElemPtr.ChoiceTraverser(this);
    }

    public static RSSelElemPtr.Constr constructor() {
      return new RSSelElemPtr.Constr();
    }

    /// <summary>
    /// chosen is -1 until a case name is given and then holds that case's index, and only the child
    /// constructor for that case is set. resultOrNull stays null until ChoiceConstr.done runs.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.fileformat.types.document.RSSelParPtr.Constr parConstr;

      private schema.runtime.accessors.constructors.SimpleConstr tableRowConstr;

      private elmevio.fileformat.types.document.RSIterRow.Constr gridRowConstr;

      private elmevio.fileformat.types.document.RSIterRow.Constr iterConstr;

      private elmevio.fileformat.types.document.RSSelElemPtr resultOrNull;

      public Constr() {
        chosen = -1;
        parConstr = null;
        tableRowConstr = null;
        gridRowConstr = null;
        iterConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSSelElemPtr.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Must follow ChoiceConstr.done; errN requires that a result was produced.
      /// </summary>
      public virtual RSSelElemPtr dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.document.RSSelElemPtr.Constr owner;

        /// <summary>
        /// Handles the four cases with a payload and returns the child constructor that the caller
        /// must fill before done; tableRow gets a plain SimpleConstr for its int. Only one case may
        /// be chosen per Constr, and a payload-free name such as pageBr, or any unknown name,
        /// throws here.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "par")) {
            owner.chosen = 0;
            owner.parConstr = elmevio.fileformat.types.document.RSSelParPtr.constructor();
            result = owner.parConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "tableRow")) {
            owner.chosen = 1;
            owner.tableRowConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.tableRowConstr;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "gridRow")) {
            owner.chosen = 2;
            owner.gridRowConstr = elmevio.fileformat.types.document.RSIterRow.constructor();
            result = owner.gridRowConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "iter")) {
            owner.chosen = 3;
            owner.iterConstr = elmevio.fileformat.types.document.RSIterRow.constructor();
            result = owner.iterConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Counterpart for pageBr and chart, which need no child constructor; a payload case name
        /// passed here throws.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "pageBr")) {
            owner.chosen = 4;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "chart")) {
            owner.chosen = 5;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Disposes the chosen child constructor and wraps its result, reading tableRow's value
        /// with asInt. If no case was chosen, chosen is still -1 and the default branch throws; a
        /// second call fails the resultOrNull check.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSSelElemPtr.createPar(owner.parConstr.dispose());
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSSelElemPtr.createTableRow(owner.tableRowConstr.dispose().asInt());
              break;
            case 2 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSSelElemPtr.createGridRow(owner.gridRowConstr.dispose());
              break;
            case 3 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSSelElemPtr.createIter(owner.iterConstr.dispose());
              break;
            case 4 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSSelElemPtr.createPageBr();
              break;
            case 5 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSSelElemPtr.createChart();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(RSSelElemPtr.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Exposes the payload as a traverser: the object itself for par, gridRow and iter, null for
    /// pageBr and chart, and a TableRowTraverser that presents the boxed int as a simple int value
    /// for tableRow.
    /// </summary>
    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.document.RSSelElemPtr obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isPar()) {
          value = obj.asPar();
        } else if (obj.isTableRow()) {
          value = new RSSelElemPtr.ChoiceTraverser.TableRowTraverser(this);
        } else if (obj.isGridRow()) {
          value = obj.asGridRow();
        } else if (obj.isIter()) {
          value = obj.asIter();
        } else if (obj.isPageBr()) {
          value = null;
        } else if (obj.isChart()) {
          value = null;
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// Returns the same names ChoiceConstr accepts, so a traversed value can be rebuilt by
      /// passing its name back.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isPar()) {
          name = "par";
        } else if (obj.isTableRow()) {
          name = "tableRow";
        } else if (obj.isGridRow()) {
          name = "gridRow";
        } else if (obj.isIter()) {
          name = "iter";
        } else if (obj.isPageBr()) {
          name = "pageBr";
        } else if (obj.isChart()) {
          name = "chart";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(RSSelElemPtr obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Reads the int from the enclosing traverser's instance through asTableRow each time
      /// schemaSimpleTrav is called instead of storing it.
      /// </summary>
      public class TableRowTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSSelElemPtr.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.asTableRow());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public TableRowTraverser(RSSelElemPtr.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

/*
 * Represents an immutable choice among seven content-element kinds: paragraph, table, grid, iter,
 * page break, chart and vchart. Six kinds wrap a payload, while the page break carries none and is
 * a single shared instance. Instances come from the create methods or from the nested Constr.
 * There, ChoiceConstr takes a payload kind by name through typedVariantConstr and the page break
 * through untypedVariantConstr, and done assembles the result for dispose to return.
 * ChoiceTraverser reports the active kind's name and payload, giving null as the page break's
 * payload, and equality and hashing combine the variant number with the payload, if any.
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
  /// Tag numbering is 0 par, 1 table, 2 grid, 3 iter, 4 pageBr, 5 chart, 6 vchart. Every switch and
  /// if-chain in this type depends on it.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSContentElem : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSContentElem";

    static RSContentElem() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 817998503;

    private int hash;

    /// <summary>
    /// The single page-break value, built with the payload-less constructor. createPageBr and the
    /// builder both return this one object.
    /// </summary>
    private static readonly RSContentElem CONST_PAGEBR = new RSContentElem(4);

    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Used only for the page break. It leaves value null, which eq, GetHashCode and ToString each
    /// handle.
    /// </summary>
    private RSContentElem(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Constructor for the payload variants; the ensure call states that a payload is required.
    /// </summary>
    private RSContentElem(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.fileformat.types.document.RSContentElem createPar(elmevio.fileformat.types.document.RSPar value) {
      return new RSContentElem(0, value);
    }

    public static elmevio.fileformat.types.document.RSContentElem createTable(elmevio.fileformat.types.document.RSTable value) {
      return new RSContentElem(1, value);
    }

    public static elmevio.fileformat.types.document.RSContentElem createGrid(elmevio.fileformat.types.document.RSGrid value) {
      return new RSContentElem(2, value);
    }

    public static elmevio.fileformat.types.document.RSContentElem createIter(elmevio.fileformat.types.document.RSIter value) {
      return new RSContentElem(3, value);
    }

    /// <summary>
    /// Returns the shared instance instead of allocating. There is no asPageBr because there is no
    /// payload to unwrap.
    /// </summary>
    public static elmevio.fileformat.types.document.RSContentElem createPageBr() {
      return CONST_PAGEBR;
    }

    public static elmevio.fileformat.types.document.RSContentElem createChart(elmevio.fileformat.types.document.RSChart value) {
      return new RSContentElem(5, value);
    }

    public static elmevio.fileformat.types.document.RSContentElem createVchart(elmevio.fileformat.types.document.RSVChart value) {
      return new RSContentElem(6, value);
    }

    public virtual bool isPar() {
      return variant == 0;
    }

    /// <summary>
    /// Each accessor checks the tag before casting, so calling it on another kind fails at the
    /// ensure check.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSPar asPar() {
      schema.runtime.err.SchemaException.ensure(isPar());
      return (elmevio.fileformat.types.document.RSPar) value;
    }

    public virtual bool isTable() {
      return variant == 1;
    }

    public virtual elmevio.fileformat.types.document.RSTable asTable() {
      schema.runtime.err.SchemaException.ensure(isTable());
      return (elmevio.fileformat.types.document.RSTable) value;
    }

    public virtual bool isGrid() {
      return variant == 2;
    }

    public virtual elmevio.fileformat.types.document.RSGrid asGrid() {
      schema.runtime.err.SchemaException.ensure(isGrid());
      return (elmevio.fileformat.types.document.RSGrid) value;
    }

    public virtual bool isIter() {
      return variant == 3;
    }

    public virtual elmevio.fileformat.types.document.RSIter asIter() {
      schema.runtime.err.SchemaException.ensure(isIter());
      return (elmevio.fileformat.types.document.RSIter) value;
    }

    public virtual bool isPageBr() {
      return variant == 4;
    }

    public virtual bool isChart() {
      return variant == 5;
    }

    public virtual elmevio.fileformat.types.document.RSChart asChart() {
      schema.runtime.err.SchemaException.ensure(isChart());
      return (elmevio.fileformat.types.document.RSChart) value;
    }

    public virtual bool isVchart() {
      return variant == 6;
    }

    public virtual elmevio.fileformat.types.document.RSVChart asVchart() {
      schema.runtime.err.SchemaException.ensure(isVchart());
      return (elmevio.fileformat.types.document.RSVChart) value;
    }

    /// <summary>
    /// Only checks that the tag is one of the seven known values; anything else throws the error
    /// built by Err.errM.
    /// </summary>
    public virtual void match() {
      if (!isPar() && !isTable() && !isGrid() && !isIter() && !isPageBr() && !isChart() && !isVchart()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Runs the accessor of the active kind to exercise its check and cast. The page-break branch
    /// is empty since there is nothing to unpack.
    /// </summary>
    public virtual void matchUnpack() {
      if (isPar()) {
        asPar();
      } else if (isTable()) {
        asTable();
      } else if (isGrid()) {
        asGrid();
      } else if (isIter()) {
        asIter();
      } else if (isPageBr()) {
      } else if (isChart()) {
        asChart();
      } else if (isVchart()) {
        asVchart();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Payload kinds render as name(payload), while the page break renders as just pageBr.
    /// </summary>
    public override string ToString() {
      string name;
      if (isPar()) {
        name = new java.lang.StringBuffer().append("par(").append((object) asPar()).append(")").ToString();
      } else if (isTable()) {
        name = new java.lang.StringBuffer().append("table(").append((object) asTable()).append(")").ToString();
      } else if (isGrid()) {
        name = new java.lang.StringBuffer().append("grid(").append((object) asGrid()).append(")").ToString();
      } else if (isIter()) {
        name = new java.lang.StringBuffer().append("iter(").append((object) asIter()).append(")").ToString();
      } else if (isPageBr()) {
        name = "pageBr";
      } else if (isChart()) {
        name = new java.lang.StringBuffer().append("chart(").append((object) asChart()).append(")").ToString();
      } else if (isVchart()) {
        name = new java.lang.StringBuffer().append("vchart(").append((object) asVchart()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Identity short-circuits, which covers the shared page break. Otherwise the tags must match,
    /// and the value comparison treats two null payloads as equal, so two page breaks compare equal
    /// even as different objects.
    /// </summary>
    public virtual bool eq(RSContentElem obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RSContentElem && eq((RSContentElem) obj);
    }

    /// <summary>
    /// The base is variant * (variant - 79) + 1601, XORed with the payload hash or, for the page
    /// break, with TYPE_HASH. For par, 0 * -79 + 1601 = 1601; for pageBr, 4 * -75 + 1601 = 1301,
    /// which is then XORed with TYPE_HASH. A mix of 0 is stored as TYPE_HASH so the cached value is
    /// never the uncomputed marker 0.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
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
      return new RSContentElem.ChoiceTraverser(this);
    }

    public static RSContentElem.Constr constructor() {
      return new RSContentElem.Constr();
    }

    /// <summary>
    /// Builder in which typedVariantConstr or untypedVariantConstr picks exactly one kind. The
    /// caller then fills a payload kind's sub-constructor, done builds the value and dispose
    /// returns it. chosen holds the tag and is -1 before any choice; the page break sets only
    /// chosen and no sub-constructor.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.fileformat.types.document.RSPar.Constr parConstr;

      private elmevio.fileformat.types.document.RSTable.Constr tableConstr;

      private elmevio.fileformat.types.document.RSGrid.Constr gridConstr;

      private elmevio.fileformat.types.document.RSIter.Constr iterConstr;

      private elmevio.fileformat.types.document.RSChart.Constr chartConstr;

      private elmevio.fileformat.types.document.RSVChart.Constr vchartConstr;

      private elmevio.fileformat.types.document.RSContentElem resultOrNull;

      public Constr() {
        chosen = -1;
        parConstr = null;
        tableConstr = null;
        gridConstr = null;
        iterConstr = null;
        chartConstr = null;
        vchartConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSContentElem.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Valid only after done. Before that, resultOrNull is null, which the errN call guards.
      /// </summary>
      public virtual RSContentElem dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.document.RSContentElem.Constr owner;

        /// <summary>
        /// Handles the six kinds that carry payloads. Names map straight to tags, so chart is 5 and
        /// vchart is 6 even though tag 4 is never set here; pageBr is not accepted on this path and
        /// falls to the throw. A second choice on the same builder is blocked because chosen must
        /// still be -1.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "par")) {
            owner.chosen = 0;
            owner.parConstr = elmevio.fileformat.types.document.RSPar.constructor();
            result = owner.parConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "table")) {
            owner.chosen = 1;
            owner.tableConstr = elmevio.fileformat.types.document.RSTable.constructor();
            result = owner.tableConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "grid")) {
            owner.chosen = 2;
            owner.gridConstr = elmevio.fileformat.types.document.RSGrid.constructor();
            result = owner.gridConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "iter")) {
            owner.chosen = 3;
            owner.iterConstr = elmevio.fileformat.types.document.RSIter.constructor();
            result = owner.iterConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "chart")) {
            owner.chosen = 5;
            owner.chartConstr = elmevio.fileformat.types.document.RSChart.constructor();
            result = owner.chartConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "vchart")) {
            owner.chosen = 6;
            owner.vchartConstr = elmevio.fileformat.types.document.RSVChart.constructor();
            result = owner.vchartConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// The payload-less path, where only pageBr is accepted. It sets tag 4 with no
        /// sub-constructor, so done has nothing to dispose for it. Any other name throws, and so
        /// does a second choice.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "pageBr")) {
            owner.chosen = 4;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Runs once, since resultOrNull must still be null. Tag 4 uses the shared page break; the
        /// other tags dispose their sub-constructor and wrap the payload. With no choice made,
        /// chosen is -1 and the default case throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSContentElem.createPar(owner.parConstr.dispose());
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSContentElem.createTable(owner.tableConstr.dispose());
              break;
            case 2 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSContentElem.createGrid(owner.gridConstr.dispose());
              break;
            case 3 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSContentElem.createIter(owner.iterConstr.dispose());
              break;
            case 4 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSContentElem.createPageBr();
              break;
            case 5 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSContentElem.createChart(owner.chartConstr.dispose());
              break;
            case 6 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSContentElem.createVchart(owner.vchartConstr.dispose());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(RSContentElem.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read side for generic traversal; names and payloads follow the same tag order as the
    /// builder.
    /// </summary>
    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.document.RSContentElem obj;

      /// <summary>
      /// Returns the active payload as a SchemaTraverser, or null for the page break, so callers
      /// must handle a null result.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isPar()) {
          value = obj.asPar();
        } else if (obj.isTable()) {
          value = obj.asTable();
        } else if (obj.isGrid()) {
          value = obj.asGrid();
        } else if (obj.isIter()) {
          value = obj.asIter();
        } else if (obj.isPageBr()) {
          value = null;
        } else if (obj.isChart()) {
          value = obj.asChart();
        } else if (obj.isVchart()) {
          value = obj.asVchart();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// Returns the same strings the builder accepts: pageBr through untypedVariantConstr and the
      /// rest through typedVariantConstr. A name read here therefore rebuilds the same kind.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isPar()) {
          name = "par";
        } else if (obj.isTable()) {
          name = "table";
        } else if (obj.isGrid()) {
          name = "grid";
        } else if (obj.isIter()) {
          name = "iter";
        } else if (obj.isPageBr()) {
          name = "pageBr";
        } else if (obj.isChart()) {
          name = "chart";
        } else if (obj.isVchart()) {
          name = "vchart";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(RSContentElem obj) {
        this.obj = obj;
      }
    }
  }
}

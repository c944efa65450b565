/*
 * Holds one of five selection payloads as an immutable tagged value: an int tag from 0 to 4 picks
 * the kind, and a single object field stores the payload, which must not be null. The create*
 * factories and the mk* helpers set the tag, the is* methods test it, and the as* methods cast the
 * payload after checking the tag. Equality and the cached hash combine tag and payload, so the
 * grid and gridCells kinds, which share the RSGridCondSel payload type, stay distinct. Generic
 * schema code reads a value through ChoiceTraverser and builds one through Constr and its
 * ChoiceConstr: pick one variant, fill the returned sub-builder, call done(), then dispose().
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
  public class RSCondSel : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSCondSel";

    /// <summary>
    /// SCHEMA is the same object as MetaSchemaRSClipboard.SCHEMA; the other report schema types
    /// below assign it the same way.
    /// </summary>
    static RSCondSel() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Fallback hash used when the computed hash comes out as 0, because 0 in the hash field means
    /// the hash has not been computed yet.
    /// </summary>
    private const int TYPE_HASH = -942318505;

    /// <summary>
    /// Lazily cached hash; 0 means it has not been computed yet. It is not readonly so that
    /// GetHashCode can fill it in on first use.
    /// </summary>
    private int hash;

    /// <summary>
    /// Tag values: 0 normal, 1 grid, 2 gridCells, 3 table, 4 iter. Only the factories below set it.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    /// <summary>
    /// Private, so every instance comes from a factory that pairs a tag with its payload type; the
    /// ensure call rejects a null payload.
    /// </summary>
    private RSCondSel(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.reportschema.document.RSCondSel createNormal(elmevio.reportschema.document.RSNormalCondSel value) {
      return new RSCondSel(0, value);
    }

    public static elmevio.reportschema.document.RSCondSel createGrid(elmevio.reportschema.document.RSGridCondSel value) {
      return new RSCondSel(1, value);
    }

    /// <summary>
    /// Takes the same payload type as createGrid but sets tag 2, so a grid and a gridCells built
    /// from one RSGridCondSel are not equal and traverse under different names.
    /// </summary>
    public static elmevio.reportschema.document.RSCondSel createGridCells(elmevio.reportschema.document.RSGridCondSel value) {
      return new RSCondSel(2, value);
    }

    public static elmevio.reportschema.document.RSCondSel createTable(elmevio.reportschema.document.RSTableCondSel value) {
      return new RSCondSel(3, value);
    }

    public static elmevio.reportschema.document.RSCondSel createIter(elmevio.reportschema.document.RSIterCondSel value) {
      return new RSCondSel(4, value);
    }

    public static elmevio.reportschema.document.RSCondSel mkNormal(elmevio.reportschema.document.RSSelPtr begin, elmevio.reportschema.document.RSSelPtr end) {
      return createNormal(elmevio.reportschema.document.RSNormalCondSel.create(begin, end));
    }

    /// <summary>
    /// pos, begin and end go straight to RSGridCondSel.create. The result always has the grid kind
    /// (tag 1), so a gridCells value has to be made with createGridCells.
    /// </summary>
    public static elmevio.reportschema.document.RSCondSel mkGrid(int pos, elmevio.reportschema.document.RSGridSelPtr begin, elmevio.reportschema.document.RSGridSelPtr end) {
      return createGrid(elmevio.reportschema.document.RSGridCondSel.create(pos, begin, end));
    }

    public static elmevio.reportschema.document.RSCondSel mkTable(int pos, elmevio.reportschema.document.RSTableSelPtr begin, elmevio.reportschema.document.RSTableSelPtr end) {
      return createTable(elmevio.reportschema.document.RSTableCondSel.create(pos, begin, end));
    }

    public virtual bool isNormal() {
      return variant == 0;
    }

    public virtual elmevio.reportschema.document.RSNormalCondSel asNormal() {
      schema.runtime.err.SchemaException.ensure(isNormal());
      return (elmevio.reportschema.document.RSNormalCondSel) value;
    }

    public virtual bool isGrid() {
      return variant == 1;
    }

    public virtual elmevio.reportschema.document.RSGridCondSel asGrid() {
      schema.runtime.err.SchemaException.ensure(isGrid());
      return (elmevio.reportschema.document.RSGridCondSel) value;
    }

    public virtual bool isGridCells() {
      return variant == 2;
    }

    /// <summary>
    /// Each as* accessor checks the tag through SchemaException.ensure before casting. For
    /// gridCells versus grid the cast alone would succeed, so the tag check is the only thing that
    /// tells the two apart.
    /// </summary>
    public virtual elmevio.reportschema.document.RSGridCondSel asGridCells() {
      schema.runtime.err.SchemaException.ensure(isGridCells());
      return (elmevio.reportschema.document.RSGridCondSel) value;
    }

    public virtual bool isTable() {
      return variant == 3;
    }

    public virtual elmevio.reportschema.document.RSTableCondSel asTable() {
      schema.runtime.err.SchemaException.ensure(isTable());
      return (elmevio.reportschema.document.RSTableCondSel) value;
    }

    public virtual bool isIter() {
      return variant == 4;
    }

    public virtual elmevio.reportschema.document.RSIterCondSel asIter() {
      schema.runtime.err.SchemaException.ensure(isIter());
      return (elmevio.reportschema.document.RSIterCondSel) value;
    }

    /// <summary>
    /// Throws through Err.errM if the tag is outside 0..4. Instances made by the factories above
    /// always have a tag in that range.
    /// </summary>
    public virtual void match() {
      if (!isNormal() && !isGrid() && !isGridCells() && !isTable() && !isIter()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Tests the tags in order and calls the one matching payload accessor so that its tag check
    /// runs; the returned payload is discarded.
    /// </summary>
    public virtual void matchUnpack() {
      if (isNormal()) {
        asNormal();
      } else if (isGrid()) {
        asGrid();
      } else if (isGridCells()) {
        asGridCells();
      } else if (isTable()) {
        asTable();
      } else if (isIter()) {
        asIter();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Output is the variant name with the payload in parentheses, for example grid(...), where the
    /// payload's own ToString supplies the inner text.
    /// </summary>
    public override string ToString() {
      string name;
      if (isNormal()) {
        name = new java.lang.StringBuffer().append("normal(").append((object) asNormal()).append(")").ToString();
      } else if (isGrid()) {
        name = new java.lang.StringBuffer().append("grid(").append((object) asGrid()).append(")").ToString();
      } else if (isGridCells()) {
        name = new java.lang.StringBuffer().append("gridCells(").append((object) asGridCells()).append(")").ToString();
      } else if (isTable()) {
        name = new java.lang.StringBuffer().append("table(").append((object) asTable()).append(")").ToString();
      } else if (isIter()) {
        name = new java.lang.StringBuffer().append("iter(").append((object) asIter()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// A null argument gives false and the same reference gives true. Otherwise the two values are
    /// equal when their tags match and their payloads compare equal through Equals.
    /// </summary>
    public virtual bool eq(RSCondSel obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RSCondSel && eq((RSCondSel) obj);
    }

    /// <summary>
    /// Computed once and cached. The seed comes from the tag as variant*(variant-79)+1601, so tag 0
    /// gives 1601, tag 1 gives 1523 and tag 4 gives 1301. The seed is then XORed with the payload
    /// hash, and string payloads use the Java-style string hash. A result of 0 is replaced by
    /// TYPE_HASH so that the hash==0 check does not trigger a recompute on every call.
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

    /// <summary>
    /// Tells generic schema code to treat this type as a variant and to read it through
    /// schemaVariantTrav.
    /// </summary>
    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new RSCondSel.ChoiceTraverser(this);
    }

    public static RSCondSel.Constr constructor() {
      return new RSCondSel.Constr();
    }

    /// <summary>
    /// Mutable builder. chosen starts at -1 and is set once by ChoiceConstr, only the sub-builder
    /// of the chosen variant becomes non-null, and resultOrNull is filled in by done().
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.reportschema.document.RSNormalCondSel.Constr normalConstr;

      private elmevio.reportschema.document.RSGridCondSel.Constr gridConstr;

      private elmevio.reportschema.document.RSGridCondSel.Constr gridCellsConstr;

      private elmevio.reportschema.document.RSTableCondSel.Constr tableConstr;

      private elmevio.reportschema.document.RSIterCondSel.Constr iterConstr;

      private elmevio.reportschema.document.RSCondSel resultOrNull;

      public Constr() {
        chosen = -1;
        normalConstr = null;
        gridConstr = null;
        gridCellsConstr = null;
        tableConstr = null;
        iterConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSCondSel.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns the value built by ChoiceConstr.done(). Until done() runs, resultOrNull is still
      /// null, and that is what gets passed to SchemaException.errN.
      /// </summary>
      public virtual RSCondSel dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.reportschema.document.RSCondSel.Constr owner;

        /// <summary>
        /// Accepts one variant name, and only while chosen is still -1, so a second choice fails
        /// the ensure. The names match ChoiceTraverser.getVariantName. The returned untyped builder
        /// belongs to the new sub-builder and must be filled before done() is called.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "normal")) {
            owner.chosen = 0;
            owner.normalConstr = elmevio.reportschema.document.RSNormalCondSel.constructor();
            result = owner.normalConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "grid")) {
            owner.chosen = 1;
            owner.gridConstr = elmevio.reportschema.document.RSGridCondSel.constructor();
            result = owner.gridConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "gridCells")) {
            owner.chosen = 2;
            owner.gridCellsConstr = elmevio.reportschema.document.RSGridCondSel.constructor();
            result = owner.gridCellsConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "table")) {
            owner.chosen = 3;
            owner.tableConstr = elmevio.reportschema.document.RSTableCondSel.constructor();
            result = owner.tableConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "iter")) {
            owner.chosen = 4;
            owner.iterConstr = elmevio.reportschema.document.RSIterCondSel.constructor();
            result = owner.iterConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Every variant of this type carries a payload, so the payload-less path always throws.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires that done() has not already run. It disposes the chosen sub-builder and wraps
        /// its value with the matching create* factory. If no variant was chosen, chosen is still
        /// -1 and the default case throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.reportschema.document.RSCondSel.createNormal(owner.normalConstr.dispose());
              break;
            case 1 :
              owner.resultOrNull = elmevio.reportschema.document.RSCondSel.createGrid(owner.gridConstr.dispose());
              break;
            case 2 :
              owner.resultOrNull = elmevio.reportschema.document.RSCondSel.createGridCells(owner.gridCellsConstr.dispose());
              break;
            case 3 :
              owner.resultOrNull = elmevio.reportschema.document.RSCondSel.createTable(owner.tableConstr.dispose());
              break;
            case 4 :
              owner.resultOrNull = elmevio.reportschema.document.RSCondSel.createIter(owner.iterConstr.dispose());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(RSCondSel.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read side for generic schema code: it exposes the variant name and the payload of one
    /// RSCondSel.
    /// </summary>
    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.reportschema.document.RSCondSel obj;

      /// <summary>
      /// Returns the payload for whichever tag is set. Each payload type is itself a
      /// SchemaTraverser, so traversal can descend into it.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isNormal()) {
          value = obj.asNormal();
        } else if (obj.isGrid()) {
          value = obj.asGrid();
        } else if (obj.isGridCells()) {
          value = obj.asGridCells();
        } else if (obj.isTable()) {
          value = obj.asTable();
        } else if (obj.isIter()) {
          value = obj.asIter();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// The names returned here are the same strings that ChoiceConstr.typedVariantConstr accepts,
      /// so a traversed value can be rebuilt by name.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isNormal()) {
          name = "normal";
        } else if (obj.isGrid()) {
          name = "grid";
        } else if (obj.isGridCells()) {
          name = "gridCells";
        } else if (obj.isTable()) {
          name = "table";
        } else if (obj.isIter()) {
          name = "iter";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(RSCondSel obj) {
        this.obj = obj;
      }
    }
  }
}

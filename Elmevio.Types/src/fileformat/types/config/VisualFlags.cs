/*
 * Holds six display settings as an immutable record of five booleans and a required Zoom value.
 * Instances come only from create and the setters, and each setter copies the other five fields
 * into a new object instead of changing this one. Equality compares field by field, and the hash
 * is computed once and cached. For the schema runtime, the nested Constr and FieldConstr rebuild
 * an instance from fields supplied strictly in index order 0 to 5, and FieldTraverser exposes the
 * fields by the same indices, so both index maps must change together whenever a field is added or
 * moved.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat.types.config {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class VisualFlags : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Taken from MetaSchemaConfiguration in the static constructor, as UFSWorkingMode does.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "VisualFlags";

    static VisualFlags() {
      SCHEMA = elmevio.fileformat.types.config.MetaSchemaConfiguration.SCHEMA;
    }

    private const int TYPE_HASH = 321890055;

    /// <summary>
    /// Cached hash, where zero marks it as not yet computed.
    /// </summary>
    private int hash;

    private readonly bool showSpecialSigns;

    private readonly bool showTableLines;

    private readonly bool showAllVariables;

    private readonly bool showFormulas;

    /// <summary>
    /// Non-null on every instance, because create and setZoom both check it and the other setters
    /// copy the existing zoom.
    /// </summary>
    private readonly elmevio.fileformat.types.config.Zoom zoom;

    private readonly bool showToolbox;

    private VisualFlags(bool showSpecialSigns, bool showTableLines, bool showAllVariables, bool showFormulas, elmevio.fileformat.types.config.Zoom zoom, bool showToolbox) {
      hash = 0;
      this.showSpecialSigns = showSpecialSigns;
      this.showTableLines = showTableLines;
      this.showAllVariables = showAllVariables;
      this.showFormulas = showFormulas;
      this.zoom = zoom;
      this.showToolbox = showToolbox;
    }

    /// <summary>
    /// Only the zoom check can fail, so a null zoom throws here rather than later in GetHashCode.
    /// </summary>
    public static elmevio.fileformat.types.config.VisualFlags create(bool showSpecialSigns, bool showTableLines, bool showAllVariables, bool showFormulas, elmevio.fileformat.types.config.Zoom zoom, bool showToolbox) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(zoom != null);
      schema.runtime.err.SchemaException.ensure(true);
      return new VisualFlags(showSpecialSigns, showTableLines, showAllVariables, showFormulas, zoom, showToolbox);
    }

    public virtual bool getShowSpecialSigns() {
      return showSpecialSigns;
    }

    public virtual bool getShowTableLines() {
      return showTableLines;
    }

    public virtual bool getShowAllVariables() {
      return showAllVariables;
    }

    public virtual bool getShowFormulas() {
      return showFormulas;
    }

    public virtual elmevio.fileformat.types.config.Zoom getZoom() {
      return zoom;
    }

    public virtual bool getShowToolbox() {
      return showToolbox;
    }

    /// <summary>
    /// Returns a copy with one field replaced and leaves the receiver unchanged, so callers must
    /// use the returned value. The other setters work the same way.
    /// </summary>
    public virtual elmevio.fileformat.types.config.VisualFlags setShowSpecialSigns(bool showSpecialSigns) {
      schema.runtime.err.SchemaException.ensure(true);
      return new VisualFlags(showSpecialSigns, showTableLines, showAllVariables, showFormulas, zoom, showToolbox);
    }

    public virtual elmevio.fileformat.types.config.VisualFlags setShowTableLines(bool showTableLines) {
      schema.runtime.err.SchemaException.ensure(true);
      return new VisualFlags(showSpecialSigns, showTableLines, showAllVariables, showFormulas, zoom, showToolbox);
    }

    public virtual elmevio.fileformat.types.config.VisualFlags setShowAllVariables(bool showAllVariables) {
      schema.runtime.err.SchemaException.ensure(true);
      return new VisualFlags(showSpecialSigns, showTableLines, showAllVariables, showFormulas, zoom, showToolbox);
    }

    public virtual elmevio.fileformat.types.config.VisualFlags setShowFormulas(bool showFormulas) {
      schema.runtime.err.SchemaException.ensure(true);
      return new VisualFlags(showSpecialSigns, showTableLines, showAllVariables, showFormulas, zoom, showToolbox);
    }

    public virtual elmevio.fileformat.types.config.VisualFlags setZoom(elmevio.fileformat.types.config.Zoom zoom) {
      // Keeps the non-null rule, so a copy never loses its zoom.
      schema.runtime.err.SchemaException.ensure(zoom != null);
      return new VisualFlags(showSpecialSigns, showTableLines, showAllVariables, showFormulas, zoom, showToolbox);
    }

    public virtual elmevio.fileformat.types.config.VisualFlags setShowToolbox(bool showToolbox) {
      schema.runtime.err.SchemaException.ensure(true);
      return new VisualFlags(showSpecialSigns, showTableLines, showAllVariables, showFormulas, zoom, showToolbox);
    }

    public override bool Equals(object obj) {
      return obj is VisualFlags && eq((VisualFlags) obj);
    }

    public virtual bool eq(VisualFlags obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Stops at the first differing field, checking in declaration order.
      return eqShowSpecialSigns(this, obj) && eqShowTableLines(this, obj) && eqShowAllVariables(this, obj) && eqShowFormulas(this, obj) && eqZoom(this, obj) && eqShowToolbox(this, obj);
    }

    private static bool eqShowSpecialSigns(elmevio.fileformat.types.config.VisualFlags o1, elmevio.fileformat.types.config.VisualFlags o2) {
      return o1.getShowSpecialSigns() == o2.getShowSpecialSigns();
    }

    private static bool eqShowTableLines(elmevio.fileformat.types.config.VisualFlags o1, elmevio.fileformat.types.config.VisualFlags o2) {
      return o1.getShowTableLines() == o2.getShowTableLines();
    }

    private static bool eqShowAllVariables(elmevio.fileformat.types.config.VisualFlags o1, elmevio.fileformat.types.config.VisualFlags o2) {
      return o1.getShowAllVariables() == o2.getShowAllVariables();
    }

    private static bool eqShowFormulas(elmevio.fileformat.types.config.VisualFlags o1, elmevio.fileformat.types.config.VisualFlags o2) {
      return o1.getShowFormulas() == o2.getShowFormulas();
    }

    /// <summary>
    /// Treats two null zooms as equal and a single null as different.
    /// </summary>
    private static bool eqZoom(elmevio.fileformat.types.config.VisualFlags o1, elmevio.fileformat.types.config.VisualFlags o2) {
      elmevio.fileformat.types.config.Zoom zoom1 = o1.getZoom();
      elmevio.fileformat.types.config.Zoom zoom2 = o2.getZoom();
      if (zoom1 == null) {
        return zoom2 == null;
      }
      // Delegates to Zoom.eq rather than comparing references.
      return zoom2 != null && zoom1.eq(zoom2);
    }

    private static bool eqShowToolbox(elmevio.fileformat.types.config.VisualFlags o1, elmevio.fileformat.types.config.VisualFlags o2) {
      return o1.getShowToolbox() == o2.getShowToolbox();
    }

    /// <summary>
    /// Produces text such as {showSpecialSigns=true, showTableLines=false, showAllVariables=false,
    /// showFormulas=true, zoom=..., showToolbox=true}, with the zoom part taken from Zoom's own
    /// string form.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("showSpecialSigns=");
      buffer.append(getShowSpecialSigns());
      buffer.append(", ");
      buffer.append("showTableLines=");
      buffer.append(getShowTableLines());
      buffer.append(", ");
      buffer.append("showAllVariables=");
      buffer.append(getShowAllVariables());
      buffer.append(", ");
      buffer.append("showFormulas=");
      buffer.append(getShowFormulas());
      buffer.append(", ");
      buffer.append("zoom=");
      buffer.append((object) getZoom());
      buffer.append(", ");
      buffer.append("showToolbox=");
      buffer.append(getShowToolbox());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each flag mixes in one of two constants that are bitwise complements, for example
        // ~1467528714 = -1467528715. Flipping a single flag therefore inverts every bit of the
        // result before the zero check.
        h ^= !showSpecialSigns ? -1467528715 : 1467528714;
        h ^= !showTableLines ? 1604375553 : -1604375554;
        h ^= !showAllVariables ? 539694652 : -539694653;
        h ^= !showFormulas ? -1189665595 : 1189665594;
        // Relies on zoom being non-null, which create and setZoom ensure. The added constant
        // offsets the zoom's hash before it is mixed in.
        h ^= zoom.GetHashCode() + -605454045;
        h ^= !showToolbox ? 1255576537 : -1255576538;
        // A zero result is replaced by TYPE_HASH so the cache holds a nonzero value and is not
        // recomputed on later calls.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    /// <summary>
    /// Each call creates a new traverser over this instance.
    /// </summary>
    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new VisualFlags.FieldTraverser(this);
    }

    public static VisualFlags.Constr constructor() {
      return new VisualFlags.Constr();
    }

    /// <summary>
    /// Builder fed one field at a time by FieldConstr. Finished field values collect in the ...Val
    /// fields, and dispose turns them into a VisualFlags through create.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Index of the next field to hand out, reaching 6 after all fields. The field at next - 1 is
      /// the one still being filled.
      /// </summary>
      private int next;

      private bool isDone;

      /// <summary>
      /// Per-field builders, each non-null only while its field is current; disposePrevious reads
      /// one and then clears it.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr showSpecialSignsConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr showTableLinesConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr showAllVariablesConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr showFormulasConstrOrNull;

      private elmevio.fileformat.types.config.Zoom.Constr zoomConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr showToolboxConstrOrNull;

      /// <summary>
      /// Values taken from finished field builders. Each keeps its default (false or null) until
      /// its field is disposed.
      /// </summary>
      private bool showSpecialSignsVal;

      private bool showTableLinesVal;

      private bool showAllVariablesVal;

      private bool showFormulasVal;

      private elmevio.fileformat.types.config.Zoom zoomVal;

      private bool showToolboxVal;

      public Constr() {
        next = 0;
        isDone = false;
        showSpecialSignsConstrOrNull = null;
        showTableLinesConstrOrNull = null;
        showAllVariablesConstrOrNull = null;
        showFormulasConstrOrNull = null;
        zoomConstrOrNull = null;
        showToolboxConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new VisualFlags.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires done to have run. The values then pass through create, so the zoom check applies
      /// here too.
      /// </summary>
      public virtual VisualFlags dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return VisualFlags.create(showSpecialSignsVal, showTableLinesVal, showAllVariablesVal, showFormulasVal, zoomVal, showToolboxVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.config.VisualFlags.Constr owner;

        /// <summary>
        /// Finishes the field handed out last (index next - 1) and stores its value. On the first
        /// call next is 0, so case -1 does nothing; after six fields, case 5 stores showToolbox.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.showSpecialSignsConstrOrNull);
              // The field's SimpleConstr yields a simple value, read here as a bool.
              owner.showSpecialSignsVal = owner.showSpecialSignsConstrOrNull.dispose().asBool();
              owner.showSpecialSignsConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.showTableLinesConstrOrNull);
              owner.showTableLinesVal = owner.showTableLinesConstrOrNull.dispose().asBool();
              owner.showTableLinesConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.showAllVariablesConstrOrNull);
              owner.showAllVariablesVal = owner.showAllVariablesConstrOrNull.dispose().asBool();
              owner.showAllVariablesConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.showFormulasConstrOrNull);
              owner.showFormulasVal = owner.showFormulasConstrOrNull.dispose().asBool();
              owner.showFormulasConstrOrNull = null;
              break;
            case 4 :
              schema.runtime.err.SchemaException.errN(owner.zoomConstrOrNull);
              // zoom is a nested structure, so its own Constr produces the Zoom directly instead
              // of a simple value.
              owner.zoomVal = owner.zoomConstrOrNull.dispose();
              owner.zoomConstrOrNull = null;
              break;
            case 5 :
              schema.runtime.err.SchemaException.errN(owner.showToolboxConstrOrNull);
              owner.showToolboxVal = owner.showToolboxConstrOrNull.dispose().asBool();
              owner.showToolboxConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Fields must be requested in index order 0 to 5. Example: the third call disposes field 1
        /// (showTableLines), moves next from 2 to 3 and returns a new constructor for
        /// showAllVariables. A seventh call disposes field 5 and then throws at the default case.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.showSpecialSignsConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.showSpecialSignsConstrOrNull;
              break;
            case 1 :
              owner.showTableLinesConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.showTableLinesConstrOrNull;
              break;
            case 2 :
              owner.showAllVariablesConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.showAllVariablesConstrOrNull;
              break;
            case 3 :
              owner.showFormulasConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.showFormulasConstrOrNull;
              break;
            case 4 :
              // Hands out the Zoom builder's untyped view so the caller can fill the nested
              // structure.
              owner.zoomConstrOrNull = elmevio.fileformat.types.config.Zoom.constructor();
              result = owner.zoomConstrOrNull.asUntyped();
              break;
            case 5 :
              owner.showToolboxConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.showToolboxConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Every field is required here: the method disposes the current field and advances the
        /// index, then throws.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default value, so this always throws.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Succeeds only once, and only after all six fields have been requested. The final
        /// disposePrevious stores showToolbox, so dispose can follow.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 6);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(VisualFlags.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-only view of one VisualFlags for the schema runtime, using the same field indices as
    /// FieldConstr.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.config.VisualFlags obj;

      /// <summary>
      /// Booleans are wrapped in small traversers. zoom is returned as it is, since Zoom is itself
      /// a SchemaTraverser.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new VisualFlags.FieldTraverser.ShowSpecialSignsTraverser(this);
            break;
          case 1 :
            result = new VisualFlags.FieldTraverser.ShowTableLinesTraverser(this);
            break;
          case 2 :
            result = new VisualFlags.FieldTraverser.ShowAllVariablesTraverser(this);
            break;
          case 3 :
            result = new VisualFlags.FieldTraverser.ShowFormulasTraverser(this);
            break;
          case 4 :
            result = obj.getZoom();
            break;
          case 5 :
            result = new VisualFlags.FieldTraverser.ShowToolboxTraverser(this);
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Returns false for every index, since no field has a default; this matches FieldConstr,
      /// which rejects skipping a default field.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(VisualFlags obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Reads the flag through the owning traverser on each call and wraps it as a boolean
      /// SimpleVal. The flag traversers below follow the same pattern.
      /// </summary>
      public class ShowSpecialSignsTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.VisualFlags.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getShowSpecialSigns());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ShowSpecialSignsTraverser(VisualFlags.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Exposes showTableLines (index 1) as a boolean simple value.
      /// </summary>
      public class ShowTableLinesTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.VisualFlags.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getShowTableLines());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ShowTableLinesTraverser(VisualFlags.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Exposes showAllVariables (index 2) as a boolean simple value.
      /// </summary>
      public class ShowAllVariablesTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.VisualFlags.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getShowAllVariables());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ShowAllVariablesTraverser(VisualFlags.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Exposes showFormulas (index 3) as a boolean simple value.
      /// </summary>
      public class ShowFormulasTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.VisualFlags.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getShowFormulas());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ShowFormulasTraverser(VisualFlags.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Exposes showToolbox (index 5) as a boolean simple value.
      /// </summary>
      public class ShowToolboxTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.VisualFlags.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getShowToolbox());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ShowToolboxTraverser(VisualFlags.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

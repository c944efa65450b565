/*
 * Holds an immutable pair of FSPathHistory values, one for export paths and one for image paths,
 * with copy-on-write setters, value equality and a cached hash. Constr assembles the pair in field
 * order by delegating each field to FSPathHistory's own constructor. It takes each finished
 * history when the next field starts or when done runs, and dispose builds the record only after
 * that. FieldTraverser returns the stored histories themselves as the traversers for fields 0 and
 * 1.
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
  public class ExportPaths : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ExportPaths";

    static ExportPaths() {
      SCHEMA = elmevio.fileformat.types.config.MetaSchemaConfiguration.SCHEMA;
    }

    private const int TYPE_HASH = -441322118;

    /// <summary>
    /// Lazily cached hash, where 0 means not yet computed; GetHashCode never stores 0.
    /// </summary>
    private int hash;

    /// <summary>
    /// Non-null, because create and both setters reject null before calling the private
    /// constructor; GetHashCode depends on this.
    /// </summary>
    private readonly elmevio.fileformat.types.config.FSPathHistory exportPathHistory;

    private readonly elmevio.fileformat.types.config.FSPathHistory imagesPathHistory;

    private ExportPaths(elmevio.fileformat.types.config.FSPathHistory exportPathHistory, elmevio.fileformat.types.config.FSPathHistory imagesPathHistory) {
      hash = 0;
      this.exportPathHistory = exportPathHistory;
      this.imagesPathHistory = imagesPathHistory;
    }

    /// <summary>
    /// Both histories must be non-null, or SchemaException.ensure fails before the instance is
    /// made.
    /// </summary>
    public static elmevio.fileformat.types.config.ExportPaths create(elmevio.fileformat.types.config.FSPathHistory exportPathHistory, elmevio.fileformat.types.config.FSPathHistory imagesPathHistory) {
      schema.runtime.err.SchemaException.ensure(exportPathHistory != null);
      schema.runtime.err.SchemaException.ensure(imagesPathHistory != null);
      return new ExportPaths(exportPathHistory, imagesPathHistory);
    }

    public virtual elmevio.fileformat.types.config.FSPathHistory getExportPathHistory() {
      return exportPathHistory;
    }

    public virtual elmevio.fileformat.types.config.FSPathHistory getImagesPathHistory() {
      return imagesPathHistory;
    }

    /// <summary>
    /// Returns a new pair with only the export history replaced; this instance and the stored image
    /// history are left as they are.
    /// </summary>
    public virtual elmevio.fileformat.types.config.ExportPaths setExportPathHistory(elmevio.fileformat.types.config.FSPathHistory exportPathHistory) {
      schema.runtime.err.SchemaException.ensure(exportPathHistory != null);
      return new ExportPaths(exportPathHistory, imagesPathHistory);
    }

    public virtual elmevio.fileformat.types.config.ExportPaths setImagesPathHistory(elmevio.fileformat.types.config.FSPathHistory imagesPathHistory) {
      schema.runtime.err.SchemaException.ensure(imagesPathHistory != null);
      return new ExportPaths(exportPathHistory, imagesPathHistory);
    }

    public override bool Equals(object obj) {
      return obj is ExportPaths && eq((ExportPaths) obj);
    }

    public virtual bool eq(ExportPaths obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Compares the export histories first and skips the image histories on a mismatch; both
      // comparisons delegate to FSPathHistory.eq.
      return eqExportPathHistory(this, obj) && eqImagesPathHistory(this, obj);
    }

    /// <summary>
    /// Two nulls count as equal and a null never equals a non-null value; eqImagesPathHistory
    /// applies the same rule.
    /// </summary>
    private static bool eqExportPathHistory(elmevio.fileformat.types.config.ExportPaths o1, elmevio.fileformat.types.config.ExportPaths o2) {
      elmevio.fileformat.types.config.FSPathHistory exportPathHistory1 = o1.getExportPathHistory();
      elmevio.fileformat.types.config.FSPathHistory exportPathHistory2 = o2.getExportPathHistory();
      if (exportPathHistory1 == null) {
        return exportPathHistory2 == null;
      }
      return exportPathHistory2 != null && exportPathHistory1.eq(exportPathHistory2);
    }

    private static bool eqImagesPathHistory(elmevio.fileformat.types.config.ExportPaths o1, elmevio.fileformat.types.config.ExportPaths o2) {
      elmevio.fileformat.types.config.FSPathHistory imagesPathHistory1 = o1.getImagesPathHistory();
      elmevio.fileformat.types.config.FSPathHistory imagesPathHistory2 = o2.getImagesPathHistory();
      if (imagesPathHistory1 == null) {
        return imagesPathHistory2 == null;
      }
      return imagesPathHistory2 != null && imagesPathHistory1.eq(imagesPathHistory2);
    }

    /// <summary>
    /// Embeds each history's own ToString, giving "{exportPathHistory=..., imagesPathHistory=...}".
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("exportPathHistory=");
      buffer.append((object) getExportPathHistory());
      buffer.append(", ");
      buffer.append("imagesPathHistory=");
      buffer.append((object) getImagesPathHistory());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Calls GetHashCode on both histories directly, relying on neither being null. Each hash is
    /// offset by its own constant and XORed into TYPE_HASH, and a zero result is stored as
    /// TYPE_HASH before caching.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= exportPathHistory.GetHashCode() + 1602475275;
        h ^= imagesPathHistory.GetHashCode() + 2042905543;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new ExportPaths.FieldTraverser(this);
    }

    public static ExportPaths.Constr constructor() {
      return new ExportPaths.Constr();
    }

    /// <summary>
    /// Holds the building state. next counts the fields started so far (0 to 2). Each *ConstrOrNull
    /// is the nested FSPathHistory constructor of the field in progress and is cleared once its
    /// result moves into the matching *Val field. isDone records that FieldConstr.done has run.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.config.FSPathHistory.Constr exportPathHistoryConstrOrNull;

      private elmevio.fileformat.types.config.FSPathHistory.Constr imagesPathHistoryConstrOrNull;

      private elmevio.fileformat.types.config.FSPathHistory exportPathHistoryVal;

      private elmevio.fileformat.types.config.FSPathHistory imagesPathHistoryVal;

      public Constr() {
        next = 0;
        isDone = false;
        exportPathHistoryConstrOrNull = null;
        imagesPathHistoryConstrOrNull = null;
      }

      /// <summary>
      /// Each call makes a new FieldConstr, but every wrapper advances this Constr's shared fields.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ExportPaths.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Valid only after FieldConstr.done; create then repeats the null checks on the two
      /// collected histories.
      /// </summary>
      public virtual ExportPaths dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return ExportPaths.create(exportPathHistoryVal, imagesPathHistoryVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.config.ExportPaths.Constr owner;

        /// <summary>
        /// next - 1 is the index of the field in progress. For example, with next = 1, this
        /// disposes the export history's constructor into exportPathHistoryVal. The nested dispose
        /// has to succeed at that point, so the caller must finish each field before starting the
        /// next one or calling done.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.exportPathHistoryConstrOrNull);
              owner.exportPathHistoryVal = owner.exportPathHistoryConstrOrNull.dispose();
              owner.exportPathHistoryConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.imagesPathHistoryConstrOrNull);
              owner.imagesPathHistoryVal = owner.imagesPathHistoryConstrOrNull.dispose();
              owner.imagesPathHistoryConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finishes the previous field, advances next and returns a new FSPathHistory constructor's
        /// untyped view for the field at the old index. A third call, made with next = 2, fails in
        /// the default branch.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.exportPathHistoryConstrOrNull = elmevio.fileformat.types.config.FSPathHistory.constructor();
              result = owner.exportPathHistoryConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.imagesPathHistoryConstrOrNull = elmevio.fileformat.types.config.FSPathHistory.constructor();
              result = owner.imagesPathHistoryConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Both fields are required, so this ends in SchemaException each time, after the previous
        /// field has been disposed and next has advanced.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default value, so this fails without changing any state.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires both fields to have been started (next == 2) and done not to have run before.
        /// It then disposes the image history's constructor, so that both *Val fields are set
        /// before dispose.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(ExportPaths.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.config.ExportPaths obj;

      /// <summary>
      /// Returns the stored FSPathHistory objects directly, without wrappers, so traversal
      /// continues inside them; any index other than 0 or 1 fails.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getExportPathHistory();
            break;
          case 1 :
            result = obj.getImagesPathHistory();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Neither field has a default value, so every index reports false.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(ExportPaths obj) {
        this.obj = obj;
      }
    }
  }
}

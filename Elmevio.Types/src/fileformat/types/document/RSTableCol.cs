/*
 * An immutable table-column record with one optional field, width, which may be null. create and
 * setWidth make new instances. FieldTraverser exposes width as field 0 to readers. For writers,
 * Constr tracks the next field index, the open Length constructor and the finished width.
 * FieldConstr moves a field's value into widthVal when the following call arrives. Constr.dispose
 * builds the column only after done has confirmed that the single field was opened or skipped.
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
  public class RSTableCol : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSTableCol";

    static RSTableCol() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 540094515;

    /// <summary>
    /// This is the cached hash. Zero means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.fileformat.types.@base.Length width;

    private RSTableCol(elmevio.fileformat.types.@base.Length width) {
      hash = 0;
      this.width = width;
    }

    /// <summary>
    /// A null width means the column has no width, and no check is made against it.
    /// </summary>
    public static elmevio.fileformat.types.document.RSTableCol create(elmevio.fileformat.types.@base.Length widthOrNull) {
      return new RSTableCol(widthOrNull);
    }

    public virtual elmevio.fileformat.types.@base.Length tryGetWidth() {
      return width;
    }

    /// <summary>
    /// This returns a new column and leaves the receiver untouched. The new instance starts with an
    /// empty hash cache.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSTableCol setWidth(elmevio.fileformat.types.@base.Length widthOrNull) {
      return new RSTableCol(widthOrNull);
    }

    public override bool Equals(object obj) {
      return obj is RSTableCol && eq((RSTableCol) obj);
    }

    public virtual bool eq(RSTableCol obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqWidth(this, obj);
    }

    /// <summary>
    /// Two absent widths are equal, and an absent width never equals a present one. When both
    /// widths are present, Length.eq decides.
    /// </summary>
    private static bool eqWidth(elmevio.fileformat.types.document.RSTableCol o1, elmevio.fileformat.types.document.RSTableCol o2) {
      elmevio.fileformat.types.@base.Length width1 = o1.tryGetWidth();
      elmevio.fileformat.types.@base.Length width2 = o2.tryGetWidth();
      if (width1 == null) {
        return width2 == null;
      }
      return width2 != null && width1.eq(width2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("width=");
      buffer.append((object) tryGetWidth());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// A null width contributes only the offset constant. If the XOR comes out as 0, TYPE_HASH is
    /// stored instead, so the zero sentinel never sticks and the value is computed only once.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= width != null ? width.GetHashCode() + -1592165770 : -1592165770;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSTableCol.FieldTraverser(this);
    }

    public static RSTableCol.Constr constructor() {
      return new RSTableCol.Constr();
    }

    public class Constr {
      private int next;

      private bool isDone;

      /// <summary>
      /// This is set while the width constructor is open. It is cleared once its value is taken,
      /// and it stays null when the field is skipped.
      /// </summary>
      private elmevio.fileformat.types.@base.Length.Constr widthConstrOrNull;

      private elmevio.fileformat.types.@base.Length widthVal;

      public Constr() {
        next = 0;
        isDone = false;
        widthConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSTableCol.Constr.FieldConstr(this);
      }

      public virtual RSTableCol dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSTableCol.create(widthVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSTableCol.Constr owner;

        /// <summary>
        /// next-1 is the field opened last: -1 means nothing has been opened yet and 0 means width.
        /// The null check covers a skipped width, which has no constructor to dispose.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              if (owner.widthConstrOrNull != null) {
                owner.widthVal = owner.widthConstrOrNull.dispose();
                owner.widthConstrOrNull = null;
              }
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// The previous field is finished before the next one is opened. Only field 0 exists, so a
        /// second call throws after width has been stored.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.widthConstrOrNull = elmevio.fileformat.types.@base.Length.constructor();
              result = owner.widthConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Skipping width stores null explicitly, and the field still counts as consumed, which is
        /// what done checks.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          switch (field) {
            case 0 :
              owner.widthVal = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// width has no default value, so skipping it as a default always raises an error.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          // The single field must have been opened or skipped before the column can be finished.
          schema.runtime.err.SchemaException.ensure(owner.next == 1);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSTableCol.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSTableCol obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            // A null width is returned as it is, so the caller sees the field as absent.
            result = obj.tryGetWidth();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSTableCol obj) {
        this.obj = obj;
      }
    }
  }
}

/*
 * Holds an immutable grid column made of an optional width and a required detail cell. create and
 * setDetail reject a null detail, while width may be null, and every setter returns a new
 * instance. Equality and the cached hash both allow for a missing width. The nested Constr builds
 * a column field by field: width at index 0 may be skipped, and detail at index 1 must be given.
 * FieldTraverser exposes the same two fields by the same indexes.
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
  public class RSGridColumn : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSGridColumn";

    static RSGridColumn() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Seed for GetHashCode, and also the value stored in place of a mixed hash that comes out as
    /// zero.
    /// </summary>
    private const int TYPE_HASH = 1104349021;

    /// <summary>
    /// Cached hash where zero means not yet computed.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.@base.Length width;

    private readonly elmevio.reportschema.document.RSCell detail;

    private RSGridColumn(elmevio.reportschema.@base.Length width, elmevio.reportschema.document.RSCell detail) {
      hash = 0;
      this.width = width;
      this.detail = detail;
    }

    /// <summary>
    /// Checks only detail; width is stored as given, null included.
    /// </summary>
    public static elmevio.reportschema.document.RSGridColumn create(elmevio.reportschema.@base.Length widthOrNull, elmevio.reportschema.document.RSCell detail) {
      schema.runtime.err.SchemaException.ensure(detail != null);
      return new RSGridColumn(widthOrNull, detail);
    }

    /// <summary>
    /// Returns null when no width was set, so callers must check the result.
    /// </summary>
    public virtual elmevio.reportschema.@base.Length tryGetWidth() {
      return width;
    }

    public virtual elmevio.reportschema.document.RSCell getDetail() {
      return detail;
    }

    /// <summary>
    /// Passing null clears the width; unlike setDetail, this method performs no check.
    /// </summary>
    public virtual elmevio.reportschema.document.RSGridColumn setWidth(elmevio.reportschema.@base.Length widthOrNull) {
      return new RSGridColumn(widthOrNull, detail);
    }

    public virtual elmevio.reportschema.document.RSGridColumn setDetail(elmevio.reportschema.document.RSCell detail) {
      schema.runtime.err.SchemaException.ensure(detail != null);
      return new RSGridColumn(width, detail);
    }

    public override bool Equals(object obj) {
      return obj is RSGridColumn && eq((RSGridColumn) obj);
    }

    /// <summary>
    /// Returns true at once for the same reference, then compares width and then detail.
    /// </summary>
    public virtual bool eq(RSGridColumn obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqWidth(this, obj) && eqDetail(this, obj);
    }

    /// <summary>
    /// Treats two missing widths as equal and a single missing width as unequal; otherwise it
    /// defers to Length.eq.
    /// </summary>
    private static bool eqWidth(elmevio.reportschema.document.RSGridColumn o1, elmevio.reportschema.document.RSGridColumn o2) {
      elmevio.reportschema.@base.Length width1 = o1.tryGetWidth();
      elmevio.reportschema.@base.Length width2 = o2.tryGetWidth();
      if (width1 == null) {
        return width2 == null;
      }
      return width2 != null && width1.eq(width2);
    }

    private static bool eqDetail(elmevio.reportschema.document.RSGridColumn o1, elmevio.reportschema.document.RSGridColumn o2) {
      elmevio.reportschema.document.RSCell detail1 = o1.getDetail();
      elmevio.reportschema.document.RSCell detail2 = o2.getDetail();
      if (detail1 == null) {
        return detail2 == null;
      }
      return detail2 != null && detail1.eq(detail2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("width=");
      buffer.append((object) tryGetWidth());
      buffer.append(", ");
      buffer.append("detail=");
      buffer.append((object) getDetail());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// A null width contributes only its constant, so a column without a width still hashes the
    /// same way each time. For example, with a null width the value before the detail term is
    /// TYPE_HASH ^ -1592165770. A zero result is replaced by TYPE_HASH so the cache keeps it.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= width != null ? width.GetHashCode() + -1592165770 : -1592165770;
        h ^= detail.GetHashCode() + 1635279265;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSGridColumn.FieldTraverser(this);
    }

    public static RSGridColumn.Constr constructor() {
      return new RSGridColumn.Constr();
    }

    /// <summary>
    /// Builder driven through FieldConstr: start or skip width, start detail, then call done and
    /// finally dispose. next counts the fields handled so far.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.reportschema.@base.Length.Constr widthConstrOrNull;

      private elmevio.reportschema.document.RSCell.Constr detailConstrOrNull;

      private elmevio.reportschema.@base.Length widthVal;

      private elmevio.reportschema.document.RSCell detailVal;

      public Constr() {
        next = 0;
        isDone = false;
        widthConstrOrNull = null;
        detailConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSGridColumn.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Fails unless done has been called, then builds through create, which still rejects a null
      /// detail.
      /// </summary>
      public virtual RSGridColumn dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSGridColumn.create(widthVal, detailVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.document.RSGridColumn.Constr owner;

        /// <summary>
        /// For width, the sub-constructor may be absent because skipNextOptField leaves it null, so
        /// this case finishes it only when present. Detail, in contrast, must have been started.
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
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.detailConstrOrNull);
              owner.detailVal = owner.detailConstrOrNull.dispose();
              owner.detailConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Starts a fresh sub-constructor for the next field, after finishing the one before it;
        /// any call beyond index 1 is an error.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.widthConstrOrNull = elmevio.reportschema.@base.Length.constructor();
              result = owner.widthConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.detailConstrOrNull = elmevio.reportschema.document.RSCell.constructor();
              result = owner.detailConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Only width at index 0 can be skipped, and skipping it sets widthVal to null. Example:
        /// skip, then nextFieldConstr finds no width constructor to finish and starts detail at
        /// index 1, after which done sees next == 2.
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
        /// No field has a default value, so this always fails.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires both fields to have been handled (next == 2) and no earlier done. It finishes
        /// the pending detail constructor, which dispose needs.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSGridColumn.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.document.RSGridColumn obj;

      /// <summary>
      /// Index 0 may yield null when the column has no width.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.tryGetWidth();
            break;
          case 1 :
            result = obj.getDetail();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Neither field has a default, so no index is ever reported as default.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSGridColumn obj) {
        this.obj = obj;
      }
    }
  }
}

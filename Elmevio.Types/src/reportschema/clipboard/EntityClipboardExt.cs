/*
 * Holds an immutable clipboard record of a required EntityTail and an optional
 * SelectedEntityFieldArray, kept in the field named fileds. It takes part in the schema runtime as
 * a two-field struct. FieldTraverser exposes the fields by index for reading, and Constr with its
 * FieldConstr rebuilds an instance field by field in the same order (0 tail, 1 fileds). A null
 * fileds value stands for the absent optional field on both sides. Setters return copies, and
 * equality and hashing cover both fields.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.reportschema.document;
using elmevio.reportschema.@base;

namespace elmevio.reportschema.clipboard {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EntityClipboardExt : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Shared clipboard schema, assigned from MetaSchemaRSClipboard when the type is first used.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "EntityClipboardExt";

    static EntityClipboardExt() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    private const int TYPE_HASH = 232750158;

    /// <summary>
    /// Cached hash. Zero means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.clipboard.EntityTail tail;

    /// <summary>
    /// Optional. Null means no field list was selected.
    /// </summary>
    private readonly elmevio.reportschema.clipboard.SelectedEntityFieldArray fileds;

    private EntityClipboardExt(elmevio.reportschema.clipboard.EntityTail tail, elmevio.reportschema.clipboard.SelectedEntityFieldArray fileds) {
      hash = 0;
      this.tail = tail;
      this.fileds = fileds;
    }

    /// <summary>
    /// Only the tail is required; filedsOrNull may be null.
    /// </summary>
    public static elmevio.reportschema.clipboard.EntityClipboardExt create(elmevio.reportschema.clipboard.EntityTail tail, elmevio.reportschema.clipboard.SelectedEntityFieldArray filedsOrNull) {
      schema.runtime.err.SchemaException.ensure(tail != null);
      return new EntityClipboardExt(tail, filedsOrNull);
    }

    public virtual elmevio.reportschema.clipboard.EntityTail getTail() {
      return tail;
    }

    public virtual elmevio.reportschema.clipboard.SelectedEntityFieldArray tryGetFileds() {
      return fileds;
    }

    public virtual elmevio.reportschema.clipboard.EntityClipboardExt setTail(elmevio.reportschema.clipboard.EntityTail tail) {
      schema.runtime.err.SchemaException.ensure(tail != null);
      return new EntityClipboardExt(tail, fileds);
    }

    /// <summary>
    /// Accepts null, which clears the optional field list.
    /// </summary>
    public virtual elmevio.reportschema.clipboard.EntityClipboardExt setFileds(elmevio.reportschema.clipboard.SelectedEntityFieldArray filedsOrNull) {
      return new EntityClipboardExt(tail, filedsOrNull);
    }

    public override bool Equals(object obj) {
      return obj is EntityClipboardExt && eq((EntityClipboardExt) obj);
    }

    /// <summary>
    /// Compares tail first and then fileds, with the usual shortcuts for a null argument and for
    /// the same reference.
    /// </summary>
    public virtual bool eq(EntityClipboardExt obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqTail(this, obj) && eqFileds(this, obj);
    }

    private static bool eqTail(elmevio.reportschema.clipboard.EntityClipboardExt o1, elmevio.reportschema.clipboard.EntityClipboardExt o2) {
      elmevio.reportschema.clipboard.EntityTail tail1 = o1.getTail();
      elmevio.reportschema.clipboard.EntityTail tail2 = o2.getTail();
      if (tail1 == null) {
        return tail2 == null;
      }
      return tail2 != null && tail1.eq(tail2);
    }

    /// <summary>
    /// Treats two null field arrays as equal; otherwise both must be non-null and match by
    /// SelectedEntityFieldArray.eq.
    /// </summary>
    private static bool eqFileds(elmevio.reportschema.clipboard.EntityClipboardExt o1, elmevio.reportschema.clipboard.EntityClipboardExt o2) {
      elmevio.reportschema.clipboard.SelectedEntityFieldArray fileds1 = o1.tryGetFileds();
      elmevio.reportschema.clipboard.SelectedEntityFieldArray fileds2 = o2.tryGetFileds();
      if (fileds1 == null) {
        return fileds2 == null;
      }
      return fileds2 != null && fileds1.eq(fileds2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("tail=");
      buffer.append((object) getTail());
      buffer.append(", ");
      buffer.append("fileds=");
      buffer.append((object) tryGetFileds());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// The tail is hashed directly because create requires it. A null fileds contributes only its
    /// fixed offset, so records with and without a field list usually hash differently. A zero
    /// result is replaced with TYPE_HASH to keep the cache marker unambiguous.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= tail.GetHashCode() + -605646432;
        h ^= fileds != null ? fileds.GetHashCode() + 1695997019 : 1695997019;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Marks this value as a struct, so the runtime reads it through schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new EntityClipboardExt.FieldTraverser(this);
    }

    public static EntityClipboardExt.Constr constructor() {
      return new EntityClipboardExt.Constr();
    }

    /// <summary>
    /// Builder driven by the schema runtime through asUntyped. next counts the fields opened or
    /// skipped. Sub-constructors wait in their *ConstrOrNull slot until the next step or done
    /// disposes them into the *Val slot, and dispose requires done to have run.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.reportschema.clipboard.EntityTail.Constr tailConstrOrNull;

      private elmevio.reportschema.clipboard.SelectedEntityFieldArray.Constr filedsConstrOrNull;

      private elmevio.reportschema.clipboard.EntityTail tailVal;

      private elmevio.reportschema.clipboard.SelectedEntityFieldArray filedsVal;

      public Constr() {
        next = 0;
        isDone = false;
        tailConstrOrNull = null;
        filedsConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new EntityClipboardExt.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires isDone. create then still rejects a null tail.
      /// </summary>
      public virtual EntityClipboardExt dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return EntityClipboardExt.create(tailVal, filedsVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.clipboard.EntityClipboardExt.Constr owner;

        /// <summary>
        /// Finalizes the field at index next-1. With next = 1 it disposes the tail constructor into
        /// tailVal. With next = 2 it disposes the field-array constructor only if one was opened;
        /// if the field was skipped, the slot is null and filedsVal keeps the null set by
        /// skipNextOptField.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.tailConstrOrNull);
              owner.tailVal = owner.tailConstrOrNull.dispose();
              owner.tailConstrOrNull = null;
              break;
            case 1 :
              if (owner.filedsConstrOrNull != null) {
                owner.filedsVal = owner.filedsConstrOrNull.dispose();
                owner.filedsConstrOrNull = null;
              }
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Disposes the previous field, advances next, and hands out a typed sub-constructor for
        /// the current index. Asking for a third field throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.tailConstrOrNull = elmevio.reportschema.clipboard.EntityTail.constructor();
              result = owner.tailConstrOrNull.asUntyped();
              break;
            case 1 :
              owner.filedsConstrOrNull = elmevio.reportschema.clipboard.SelectedEntityFieldArray.constructor();
              result = owner.filedsConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Only index 1 (fileds) is optional. Trying to skip the tail throws, after next has
        /// already advanced.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          switch (field) {
            case 1 :
              owner.filedsVal = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// There are no default-valued fields to skip.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires that it has not run before and that both fields were handled (next == 2). It
        /// then disposes the pending field and marks the builder complete.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(EntityClipboardExt.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-side view keyed by the same field indices as FieldConstr.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.clipboard.EntityClipboardExt obj;

      /// <summary>
      /// Both fields are themselves SchemaTraversers and are returned directly. An absent field
      /// list gives null for index 1, and an unknown index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getTail();
            break;
          case 1 :
            result = obj.tryGetFileds();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Returns false for every index, since this struct declares no defaults.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(EntityClipboardExt obj) {
        this.obj = obj;
      }
    }
  }
}

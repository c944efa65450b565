/*
 * Wraps a single ExprFormat in an immutable value with a cached hash, field-wise equality and
 * schema-runtime access. create and setFormat pass the field through SchemaException.ensure as
 * non-null. Constr builds a value in three steps: nextFieldConstr opens the ExprFormat
 * sub-constructor, then done closes it into formatVal and marks the builder finished, then dispose
 * calls create. FieldTraverser exposes the field as index 0.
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
  public class Formatting : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "Formatting";

    static Formatting() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    private const int TYPE_HASH = -1976740987;

    /// <summary>
    /// Cache for GetHashCode, which is 0 while unset.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.document.ExprFormat format;

    private Formatting(elmevio.reportschema.document.ExprFormat format) {
      hash = 0;
      this.format = format;
    }

    /// <summary>
    /// Checks format against null before calling the private constructor, which does no checking.
    /// </summary>
    public static elmevio.reportschema.document.Formatting create(elmevio.reportschema.document.ExprFormat format) {
      schema.runtime.err.SchemaException.ensure(format != null);
      return new Formatting(format);
    }

    public virtual elmevio.reportschema.document.ExprFormat getFormat() {
      return format;
    }

    /// <summary>
    /// Builds a fresh Formatting around the given format, leaving the old value as it was.
    /// </summary>
    public virtual elmevio.reportschema.document.Formatting setFormat(elmevio.reportschema.document.ExprFormat format) {
      schema.runtime.err.SchemaException.ensure(format != null);
      return new Formatting(format);
    }

    public override bool Equals(object obj) {
      return obj is Formatting && eq((Formatting) obj);
    }

    /// <summary>
    /// Returns false for null and true for the identical reference; otherwise it defers to
    /// ExprFormat.eq.
    /// </summary>
    public virtual bool eq(Formatting obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqFormat(this, obj);
    }

    private static bool eqFormat(elmevio.reportschema.document.Formatting o1, elmevio.reportschema.document.Formatting o2) {
      elmevio.reportschema.document.ExprFormat format1 = o1.getFormat();
      elmevio.reportschema.document.ExprFormat format2 = o2.getFormat();
      if (format1 == null) {
        return format2 == null;
      }
      return format2 != null && format1.eq(format2);
    }

    /// <summary>
    /// Renders as {format=...}, using the format's ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("format=");
      buffer.append((object) getFormat());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Sets hash = TYPE_HASH ^ (format hash + constant), computed once. A result of 0 is stored as
    /// TYPE_HASH, because 0 means not yet computed.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= format.GetHashCode() + 1701724487;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new Formatting.FieldTraverser(this);
    }

    public static Formatting.Constr constructor() {
      return new Formatting.Constr();
    }

    /// <summary>
    /// next is 0 before the field opens and 1 after. formatConstrOrNull is non-null only while the
    /// field is open.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.reportschema.document.ExprFormat.Constr formatConstrOrNull;

      private elmevio.reportschema.document.ExprFormat formatVal;

      public Constr() {
        next = 0;
        isDone = false;
        formatConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new Formatting.Constr.FieldConstr(this);
      }

      public virtual Formatting dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return Formatting.create(formatVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.document.Formatting.Constr owner;

        /// <summary>
        /// With next at 0 there is nothing to close. At 1 the ExprFormat sub-constructor is
        /// disposed into formatVal and released, and any larger next throws.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.formatConstrOrNull);
              owner.formatVal = owner.formatConstrOrNull.dispose();
              owner.formatConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Only the first call succeeds: it opens the ExprFormat sub-constructor and sets next to
        /// 1. A second call first closes that field, then sets next to 2 and throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.formatConstrOrNull = elmevio.reportschema.document.ExprFormat.constructor();
              result = owner.formatConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// The single field cannot be skipped, so this always throws after closing any open field
        /// and advancing next.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires the one field to have been opened (next == 1) and done not yet called. It fills
        /// formatVal, which dispose needs.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 1);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(Formatting.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.document.Formatting obj;

      /// <summary>
      /// Only index 0, the format, exists; every other index throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getFormat();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// Reports no default for any index.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(Formatting obj) {
        this.obj = obj;
      }
    }
  }
}

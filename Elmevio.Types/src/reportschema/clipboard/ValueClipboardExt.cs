/*
 * Immutable wrapper around a single required ValueTail, with value equality, a cached hash and
 * schema-runtime hooks for building and traversing it. setTail returns a new object instead of
 * changing this one. Constr builds an instance field by field: nextFieldConstr hands out the
 * tail's constructor and done finishes it. dispose then goes through create, so the non-null check
 * applies again. FieldTraverser exposes the tail as field 0 for generic traversal.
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
  public class ValueClipboardExt : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ValueClipboardExt";

    static ValueClipboardExt() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    private const int TYPE_HASH = 302041244;

    /// <summary>
    /// Lazily computed hash; 0 means it has not been computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.reportschema.clipboard.ValueTail tail;

    private ValueClipboardExt(elmevio.reportschema.clipboard.ValueTail tail) {
      hash = 0;
      this.tail = tail;
    }

    public static elmevio.reportschema.clipboard.ValueClipboardExt create(elmevio.reportschema.clipboard.ValueTail tail) {
      schema.runtime.err.SchemaException.ensure(tail != null);
      return new ValueClipboardExt(tail);
    }

    public virtual elmevio.reportschema.clipboard.ValueTail getTail() {
      return tail;
    }

    /// <summary>
    /// Returns a new instance after the non-null check; this one is left unchanged.
    /// </summary>
    public virtual elmevio.reportschema.clipboard.ValueClipboardExt setTail(elmevio.reportschema.clipboard.ValueTail tail) {
      schema.runtime.err.SchemaException.ensure(tail != null);
      return new ValueClipboardExt(tail);
    }

    public override bool Equals(object obj) {
      return obj is ValueClipboardExt && eq((ValueClipboardExt) obj);
    }

    /// <summary>
    /// Checks reference identity first, then compares the tails by value through eqTail.
    /// </summary>
    public virtual bool eq(ValueClipboardExt obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqTail(this, obj);
    }

    private static bool eqTail(elmevio.reportschema.clipboard.ValueClipboardExt o1, elmevio.reportschema.clipboard.ValueClipboardExt o2) {
      elmevio.reportschema.clipboard.ValueTail tail1 = o1.getTail();
      elmevio.reportschema.clipboard.ValueTail tail2 = o2.getTail();
      if (tail1 == null) {
        return tail2 == null;
      }
      return tail2 != null && tail1.eq(tail2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("tail=");
      buffer.append((object) getTail());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// The cache uses 0 as its empty marker, so a computed value of 0 is stored as TYPE_HASH
    /// instead and can be cached like any other.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= tail.GetHashCode() + -605646432;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new ValueClipboardExt.FieldTraverser(this);
    }

    public static ValueClipboardExt.Constr constructor() {
      return new ValueClipboardExt.Constr();
    }

    public class Constr {
      /// <summary>
      /// Index of the next field to hand out; with a single field it only goes from 0 to 1.
      /// </summary>
      private int next;

      private bool isDone;

      private elmevio.reportschema.clipboard.ValueTail.Constr tailConstrOrNull;

      private elmevio.reportschema.clipboard.ValueTail tailVal;

      public Constr() {
        next = 0;
        isDone = false;
        tailConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ValueClipboardExt.Constr.FieldConstr(this);
      }

      public virtual ValueClipboardExt dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return ValueClipboardExt.create(tailVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.clipboard.ValueClipboardExt.Constr owner;

        /// <summary>
        /// Finishes the field handed out last, whose index is next - 1. A value of -1 means none
        /// was handed out yet, and 0 disposes the tail constructor into tailVal and then clears it.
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
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Completes the previous field before starting the next, so fields are built strictly in
        /// order. Asking for a second field reaches the default branch and throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.tailConstrOrNull = elmevio.reportschema.clipboard.ValueTail.constructor();
              result = owner.tailConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Finishes the previous field and advances the cursor, then always ends in the thrown
        /// exception, so the tail cannot be skipped.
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
        /// Allowed once, and only after the tail field was started (next == 1). The following
        /// disposePrevious stores tailVal so that dispose can use it.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 1);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(ValueClipboardExt.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.clipboard.ValueClipboardExt obj;

      /// <summary>
      /// Field 0 is the tail, which is itself a SchemaTraverser and is returned directly.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getTail();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field has a default, so every index reports false.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(ValueClipboardExt obj) {
        this.obj = obj;
      }
    }
  }
}

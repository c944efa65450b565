/*
 * Defines an immutable value that pairs an integer position with a required RSSelElemPtr, along
 * with the hooks the schema runtime uses to read it and rebuild it field by field. Instances come
 * only from create or the set methods, and each of those returns a new object, so pos and elemPtr
 * are fixed once built and the hash can be cached. FieldTraverser exposes field 0 as an int and
 * field 1 as the RSSelElemPtr itself. Constr rebuilds an instance in that same order, closing each
 * field as the next is requested and passing both values to create after done.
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
  public class RSSelPtr : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Set by the static constructor to MetaSchemaRSClipboard.SCHEMA, the same object RSSelTextPtr
    /// and RSSerieStyle take.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSSelPtr";

    static RSSelPtr() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    private const int TYPE_HASH = 2714069;

    /// <summary>
    /// Lazily computed hash; 0 marks "not yet computed", which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    private readonly int pos;

    private readonly elmevio.reportschema.document.RSSelElemPtr elemPtr;

    private RSSelPtr(int pos, elmevio.reportschema.document.RSSelElemPtr elemPtr) {
      hash = 0;
      this.pos = pos;
      this.elemPtr = elemPtr;
    }

    /// <summary>
    /// Any int is accepted for pos, but elemPtr must pass the non-null check, which lets
    /// GetHashCode dereference it without a test.
    /// </summary>
    public static elmevio.reportschema.document.RSSelPtr create(int pos, elmevio.reportschema.document.RSSelElemPtr elemPtr) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(elemPtr != null);
      return new RSSelPtr(pos, elemPtr);
    }

    public virtual int getPos() {
      return pos;
    }

    public virtual elmevio.reportschema.document.RSSelElemPtr getElemPtr() {
      return elemPtr;
    }

    /// <summary>
    /// Returns a copy with the new position and leaves this object unchanged, as setElemPtr also
    /// does.
    /// </summary>
    public virtual elmevio.reportschema.document.RSSelPtr setPos(int pos) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSSelPtr(pos, elemPtr);
    }

    public virtual elmevio.reportschema.document.RSSelPtr setElemPtr(elmevio.reportschema.document.RSSelElemPtr elemPtr) {
      schema.runtime.err.SchemaException.ensure(elemPtr != null);
      return new RSSelPtr(pos, elemPtr);
    }

    public override bool Equals(object obj) {
      return obj is RSSelPtr && eq((RSSelPtr) obj);
    }

    /// <summary>
    /// Value comparison: reference identity short-circuits, then pos and elemPtr are compared in
    /// that order, with elemPtr delegated to RSSelElemPtr.eq.
    /// </summary>
    public virtual bool eq(RSSelPtr obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqPos(this, obj) && eqElemPtr(this, obj);
    }

    private static bool eqPos(elmevio.reportschema.document.RSSelPtr o1, elmevio.reportschema.document.RSSelPtr o2) {
      return o1.getPos() == o2.getPos();
    }

    /// <summary>
    /// Treats two null pointers as equal and a single null as unequal, so the comparison stays
    /// defined for either side.
    /// </summary>
    private static bool eqElemPtr(elmevio.reportschema.document.RSSelPtr o1, elmevio.reportschema.document.RSSelPtr o2) {
      elmevio.reportschema.document.RSSelElemPtr elemPtr1 = o1.getElemPtr();
      elmevio.reportschema.document.RSSelElemPtr elemPtr2 = o2.getElemPtr();
      if (elemPtr1 == null) {
        return elemPtr2 == null;
      }
      return elemPtr2 != null && elemPtr1.eq(elemPtr2);
    }

    /// <summary>
    /// Produces text such as {pos=3, elemPtr=...}, where the second part is whatever the
    /// RSSelElemPtr's own string conversion gives.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("pos=");
      buffer.append(getPos());
      buffer.append(", ");
      buffer.append("elemPtr=");
      buffer.append((object) getElemPtr());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// XORs TYPE_HASH with each field plus a fixed offset. The additions wrap on overflow under
    /// C#'s default unchecked arithmetic; for example, pos = 1000000000 pushes the sum past
    /// int.MaxValue. If the result comes out as 0, TYPE_HASH is stored instead, so the value is
    /// computed only once.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= pos + 1227385604;
        h ^= elemPtr.GetHashCode() + 228438415;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSSelPtr.FieldTraverser(this);
    }

    public static RSSelPtr.Constr constructor() {
      return new RSSelPtr.Constr();
    }

    /// <summary>
    /// Builds an RSSelPtr step by step. next counts the fields handed out, each ConstrOrNull field
    /// holds the constructor of the field in progress, and each Val field keeps a finished value
    /// until dispose.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr posConstrOrNull;

      private elmevio.reportschema.document.RSSelElemPtr.Constr elemPtrConstrOrNull;

      private int posVal;

      private elmevio.reportschema.document.RSSelElemPtr elemPtrVal;

      public Constr() {
        next = 0;
        isDone = false;
        posConstrOrNull = null;
        elemPtrConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSSelPtr.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Succeeds only after FieldConstr.done has set isDone; the collected values then go through
      /// create, so its elemPtr check applies here too.
      /// </summary>
      public virtual RSSelPtr dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSSelPtr.create(posVal, elemPtrVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.reportschema.document.RSSelPtr.Constr owner;

        /// <summary>
        /// Finishes the field that the previous nextFieldConstr handed out, chosen by next - 1.
        /// With next = 1, the pos constructor is turned into posVal; with next = 2, the elemPtr
        /// constructor becomes elemPtrVal; with next = 0, nothing has started yet. Clearing the
        /// slot afterwards stops a field from being disposed twice.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.posConstrOrNull);
              owner.posVal = owner.posConstrOrNull.dispose().asInt();
              owner.posConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.elemPtrConstrOrNull);
              owner.elemPtrVal = owner.elemPtrConstrOrNull.dispose();
              owner.elemPtrConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Closes the previous field before opening the next, so fields are built strictly as 0
        /// then 1; a third call reaches the default case and throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.posConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.posConstrOrNull;
              break;
            case 1 :
              owner.elemPtrConstrOrNull = elmevio.reportschema.document.RSSelElemPtr.constructor();
              result = owner.elemPtrConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Moves past the field but then throws, since neither field of this struct can be skipped.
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
        /// Requires exactly two prior nextFieldConstr calls (next == 2) and may run only once. It
        /// disposes elemPtr, the last field, which no later nextFieldConstr would otherwise close.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSSelPtr.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-only view of one RSSelPtr for the schema runtime, with field indexes matching Constr's
    /// order.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.reportschema.document.RSSelPtr obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new RSSelPtr.FieldTraverser.PosTraverser(this);
            break;
          case 1 :
            // RSSelElemPtr is itself a traverser, so it is returned directly rather than wrapped.
            result = obj.getElemPtr();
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

      public FieldTraverser(RSSelPtr obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Presents pos as a simple int value, reading it from the traversed object on each call.
      /// </summary>
      public class PosTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.document.RSSelPtr.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.getPos());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public PosTraverser(RSSelPtr.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

/*
 * Holds an immutable wrapper around one non-null UFSWorkingMode and connects it to the schema
 * runtime. For reading, schemaStructTrav returns a FieldTraverser that hands out the working mode
 * object directly as field 0. For building, FieldConstr hands out a single UFSWorkingMode
 * sub-constructor and done finalizes it. Constr.dispose then passes the result to create.
 * UFSCompConfig stores this type as its second field and uses its eq, GetHashCode and ToString
 * when comparing, hashing and printing.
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
  public class UFSCompOptions : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Same MetaSchemaConfiguration schema object that UFSCompConfig uses.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "UFSCompOptions";

    static UFSCompOptions() {
      SCHEMA = elmevio.fileformat.types.config.MetaSchemaConfiguration.SCHEMA;
    }

    private const int TYPE_HASH = 1160326989;

    private int hash;

    private readonly elmevio.fileformat.types.config.UFSWorkingMode ufsWorkingMode;

    private UFSCompOptions(elmevio.fileformat.types.config.UFSWorkingMode ufsWorkingMode) {
      hash = 0;
      this.ufsWorkingMode = ufsWorkingMode;
    }

    /// <summary>
    /// create and setUfsWorkingMode are the only paths to a new instance, and both refuse a null
    /// working mode, so instance methods can dereference the field.
    /// </summary>
    public static elmevio.fileformat.types.config.UFSCompOptions create(elmevio.fileformat.types.config.UFSWorkingMode ufsWorkingMode) {
      schema.runtime.err.SchemaException.ensure(ufsWorkingMode != null);
      return new UFSCompOptions(ufsWorkingMode);
    }

    public virtual elmevio.fileformat.types.config.UFSWorkingMode getUfsWorkingMode() {
      return ufsWorkingMode;
    }

    /// <summary>
    /// Builds a fresh object holding only the new mode, since that is the single field; the
    /// receiver keeps its old value and its cached hash.
    /// </summary>
    public virtual elmevio.fileformat.types.config.UFSCompOptions setUfsWorkingMode(elmevio.fileformat.types.config.UFSWorkingMode ufsWorkingMode) {
      schema.runtime.err.SchemaException.ensure(ufsWorkingMode != null);
      return new UFSCompOptions(ufsWorkingMode);
    }

    public override bool Equals(object obj) {
      return obj is UFSCompOptions && eq((UFSCompOptions) obj);
    }

    /// <summary>
    /// Returns true early on reference equality; otherwise the single field decides through
    /// UFSWorkingMode.eq.
    /// </summary>
    public virtual bool eq(UFSCompOptions obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqUfsWorkingMode(this, obj);
    }

    private static bool eqUfsWorkingMode(elmevio.fileformat.types.config.UFSCompOptions o1, elmevio.fileformat.types.config.UFSCompOptions o2) {
      elmevio.fileformat.types.config.UFSWorkingMode ufsWorkingMode1 = o1.getUfsWorkingMode();
      elmevio.fileformat.types.config.UFSWorkingMode ufsWorkingMode2 = o2.getUfsWorkingMode();
      // Compares the two modes in a null-tolerant way, although create and the setter never let a
      // null be stored.
      if (ufsWorkingMode1 == null) {
        return ufsWorkingMode2 == null;
      }
      return ufsWorkingMode2 != null && ufsWorkingMode1.eq(ufsWorkingMode2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("ufsWorkingMode=");
      buffer.append((object) getUfsWorkingMode());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Computed once and cached: the mode's hash plus a fixed offset is XORed into TYPE_HASH. A
    /// zero result is replaced with TYPE_HASH, so zero keeps meaning not yet computed.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= ufsWorkingMode.GetHashCode() + -1097695134;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new UFSCompOptions.FieldTraverser(this);
    }

    public static UFSCompOptions.Constr constructor() {
      return new UFSCompOptions.Constr();
    }

    /// <summary>
    /// Gathers the working mode while the runtime builds an instance. next is 0 before the field is
    /// requested and 1 after, and isDone guards against finishing twice and against dispose running
    /// too early.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private elmevio.fileformat.types.config.UFSWorkingMode.Constr ufsWorkingModeConstrOrNull;

      private elmevio.fileformat.types.config.UFSWorkingMode ufsWorkingModeVal;

      public Constr() {
        next = 0;
        isDone = false;
        ufsWorkingModeConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new UFSCompOptions.Constr.FieldConstr(this);
      }

      public virtual UFSCompOptions dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return UFSCompOptions.create(ufsWorkingModeVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.config.UFSCompOptions.Constr owner;

        /// <summary>
        /// Finalizes the pending sub-constructor. At next 1, the UFSWorkingMode constructor is
        /// disposed into ufsWorkingModeVal and the reference is dropped. At next 0 there is nothing
        /// to do, and any larger value throws.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.ufsWorkingModeConstrOrNull);
              owner.ufsWorkingModeVal = owner.ufsWorkingModeConstrOrNull.dispose();
              owner.ufsWorkingModeConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// The first call returns the UFSWorkingMode constructor in untyped form and moves next to
        /// 1. A second call would first dispose that constructor and then throw, because index 1
        /// has no field.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.ufsWorkingModeConstrOrNull = elmevio.fileformat.types.config.UFSWorkingMode.constructor();
              result = owner.ufsWorkingModeConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// The working mode is neither optional nor defaulted, so skipping it always ends in a
        /// SchemaException.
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
        /// Accepts only after exactly one field request. The disposePrevious call here turns the
        /// working mode constructor into a value, which is why dispose must not run before done.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 1);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(UFSCompOptions.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-side counterpart of FieldConstr with the same indexing. Index 0 returns the working
    /// mode unwrapped, since it is a SchemaTraverser, and every other index throws.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.config.UFSCompOptions obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = obj.getUfsWorkingMode();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(UFSCompOptions obj) {
        this.obj = obj;
      }
    }
  }
}

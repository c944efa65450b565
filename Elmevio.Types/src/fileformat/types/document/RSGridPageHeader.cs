/*
 * Holds an immutable value pairing a bool flag named always with a required RSGridHeader. The set
 * methods return new instances, and equality and hashing combine both fields, with the hash cached
 * per instance. FieldTraverser exposes the flag at index 0 through an AlwaysTraverser that wraps
 * it as a simple bool, and the header at index 1 as its own traverser. Constr rebuilds the value
 * in that same two-field order: FieldConstr hands out a SimpleConstr for the flag and an
 * RSGridHeader constructor for the header, gathers the results, and dispose then passes them to
 * create.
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
  public class RSGridPageHeader : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSGridPageHeader";

    static RSGridPageHeader() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = 1054122627;

    /// <summary>
    /// Hash cache in which 0 means not computed yet. Fresh instances, including set-method copies,
    /// start at 0.
    /// </summary>
    private int hash;

    private readonly bool always;

    private readonly elmevio.fileformat.types.document.RSGridHeader header;

    /// <summary>
    /// Private, so every instance has gone through create or a set method and its header check.
    /// </summary>
    private RSGridPageHeader(bool always, elmevio.fileformat.types.document.RSGridHeader header) {
      hash = 0;
      this.always = always;
      this.header = header;
    }

    /// <summary>
    /// Only header is checked. Both bool values are accepted.
    /// </summary>
    public static elmevio.fileformat.types.document.RSGridPageHeader create(bool always, elmevio.fileformat.types.document.RSGridHeader header) {
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(header != null);
      return new RSGridPageHeader(always, header);
    }

    public virtual bool getAlways() {
      return always;
    }

    public virtual elmevio.fileformat.types.document.RSGridHeader getHeader() {
      return header;
    }

    /// <summary>
    /// Returns a new object with only the flag changed, leaving this one untouched.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSGridPageHeader setAlways(bool always) {
      schema.runtime.err.SchemaException.ensure(true);
      return new RSGridPageHeader(always, header);
    }

    /// <summary>
    /// Returns a new object with only header changed, after the same non-null check that create
    /// applies.
    /// </summary>
    public virtual elmevio.fileformat.types.document.RSGridPageHeader setHeader(elmevio.fileformat.types.document.RSGridHeader header) {
      schema.runtime.err.SchemaException.ensure(header != null);
      return new RSGridPageHeader(always, header);
    }

    public override bool Equals(object obj) {
      return obj is RSGridPageHeader && eq((RSGridPageHeader) obj);
    }

    /// <summary>
    /// Compares the flag first and then the header through RSGridHeader.eq. The same-reference case
    /// returns true without comparing fields.
    /// </summary>
    public virtual bool eq(RSGridPageHeader obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqAlways(this, obj) && eqHeader(this, obj);
    }

    private static bool eqAlways(elmevio.fileformat.types.document.RSGridPageHeader o1, elmevio.fileformat.types.document.RSGridPageHeader o2) {
      return o1.getAlways() == o2.getAlways();
    }

    /// <summary>
    /// A null on both sides counts as equal and a null on one side as unequal, so RSGridHeader.eq
    /// is reached only with two non-null headers.
    /// </summary>
    private static bool eqHeader(elmevio.fileformat.types.document.RSGridPageHeader o1, elmevio.fileformat.types.document.RSGridPageHeader o2) {
      elmevio.fileformat.types.document.RSGridHeader header1 = o1.getHeader();
      elmevio.fileformat.types.document.RSGridHeader header2 = o2.getHeader();
      if (header1 == null) {
        return header2 == null;
      }
      return header2 != null && header1.eq(header2);
    }

    /// <summary>
    /// Renders text such as {always=true, header=...}, with the header formatted by its own
    /// ToString.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("always=");
      buffer.append(getAlways());
      buffer.append(", ");
      buffer.append("header=");
      buffer.append((object) getHeader());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// The flag adds one of two fixed constants, chosen by its value, instead of a numeric value.
    /// The header adds its hash plus a fixed offset. A combined result of 0 is replaced by the type
    /// seed, because a stored 0 would look like an empty cache and force a recompute on every call.
    /// header is used without a null test, relying on the checks at creation.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= !always ? -1555946336 : 1555946335;
        h ^= header.GetHashCode() + 1749232605;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Reports this value as a struct, so the schema runtime reads it through schemaStructTrav.
    /// </summary>
    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new RSGridPageHeader.FieldTraverser(this);
    }

    public static RSGridPageHeader.Constr constructor() {
      return new RSGridPageHeader.Constr();
    }

    /// <summary>
    /// Assembles the flag and then the header. next counts the fields opened so far, the
    /// ConstrOrNull fields hold the part being filled, and the Val fields keep the finished parts.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      private schema.runtime.accessors.constructors.SimpleConstr alwaysConstrOrNull;

      private elmevio.fileformat.types.document.RSGridHeader.Constr headerConstrOrNull;

      private bool alwaysVal;

      private elmevio.fileformat.types.document.RSGridHeader headerVal;

      public Constr() {
        next = 0;
        isDone = false;
        alwaysConstrOrNull = null;
        headerConstrOrNull = null;
      }

      /// <summary>
      /// Each call wraps this Constr in a new FieldConstr, but all of them share one set of
      /// counters and values.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSGridPageHeader.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Allowed only after done. The collected values go through create, which checks header
      /// again.
      /// </summary>
      public virtual RSGridPageHeader dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return RSGridPageHeader.create(alwaysVal, headerVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.document.RSGridPageHeader.Constr owner;

        /// <summary>
        /// Closes the most recently opened field, located at next minus 1. When next is 0 there is
        /// nothing to close. When next is 1, the flag's SimpleConstr is disposed and unwrapped with
        /// asBool. When next is 2, the header constructor is disposed. A larger index fails.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.alwaysConstrOrNull);
              owner.alwaysVal = owner.alwaysConstrOrNull.dispose().asBool();
              owner.alwaysConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.headerConstrOrNull);
              owner.headerVal = owner.headerConstrOrNull.dispose();
              owner.headerConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finishes the pending field before opening the next one. Because next is bumped before
        /// the switch, a third call closes the header, sets next to 3 and then fails in the default
        /// branch.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              // The flag is a plain bool, so it is built through a generic SimpleConstr instead of
              // a typed one.
              owner.alwaysConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.alwaysConstrOrNull;
              break;
            case 1 :
              owner.headerConstrOrNull = elmevio.fileformat.types.document.RSGridHeader.constructor();
              result = owner.headerConstrOrNull.asUntyped();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Both fields are required: the previous field is closed and next advanced, but the call
        /// still fails.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Neither field has a default, so this call fails on every use.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires both fields to have been opened and no earlier done. With next at 2,
        /// disposePrevious closes the header and isDone is set, which makes Constr.dispose valid. A
        /// repeated done fails.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 2);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(RSGridPageHeader.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Reads an existing instance by field index, in the same order Constr uses.
    /// </summary>
    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.document.RSGridPageHeader obj;

      /// <summary>
      /// Index 0 creates a new AlwaysTraverser for the flag on each call, index 1 returns the
      /// stored header directly, and any other index fails.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new RSGridPageHeader.FieldTraverser.AlwaysTraverser(this);
            break;
          case 1 :
            result = obj.getHeader();
            break;
          default :
            throw schema.runtime.err.SchemaException.err();
        }
        return result;
      }

      /// <summary>
      /// No field carries a default, so false is returned for every index.
      /// </summary>
      public override bool isDefault(int fieldIndex) {
        return false;
      }

      public FieldTraverser(RSGridPageHeader obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Wraps the flag as a simple bool value, reading it from the owner's object at the moment of
      /// the call.
      /// </summary>
      public class AlwaysTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSGridPageHeader.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getAlways());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public AlwaysTraverser(RSGridPageHeader.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

/*
 * Holds an immutable set of six display options: five booleans and one SeparateUFN that must be
 * non-null. Values come from `create`, the copy-on-write setters, or the `Constr` builder. Schema
 * readers see the values through `FieldTraverser`. One field order is shared by the constructor
 * parameters, the builder indexes and the traverser indexes: showUFName 0, separateUFN 1,
 * separateOther 2, ufnFirst 3, validOnly 4, showOther 5. The boolean fields pass through
 * SimpleConstr when built and through small wrapper traversers that yield a boolean SimpleVal when
 * read. SeparateUFN uses its own builder and is returned as its own traverser.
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
  public class ShowUFNames : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Assigned in the static constructor to the same object as `MetaSchemaConfiguration.SCHEMA`.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ShowUFNames";

    static ShowUFNames() {
      SCHEMA = elmevio.fileformat.types.config.MetaSchemaConfiguration.SCHEMA;
    }

    private const int TYPE_HASH = 598848890;

    /// <summary>
    /// Cached hash code; 0 means not yet computed, and `GetHashCode` never stores 0.
    /// </summary>
    private int hash;

    private readonly bool showUFName;

    private readonly elmevio.fileformat.types.config.SeparateUFN separateUFN;

    private readonly bool separateOther;

    private readonly bool ufnFirst;

    private readonly bool validOnly;

    private readonly bool showOther;

    /// <summary>
    /// The parameter order here must match the field indexes used by the builder and the traverser;
    /// reordering one without the others would mix fields up.
    /// </summary>
    private ShowUFNames(bool showUFName, elmevio.fileformat.types.config.SeparateUFN separateUFN, bool separateOther, bool ufnFirst, bool validOnly, bool showOther) {
      hash = 0;
      this.showUFName = showUFName;
      this.separateUFN = separateUFN;
      this.separateOther = separateOther;
      this.ufnFirst = ufnFirst;
      this.validOnly = validOnly;
      this.showOther = showOther;
    }

    public static elmevio.fileformat.types.config.ShowUFNames create(bool showUFName, elmevio.fileformat.types.config.SeparateUFN separateUFN, bool separateOther, bool ufnFirst, bool validOnly, bool showOther) {
      schema.runtime.err.SchemaException.ensure(true);
      // `separateUFN` is the only reference field and the only argument here that can be null, so
      // this check alone rejects bad input.
      schema.runtime.err.SchemaException.ensure(separateUFN != null);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      schema.runtime.err.SchemaException.ensure(true);
      return new ShowUFNames(showUFName, separateUFN, separateOther, ufnFirst, validOnly, showOther);
    }

    public virtual bool getShowUFName() {
      return showUFName;
    }

    public virtual elmevio.fileformat.types.config.SeparateUFN getSeparateUFN() {
      return separateUFN;
    }

    public virtual bool getSeparateOther() {
      return separateOther;
    }

    public virtual bool getUfnFirst() {
      return ufnFirst;
    }

    public virtual bool getValidOnly() {
      return validOnly;
    }

    public virtual bool getShowOther() {
      return showOther;
    }

    /// <summary>
    /// Each setter copies the other five fields into a new instance and leaves the receiver
    /// unchanged; the new instance computes its hash afresh.
    /// </summary>
    public virtual elmevio.fileformat.types.config.ShowUFNames setShowUFName(bool showUFName) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ShowUFNames(showUFName, separateUFN, separateOther, ufnFirst, validOnly, showOther);
    }

    /// <summary>
    /// The only setter with a real precondition, so a null SeparateUFN cannot enter through this
    /// path either.
    /// </summary>
    public virtual elmevio.fileformat.types.config.ShowUFNames setSeparateUFN(elmevio.fileformat.types.config.SeparateUFN separateUFN) {
      schema.runtime.err.SchemaException.ensure(separateUFN != null);
      return new ShowUFNames(showUFName, separateUFN, separateOther, ufnFirst, validOnly, showOther);
    }

    public virtual elmevio.fileformat.types.config.ShowUFNames setSeparateOther(bool separateOther) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ShowUFNames(showUFName, separateUFN, separateOther, ufnFirst, validOnly, showOther);
    }

    public virtual elmevio.fileformat.types.config.ShowUFNames setUfnFirst(bool ufnFirst) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ShowUFNames(showUFName, separateUFN, separateOther, ufnFirst, validOnly, showOther);
    }

    public virtual elmevio.fileformat.types.config.ShowUFNames setValidOnly(bool validOnly) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ShowUFNames(showUFName, separateUFN, separateOther, ufnFirst, validOnly, showOther);
    }

    public virtual elmevio.fileformat.types.config.ShowUFNames setShowOther(bool showOther) {
      schema.runtime.err.SchemaException.ensure(true);
      return new ShowUFNames(showUFName, separateUFN, separateOther, ufnFirst, validOnly, showOther);
    }

    public override bool Equals(object obj) {
      // Rejects null and other types through the `is` test, then compares field by field.
      return obj is ShowUFNames && eq((ShowUFNames) obj);
    }

    public virtual bool eq(ShowUFNames obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Compares in field order and stops at the first mismatch. Booleans are compared with `==`
      // and separateUFN through `SeparateUFN.eq`.
      return eqShowUFName(this, obj) && eqSeparateUFN(this, obj) && eqSeparateOther(this, obj) && eqUfnFirst(this, obj) && eqValidOnly(this, obj) && eqShowOther(this, obj);
    }

    private static bool eqShowUFName(elmevio.fileformat.types.config.ShowUFNames o1, elmevio.fileformat.types.config.ShowUFNames o2) {
      return o1.getShowUFName() == o2.getShowUFName();
    }

    /// <summary>
    /// Two nulls are equal and null against non-null is unequal; otherwise the comparison is left
    /// to `SeparateUFN.eq`.
    /// </summary>
    private static bool eqSeparateUFN(elmevio.fileformat.types.config.ShowUFNames o1, elmevio.fileformat.types.config.ShowUFNames o2) {
      elmevio.fileformat.types.config.SeparateUFN separateUFN1 = o1.getSeparateUFN();
      elmevio.fileformat.types.config.SeparateUFN separateUFN2 = o2.getSeparateUFN();
      if (separateUFN1 == null) {
        return separateUFN2 == null;
      }
      return separateUFN2 != null && separateUFN1.eq(separateUFN2);
    }

    private static bool eqSeparateOther(elmevio.fileformat.types.config.ShowUFNames o1, elmevio.fileformat.types.config.ShowUFNames o2) {
      return o1.getSeparateOther() == o2.getSeparateOther();
    }

    private static bool eqUfnFirst(elmevio.fileformat.types.config.ShowUFNames o1, elmevio.fileformat.types.config.ShowUFNames o2) {
      return o1.getUfnFirst() == o2.getUfnFirst();
    }

    private static bool eqValidOnly(elmevio.fileformat.types.config.ShowUFNames o1, elmevio.fileformat.types.config.ShowUFNames o2) {
      return o1.getValidOnly() == o2.getValidOnly();
    }

    private static bool eqShowOther(elmevio.fileformat.types.config.ShowUFNames o1, elmevio.fileformat.types.config.ShowUFNames o2) {
      return o1.getShowOther() == o2.getShowOther();
    }

    public override string ToString() {
      // Produces `{showUFName=..., separateUFN=..., separateOther=..., ufnFirst=...,
      // validOnly=..., showOther=...}`. The booleans are appended through StringBuffer's boolean
      // overload, and separateUFN through its own string form.
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("showUFName=");
      buffer.append(getShowUFName());
      buffer.append(", ");
      buffer.append("separateUFN=");
      buffer.append((object) getSeparateUFN());
      buffer.append(", ");
      buffer.append("separateOther=");
      buffer.append(getSeparateOther());
      buffer.append(", ");
      buffer.append("ufnFirst=");
      buffer.append(getUfnFirst());
      buffer.append(", ");
      buffer.append("validOnly=");
      buffer.append(getValidOnly());
      buffer.append(", ");
      buffer.append("showOther=");
      buffer.append(getShowOther());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each boolean XORs in one of two constants, and the two are bitwise complements. For example,
    /// ~1297657014 equals -1297657015, so flipping showUFName flips every bit of its contribution.
    /// separateUFN adds its own hash plus an offset. A final 0 is replaced with TYPE_HASH so the
    /// cache sentinel stays distinct.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= !showUFName ? 1297657014 : -1297657015;
        h ^= separateUFN.GetHashCode() + -1701718390;
        h ^= !separateOther ? -1027024478 : 1027024477;
        h ^= !ufnFirst ? 200848892 : -200848893;
        h ^= !validOnly ? 346604935 : -346604936;
        h ^= !showOther ? 1154384188 : -1154384189;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsStruct() {
      return true;
    }

    public override schema.runtime.accessors.traversers.StructTraverser schemaStructTrav() {
      return new ShowUFNames.FieldTraverser(this);
    }

    public static ShowUFNames.Constr constructor() {
      return new ShowUFNames.Constr();
    }

    /// <summary>
    /// Tracks build progress. `next` is the index of the next field to hand out, the
    /// `*ConstrOrNull` fields hold the child builder still in progress, and the `*Val` fields hold
    /// finished values.
    /// </summary>
    public class Constr {
      private int next;

      private bool isDone;

      /// <summary>
      /// Boolean fields are built through SimpleConstr, and the result is read back with `asBool`
      /// when the field is finished.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr showUFNameConstrOrNull;

      private elmevio.fileformat.types.config.SeparateUFN.Constr separateUFNConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr separateOtherConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr ufnFirstConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr validOnlyConstrOrNull;

      private schema.runtime.accessors.constructors.SimpleConstr showOtherConstrOrNull;

      private bool showUFNameVal;

      private elmevio.fileformat.types.config.SeparateUFN separateUFNVal;

      private bool separateOtherVal;

      private bool ufnFirstVal;

      private bool validOnlyVal;

      private bool showOtherVal;

      public Constr() {
        next = 0;
        isDone = false;
        showUFNameConstrOrNull = null;
        separateUFNConstrOrNull = null;
        separateOtherConstrOrNull = null;
        ufnFirstConstrOrNull = null;
        validOnlyConstrOrNull = null;
        showOtherConstrOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ShowUFNames.Constr.FieldConstr(this);
      }

      /// <summary>
      /// Requires `done` to have run. The call goes through `create`, so a missing or null
      /// separateUFN is rejected there.
      /// </summary>
      public virtual ShowUFNames dispose() {
        schema.runtime.err.SchemaException.ensure(isDone);
        return ShowUFNames.create(showUFNameVal, separateUFNVal, separateOtherVal, ufnFirstVal, validOnlyVal, showOtherVal);
      }

      public class FieldConstr : schema.runtime.accessors.constructors.StructConstr {
        private elmevio.fileformat.types.config.ShowUFNames.Constr owner;

        /// <summary>
        /// Finishes the builder handed out last, at index `next - 1`. Boolean cases unwrap the
        /// SimpleConstr result with `asBool`, and case 1 stores the SeparateUFN built by its own
        /// builder. Index -1 means no field has been started.
        /// </summary>
        private void disposePrevious() {
          switch (owner.next - 1) {
            case -1 :
              break;
            case 0 :
              schema.runtime.err.SchemaException.errN(owner.showUFNameConstrOrNull);
              owner.showUFNameVal = owner.showUFNameConstrOrNull.dispose().asBool();
              owner.showUFNameConstrOrNull = null;
              break;
            case 1 :
              schema.runtime.err.SchemaException.errN(owner.separateUFNConstrOrNull);
              owner.separateUFNVal = owner.separateUFNConstrOrNull.dispose();
              owner.separateUFNConstrOrNull = null;
              break;
            case 2 :
              schema.runtime.err.SchemaException.errN(owner.separateOtherConstrOrNull);
              owner.separateOtherVal = owner.separateOtherConstrOrNull.dispose().asBool();
              owner.separateOtherConstrOrNull = null;
              break;
            case 3 :
              schema.runtime.err.SchemaException.errN(owner.ufnFirstConstrOrNull);
              owner.ufnFirstVal = owner.ufnFirstConstrOrNull.dispose().asBool();
              owner.ufnFirstConstrOrNull = null;
              break;
            case 4 :
              schema.runtime.err.SchemaException.errN(owner.validOnlyConstrOrNull);
              owner.validOnlyVal = owner.validOnlyConstrOrNull.dispose().asBool();
              owner.validOnlyConstrOrNull = null;
              break;
            case 5 :
              schema.runtime.err.SchemaException.errN(owner.showOtherConstrOrNull);
              owner.showOtherVal = owner.showOtherConstrOrNull.dispose().asBool();
              owner.showOtherConstrOrNull = null;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Finishes the previous field before starting the next one, so only one child builder is
        /// open at a time. Example: with next=2, this stores `separateUFNVal`, returns a fresh
        /// SimpleConstr for separateOther and sets next=3. Booleans return the SimpleConstr itself,
        /// while separateUFN returns its builder's untyped view.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr nextFieldConstr() {
          disposePrevious();
          int field = owner.next;
          owner.next = field + 1;
          schema.runtime.accessors.constructors.UntypedConstr result;
          switch (field) {
            case 0 :
              owner.showUFNameConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.showUFNameConstrOrNull;
              break;
            case 1 :
              owner.separateUFNConstrOrNull = elmevio.fileformat.types.config.SeparateUFN.constructor();
              result = owner.separateUFNConstrOrNull.asUntyped();
              break;
            case 2 :
              owner.separateOtherConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.separateOtherConstrOrNull;
              break;
            case 3 :
              owner.ufnFirstConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.ufnFirstConstrOrNull;
              break;
            case 4 :
              owner.validOnlyConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.validOnlyConstrOrNull;
              break;
            case 5 :
              owner.showOtherConstrOrNull = schema.runtime.accessors.constructors.SimpleConstr.create();
              result = owner.showOtherConstrOrNull;
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// All six fields are required, so a skip ends in a SchemaException after finishing the
        /// previous field.
        /// </summary>
        public override void skipNextOptField() {
          disposePrevious();
          owner.next = owner.next + 1;
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// No field has a default value, so this throws unconditionally.
        /// </summary>
        public override void skipNextDefField() {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Requires all six fields to have been requested (next == 6) and `done` not to have been
        /// called yet. It then finishes showOther (case 5) and unlocks `dispose`.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(!owner.isDone);
          schema.runtime.err.SchemaException.ensure(owner.next == 6);
          disposePrevious();
          owner.isDone = true;
        }

        public FieldConstr(ShowUFNames.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class FieldTraverser : schema.runtime.accessors.traversers.StructTraverser {
      private elmevio.fileformat.types.config.ShowUFNames obj;

      /// <summary>
      /// Index 1 returns the SeparateUFN object directly. The boolean indexes each return a new
      /// wrapper that reads the value from `obj` when asked. Any index outside 0 to 5 throws.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetField(int fieldIndex) {
        schema.runtime.accessors.traversers.SchemaTraverser result;
        switch (fieldIndex) {
          case 0 :
            result = new ShowUFNames.FieldTraverser.ShowUFNameTraverser(this);
            break;
          case 1 :
            result = obj.getSeparateUFN();
            break;
          case 2 :
            result = new ShowUFNames.FieldTraverser.SeparateOtherTraverser(this);
            break;
          case 3 :
            result = new ShowUFNames.FieldTraverser.UfnFirstTraverser(this);
            break;
          case 4 :
            result = new ShowUFNames.FieldTraverser.ValidOnlyTraverser(this);
            break;
          case 5 :
            result = new ShowUFNames.FieldTraverser.ShowOtherTraverser(this);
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

      public FieldTraverser(ShowUFNames obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Wraps the showUFName boolean for readers. `schemaIsSimple` returning true tells a reader
      /// to call `schemaSimpleTrav`, which reads the current value through the owning traverser.
      /// </summary>
      public class ShowUFNameTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.ShowUFNames.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getShowUFName());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ShowUFNameTraverser(ShowUFNames.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Same wrapper pattern as ShowUFNameTraverser, here for separateOther at field index 2.
      /// </summary>
      public class SeparateOtherTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.ShowUFNames.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getSeparateOther());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public SeparateOtherTraverser(ShowUFNames.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Same wrapper pattern, here for ufnFirst at field index 3.
      /// </summary>
      public class UfnFirstTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.ShowUFNames.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getUfnFirst());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public UfnFirstTraverser(ShowUFNames.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Same wrapper pattern, here for validOnly at field index 4.
      /// </summary>
      public class ValidOnlyTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.ShowUFNames.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getValidOnly());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ValidOnlyTraverser(ShowUFNames.FieldTraverser owner) {
          this.owner = owner;
        }
      }

      /// <summary>
      /// Same wrapper pattern, here for showOther at field index 5, the last field.
      /// </summary>
      public class ShowOtherTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.config.ShowUFNames.FieldTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createBool(owner.obj.getShowOther());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ShowOtherTraverser(ShowUFNames.FieldTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

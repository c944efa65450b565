/*
 * Holds an immutable choice between no clipboard and an RSClipboardOld payload, which the schema
 * runtime can both read and build. Readers call schemaVariantTrav, whose ChoiceTraverser reports
 * the variant name and the payload. Builders use Constr: through its ChoiceConstr they pick
 * exactly one variant, fill any nested payload constructor, call done, and then call dispose to
 * get the finished value. The none case is one shared instance.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.fileformat {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSClipboardOption : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Assigned once in the static constructor from the meta schema that
    /// elmevio.fileformat.MetaSchemaElmevioGrs exposes.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSClipboardOption";

    static RSClipboardOption() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -1965093590;

    /// <summary>
    /// Lazily cached by GetHashCode, where 0 means not yet computed.
    /// </summary>
    private int hash;

    /// <summary>
    /// createNone returns this single instance, so repeated none values hit the reference check in
    /// eq.
    /// </summary>
    private static readonly RSClipboardOption CONST_NONE = new RSClipboardOption(0);

    /// <summary>
    /// The factories set 0 for none and 1 for clipboard.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Null only in the none case.
    /// </summary>
    private readonly object value;

    private RSClipboardOption(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private RSClipboardOption(int variant, object value) {
      hash = 0;
      // Rejecting a null payload means the clipboard case always has a value, which the cast in
      // asClipboard and the ToString text depend on.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.fileformat.RSClipboardOption createNone() {
      return CONST_NONE;
    }

    public static elmevio.fileformat.RSClipboardOption createClipboard(elmevio.fileformat.types.clipboard.RSClipboardOld value) {
      return new RSClipboardOption(1, value);
    }

    public virtual bool isNone() {
      return variant == 0;
    }

    public virtual bool isClipboard() {
      return variant == 1;
    }

    public virtual elmevio.fileformat.types.clipboard.RSClipboardOld asClipboard() {
      // Calling this on a none value throws SchemaException, so check isClipboard first.
      schema.runtime.err.SchemaException.ensure(isClipboard());
      return (elmevio.fileformat.types.clipboard.RSClipboardOld) value;
    }

    public virtual void match() {
      if (!isNone() && !isClipboard()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Unlike match, this also casts out the clipboard payload.
    /// </summary>
    public virtual void matchUnpack() {
      if (isNone()) {
      } else if (isClipboard()) {
        asClipboard();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isNone()) {
        name = "none";
      } else if (isClipboard()) {
        name = new java.lang.StringBuffer().append("clipboard(").append((object) asClipboard()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RSClipboardOption obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Two none values compare equal because both payloads are null, while clipboard values defer
      // to the payload's Equals.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RSClipboardOption && eq((RSClipboardOption) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Variant 0 gives 0*(-79)+1601 = 1601, which is XORed with TYPE_HASH. Variant 1 gives
        // 1*(-78)+1601 = 1523, which is XORed with the payload hash.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A computed zero is replaced, because 0 marks the cache as empty and would otherwise
        // force a recompute on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new RSClipboardOption.ChoiceTraverser(this);
    }

    public static RSClipboardOption.Constr constructor() {
      return new RSClipboardOption.Constr();
    }

    public class Constr {
      /// <summary>
      /// Stays -1 until a variant name is accepted, then becomes 0 for none or 1 for clipboard.
      /// </summary>
      private int chosen;

      private elmevio.fileformat.types.clipboard.RSClipboardOld.Constr clipboardConstr;

      private elmevio.fileformat.RSClipboardOption resultOrNull;

      public Constr() {
        chosen = -1;
        clipboardConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSClipboardOption.Constr.ChoiceConstr(this);
      }

      public virtual RSClipboardOption dispose() {
        // resultOrNull is set only by ChoiceConstr.done, so dispose must come after done.
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.RSClipboardOption.Constr owner;

        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          // A constructor takes one variant choice, so a second call to either choice method fails
          // here.
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          // Returns the nested clipboard constructor untyped, and the caller must complete it
          // before done pulls its result.
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "clipboard")) {
            owner.chosen = 1;
            owner.clipboardConstr = elmevio.fileformat.types.clipboard.RSClipboardOld.constructor();
            result = owner.clipboardConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          // The none variant carries no payload, so it is chosen without a nested constructor.
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "none")) {
            owner.chosen = 0;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        public override void done() {
          // done may run once, because a second call would find the result already set.
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.RSClipboardOption.createNone();
              break;
            case 1 :
              // Disposing the nested constructor at this point takes its finished RSClipboardOld
              // as the payload.
              owner.resultOrNull = elmevio.fileformat.RSClipboardOption.createClipboard(owner.clipboardConstr.dispose());
              break;
            default :
              // Reached when no variant name was ever chosen, because chosen is still -1.
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(RSClipboardOption.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.RSClipboardOption obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isNone()) {
          // The none case has no payload to traverse, so null is returned.
          value = null;
        } else if (obj.isClipboard()) {
          value = obj.asClipboard();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      public override string getVariantName() {
        string name;
        if (obj.isNone()) {
          name = "none";
        } else if (obj.isClipboard()) {
          name = "clipboard";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(RSClipboardOption obj) {
        this.obj = obj;
      }
    }
  }
}

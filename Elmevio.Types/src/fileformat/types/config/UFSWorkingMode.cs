/*
 * Represents a working mode as an immutable tagged choice among five variants. Four variants carry
 * no payload and are held as shared singletons; the custom variant carries a CustomOptions value.
 * An integer tag from 0 to 4 selects the variant, and every query, the string form, equality and
 * hashing branch on it. The nested Constr and its ChoiceConstr build a value step by step from
 * variant names, and ChoiceTraverser exposes an existing value by the same names, so the two name
 * sets must agree for a value to read back as it was written.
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
  public class UFSWorkingMode : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Copied from MetaSchemaConfiguration in the static constructor rather than built here, as
    /// VisualFlags does too.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "UFSWorkingMode";

    static UFSWorkingMode() {
      SCHEMA = elmevio.fileformat.types.config.MetaSchemaConfiguration.SCHEMA;
    }

    private const int TYPE_HASH = 539744050;

    /// <summary>
    /// Lazily cached hash code, where zero means not yet computed; GetHashCode therefore never
    /// stores a computed zero.
    /// </summary>
    private int hash;

    /// <summary>
    /// Payload-less variants are single shared instances, so createFullEdit and its siblings return
    /// the same object on every call.
    /// </summary>
    private static readonly UFSWorkingMode CONST_FULLEDIT = new UFSWorkingMode(0);

    private static readonly UFSWorkingMode CONST_WITHREADY = new UFSWorkingMode(1);

    private static readonly UFSWorkingMode CONST_READONLY = new UFSWorkingMode(2);

    private static readonly UFSWorkingMode CONST_ONLYUFN = new UFSWorkingMode(3);

    /// <summary>
    /// Tag from 0 to 4: fullEdit, withReady, readOnly, onlyUFN, custom. Only the private
    /// constructors set it.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Payload for the custom variant; null for the four fixed variants.
    /// </summary>
    private readonly object value;

    private UFSWorkingMode(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Used only by createCustom. A null payload fails the ensure check, so a custom value always
    /// carries options.
    /// </summary>
    private UFSWorkingMode(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.fileformat.types.config.UFSWorkingMode createFullEdit() {
      return CONST_FULLEDIT;
    }

    public static elmevio.fileformat.types.config.UFSWorkingMode createWithReady() {
      return CONST_WITHREADY;
    }

    public static elmevio.fileformat.types.config.UFSWorkingMode createReadOnly() {
      return CONST_READONLY;
    }

    public static elmevio.fileformat.types.config.UFSWorkingMode createOnlyUFN() {
      return CONST_ONLYUFN;
    }

    /// <summary>
    /// Allocates a new instance on each call, unlike the fixed variants, so two custom values match
    /// only through eq comparing their options, not by reference.
    /// </summary>
    public static elmevio.fileformat.types.config.UFSWorkingMode createCustom(elmevio.fileformat.types.config.CustomOptions value) {
      return new UFSWorkingMode(4, value);
    }

    public virtual bool isFullEdit() {
      return variant == 0;
    }

    public virtual bool isWithReady() {
      return variant == 1;
    }

    public virtual bool isReadOnly() {
      return variant == 2;
    }

    public virtual bool isOnlyUFN() {
      return variant == 3;
    }

    public virtual bool isCustom() {
      return variant == 4;
    }

    /// <summary>
    /// Fails the ensure check unless the tag is 4, so callers test isCustom first.
    /// </summary>
    public virtual elmevio.fileformat.types.config.CustomOptions asCustom() {
      schema.runtime.err.SchemaException.ensure(isCustom());
      return (elmevio.fileformat.types.config.CustomOptions) value;
    }

    /// <summary>
    /// Throws through Err.errM for a tag outside 0 to 4; with the tags the constructors set, every
    /// value passes.
    /// </summary>
    public virtual void match() {
      if (!isFullEdit() && !isWithReady() && !isReadOnly() && !isOnlyUFN() && !isCustom()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isFullEdit()) {
      } else if (isWithReady()) {
      } else if (isReadOnly()) {
      } else if (isOnlyUFN()) {
      } else if (isCustom()) {
        // Called for its ensure check on the payload; the returned options are discarded.
        asCustom();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isFullEdit()) {
        name = "fullEdit";
      } else if (isWithReady()) {
        name = "withReady";
      } else if (isReadOnly()) {
        name = "readOnly";
      } else if (isOnlyUFN()) {
        name = "onlyUFN";
      } else if (isCustom()) {
        // Embeds the options' own string form, giving text such as custom(...).
        name = new java.lang.StringBuffer().append("custom(").append((object) asCustom()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(UFSWorkingMode obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Needs the same tag and equal payloads compared with Equals. Two fixed variants with the
      // same tag match because both payloads are null.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is UFSWorkingMode && eq((UFSWorkingMode) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Spreads the tag before mixing: fullEdit gives 0*(0-79)+1601 = 1601, withReady 1523,
        // readOnly 1447, onlyUFN 1373, and custom 4*(4-79)+1601 = 1301.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          // A string payload is hashed through StringImpl.hashCode; any other payload, such as
          // CustomOptions, uses its own GetHashCode.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A computed zero is replaced by TYPE_HASH so the cache never stays at its
        // not-yet-computed value.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new UFSWorkingMode.ChoiceTraverser(this);
    }

    public static UFSWorkingMode.Constr constructor() {
      return new UFSWorkingMode.Constr();
    }

    /// <summary>
    /// Builder used in this order: get a ChoiceConstr through asUntyped, pick one variant by name,
    /// call done, then call dispose for the result.
    /// </summary>
    public class Constr {
      /// <summary>
      /// Chosen tag, -1 until a variant name has been given.
      /// </summary>
      private int chosen;

      private elmevio.fileformat.types.config.CustomOptions.Constr customConstr;

      private elmevio.fileformat.types.config.UFSWorkingMode resultOrNull;

      public Constr() {
        chosen = -1;
        customConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new UFSWorkingMode.Constr.ChoiceConstr(this);
      }

      public virtual UFSWorkingMode dispose() {
        // Expects done to have run, since only done sets resultOrNull.
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.config.UFSWorkingMode.Constr owner;

        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          // A variant may be chosen once per builder; a second choice fails this check.
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          // Only custom has a payload, so it is the only name accepted here. The caller must fill
          // the returned nested constructor before done.
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "custom")) {
            owner.chosen = 4;
            owner.customConstr = elmevio.fileformat.types.config.CustomOptions.constructor();
            result = owner.customConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Covers the four payload-less variants. Any name other than these four throws.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "fullEdit")) {
            owner.chosen = 0;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "withReady")) {
            owner.chosen = 1;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "readOnly")) {
            owner.chosen = 2;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "onlyUFN")) {
            owner.chosen = 3;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        public override void done() {
          // Guards against building twice from one builder.
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.config.UFSWorkingMode.createFullEdit();
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.config.UFSWorkingMode.createWithReady();
              break;
            case 2 :
              owner.resultOrNull = elmevio.fileformat.types.config.UFSWorkingMode.createReadOnly();
              break;
            case 3 :
              owner.resultOrNull = elmevio.fileformat.types.config.UFSWorkingMode.createOnlyUFN();
              break;
            case 4 :
              // Disposes the nested CustomOptions builder at this point, so that builder must be
              // complete before done is called.
              owner.resultOrNull = elmevio.fileformat.types.config.UFSWorkingMode.createCustom(owner.customConstr.dispose());
              break;
            // Reached when no variant name was given, since chosen is still -1.
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(UFSWorkingMode.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.config.UFSWorkingMode obj;

      /// <summary>
      /// Returns null for the four payload-less variants and the CustomOptions value itself for
      /// custom, which the schema runtime then traverses as a nested value.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isFullEdit()) {
          value = null;
        } else if (obj.isWithReady()) {
          value = null;
        } else if (obj.isReadOnly()) {
          value = null;
        } else if (obj.isOnlyUFN()) {
          value = null;
        } else if (obj.isCustom()) {
          value = obj.asCustom();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// These names must stay identical to the ones ChoiceConstr accepts, or a value exported by
      /// name will not rebuild.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isFullEdit()) {
          name = "fullEdit";
        } else if (obj.isWithReady()) {
          name = "withReady";
        } else if (obj.isReadOnly()) {
          name = "readOnly";
        } else if (obj.isOnlyUFN()) {
          name = "onlyUFN";
        } else if (obj.isCustom()) {
          name = "custom";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(UFSWorkingMode obj) {
        this.obj = obj;
      }
    }
  }
}

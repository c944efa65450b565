/*
 * Stores a line spacing as one of three variants: a multiple kept as a boxed double, or an
 * accurate or atLeast Length. The payload sits in a single object field tagged by an int variant,
 * and each as accessor checks the tag before casting. ToString, equality and a lazily cached hash
 * all read that tag and payload pair. ChoiceTraverser gives a generic traversal the active name
 * and payload, wrapping the double in MultipleTraverser. Constr rebuilds a value:
 * typedVariantConstr picks the variant and returns a sub-constructor to fill, done builds the
 * result from it, and dispose returns it.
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
  public class RSLineSpacing : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSLineSpacing";

    static RSLineSpacing() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -417526610;

    /// <summary>
    /// Cache for GetHashCode. Zero means not yet computed, which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    /// <summary>
    /// 0 is multiple, 1 is accurate and 2 is atLeast; the tag decides how value is cast.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Holds a java.lang.Double for multiple and a Length for the other two variants; the
    /// constructor ensures it is not null.
    /// </summary>
    private readonly object value;

    private RSLineSpacing(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    /// <summary>
    /// Boxes the double so it fits the shared object field; asMultiple unboxes it with doubleValue.
    /// </summary>
    public static elmevio.fileformat.types.document.RSLineSpacing createMultiple(double value) {
      return new RSLineSpacing(0, new java.lang.Double(value));
    }

    public static elmevio.fileformat.types.document.RSLineSpacing createAccurate(elmevio.fileformat.types.@base.Length value) {
      return new RSLineSpacing(1, value);
    }

    public static elmevio.fileformat.types.document.RSLineSpacing createAtLeast(elmevio.fileformat.types.@base.Length value) {
      return new RSLineSpacing(2, value);
    }

    public virtual bool isMultiple() {
      return variant == 0;
    }

    /// <summary>
    /// The variant is checked with ensure before value is cast to java.lang.Double, because for the
    /// other variants value holds a Length.
    /// </summary>
    public virtual double asMultiple() {
      schema.runtime.err.SchemaException.ensure(isMultiple());
      return ((java.lang.Double) value).doubleValue();
    }

    public virtual bool isAccurate() {
      return variant == 1;
    }

    public virtual elmevio.fileformat.types.@base.Length asAccurate() {
      schema.runtime.err.SchemaException.ensure(isAccurate());
      return (elmevio.fileformat.types.@base.Length) value;
    }

    public virtual bool isAtLeast() {
      return variant == 2;
    }

    public virtual elmevio.fileformat.types.@base.Length asAtLeast() {
      schema.runtime.err.SchemaException.ensure(isAtLeast());
      return (elmevio.fileformat.types.@base.Length) value;
    }

    public virtual void match() {
      if (!isMultiple() && !isAccurate() && !isAtLeast()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Works like match, but also calls the active variant's accessor and discards the result, so
    /// that accessor's check and cast run too.
    /// </summary>
    public virtual void matchUnpack() {
      if (isMultiple()) {
        asMultiple();
      } else if (isAccurate()) {
        asAccurate();
      } else if (isAtLeast()) {
        asAtLeast();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Prints the variant name with its payload in parentheses, so createMultiple(1.5) gives
    /// multiple(1.5). The Length variants use the Length's own ToString.
    /// </summary>
    public override string ToString() {
      string name;
      if (isMultiple()) {
        name = new java.lang.StringBuffer().append("multiple(").append(asMultiple()).append(")").ToString();
      } else if (isAccurate()) {
        name = new java.lang.StringBuffer().append("accurate(").append((object) asAccurate()).append(")").ToString();
      } else if (isAtLeast()) {
        name = new java.lang.StringBuffer().append("atLeast(").append((object) asAtLeast()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// After the null and identity shortcuts, two values are equal only when the variants match and
    /// the payloads compare equal with Equals.
    /// </summary>
    public virtual bool eq(RSLineSpacing obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RSLineSpacing && eq((RSLineSpacing) obj);
    }

    /// <summary>
    /// Computed once and cached. The variant is spread by variant * (variant - 79) + 1601 and XORed
    /// with the payload's hash, using StringImpl.hashCode for strings. For accurate this is 1 * -78
    /// + 1601 = 1523, then 1523 ^ the Length's hash. A result of 0 is replaced by TYPE_HASH so the
    /// cache never stays at its unset marker.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new RSLineSpacing.ChoiceTraverser(this);
    }

    public static RSLineSpacing.Constr constructor() {
      return new RSLineSpacing.Constr();
    }

    /// <summary>
    /// Builds an RSLineSpacing from a named variant. Chosen starts at -1, typedVariantConstr
    /// creates exactly one of the three sub-constructors, and done reads it back.
    /// </summary>
    public class Constr {
      private int chosen;

      private schema.runtime.accessors.constructors.SimpleConstr multipleConstr;

      private elmevio.fileformat.types.@base.Length.Constr accurateConstr;

      private elmevio.fileformat.types.@base.Length.Constr atLeastConstr;

      private elmevio.fileformat.types.document.RSLineSpacing resultOrNull;

      public Constr() {
        chosen = -1;
        multipleConstr = null;
        accurateConstr = null;
        atLeastConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSLineSpacing.Constr.ChoiceConstr(this);
      }

      public virtual RSLineSpacing dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.document.RSLineSpacing.Constr owner;

        /// <summary>
        /// The ensure on chosen == -1 allows one choice per constructor. It returns the
        /// sub-constructor the caller must fill before done: a SimpleConstr for multiple or a
        /// Length constructor for the others. Unknown names throw.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "multiple")) {
            owner.chosen = 0;
            owner.multipleConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.multipleConstr;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "accurate")) {
            owner.chosen = 1;
            owner.accurateConstr = elmevio.fileformat.types.@base.Length.constructor();
            result = owner.accurateConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "atLeast")) {
            owner.chosen = 2;
            owner.atLeastConstr = elmevio.fileformat.types.@base.Length.constructor();
            result = owner.atLeastConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Every variant carries a payload, so the untyped form always throws.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          throw schema.runtime.err.SchemaException.err();
        }

        /// <summary>
        /// Disposes the sub-constructor picked earlier and wraps its result, reading multiple's
        /// SimpleConstr result with asDouble. With no variant chosen, chosen is -1 and the default
        /// branch throws; a second call fails the ensure on resultOrNull.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSLineSpacing.createMultiple(owner.multipleConstr.dispose().asDouble());
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSLineSpacing.createAccurate(owner.accurateConstr.dispose());
              break;
            case 2 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSLineSpacing.createAtLeast(owner.atLeastConstr.dispose());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(RSLineSpacing.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.document.RSLineSpacing obj;

      /// <summary>
      /// A Length payload is returned as its own traverser, but the double has no traverser, so
      /// MultipleTraverser wraps it as a simple value.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isMultiple()) {
          value = new RSLineSpacing.ChoiceTraverser.MultipleTraverser(this);
        } else if (obj.isAccurate()) {
          value = obj.asAccurate();
        } else if (obj.isAtLeast()) {
          value = obj.asAtLeast();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// These names must match the strings typedVariantConstr accepts and ToString prints.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isMultiple()) {
          name = "multiple";
        } else if (obj.isAccurate()) {
          name = "accurate";
        } else if (obj.isAtLeast()) {
          name = "atLeast";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(RSLineSpacing obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Reads the double from the outer ChoiceTraverser's object on each schemaSimpleTrav call
      /// instead of holding its own copy.
      /// </summary>
      public class MultipleTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSLineSpacing.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createDouble(owner.obj.asMultiple());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public MultipleTraverser(RSLineSpacing.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

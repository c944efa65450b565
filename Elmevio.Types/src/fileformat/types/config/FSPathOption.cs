/*
 * Holds an immutable choice between no path (variant 0, named none) and one FSPath (variant 1,
 * named path), which schema code sees as a variant. createNone returns one shared instance, and
 * createPath wraps a non-null FSPath. Constr and its ChoiceConstr build a value in the order
 * variant name, then done, then dispose. ChoiceTraverser reports the chosen name and, for path,
 * the FSPath itself. Equality compares the variant number and the held value, and the hash is
 * computed once and cached.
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
  public class FSPathOption : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "FSPathOption";

    static FSPathOption() {
      SCHEMA = elmevio.fileformat.types.config.MetaSchemaConfiguration.SCHEMA;
    }

    private const int TYPE_HASH = 39481767;

    /// <summary>
    /// Zero means the hash has not been computed yet.
    /// </summary>
    private int hash;

    /// <summary>
    /// The only none instance; every createNone call returns it, so any two none values are also
    /// the same reference.
    /// </summary>
    private static readonly FSPathOption CONST_NONE = new FSPathOption(0);

    /// <summary>
    /// 0 for none and 1 for path; the is/as methods and both nested classes test these numbers.
    /// </summary>
    private readonly int variant;

    private readonly object value;

    private FSPathOption(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// The value must not be null, so a path option always holds an FSPath.
    /// </summary>
    private FSPathOption(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.fileformat.types.config.FSPathOption createNone() {
      return CONST_NONE;
    }

    public static elmevio.fileformat.types.config.FSPathOption createPath(elmevio.fileformat.types.config.FSPath value) {
      return new FSPathOption(1, value);
    }

    public virtual bool isNone() {
      return variant == 0;
    }

    public virtual bool isPath() {
      return variant == 1;
    }

    /// <summary>
    /// Throws unless this is the path variant.
    /// </summary>
    public virtual elmevio.fileformat.types.config.FSPath asPath() {
      schema.runtime.err.SchemaException.ensure(isPath());
      return (elmevio.fileformat.types.config.FSPath) value;
    }

    /// <summary>
    /// Checks that the variant is one of the two known ones and throws otherwise.
    /// </summary>
    public virtual void match() {
      if (!isNone() && !isPath()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Runs the same check as match, but for path it also calls asPath, which repeats the variant
    /// check.
    /// </summary>
    public virtual void matchUnpack() {
      if (isNone()) {
      } else if (isPath()) {
        asPath();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Gives none, or path({path=...}) using FSPath's own text.
    /// </summary>
    public override string ToString() {
      string name;
      if (isNone()) {
        name = "none";
      } else if (isPath()) {
        name = new java.lang.StringBuffer().append("path(").append((object) asPath()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Equal when the variant numbers match and the held values are equal; two none values both
    /// hold null and so compare equal.
    /// </summary>
    public virtual bool eq(FSPathOption obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is FSPathOption && eq((FSPathOption) obj);
    }

    /// <summary>
    /// For none: 0*(0-79)+1601 = 1601, which is XORed with TYPE_HASH. For path: 1*(1-79)+1601 =
    /// 1523, which is XORed with the FSPath's hash. A result of 0 is replaced by TYPE_HASH so the
    /// cache is not recomputed.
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
      return new FSPathOption.ChoiceTraverser(this);
    }

    public static FSPathOption.Constr constructor() {
      return new FSPathOption.Constr();
    }

    public class Constr {
      /// <summary>
      /// Stays -1 until a variant name is given, then becomes 0 for none or 1 for path.
      /// </summary>
      private int chosen;

      private elmevio.fileformat.types.config.FSPath.Constr pathConstr;

      private elmevio.fileformat.types.config.FSPathOption resultOrNull;

      public Constr() {
        chosen = -1;
        pathConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new FSPathOption.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Throws unless done has produced a result.
      /// </summary>
      public virtual FSPathOption dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.config.FSPathOption.Constr owner;

        /// <summary>
        /// Only path carries a value, so only it gets a nested FSPath constructor here. Any other
        /// name throws, and a second choice fails the chosen == -1 check.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "path")) {
            owner.chosen = 1;
            owner.pathConstr = elmevio.fileformat.types.config.FSPath.constructor();
            result = owner.pathConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Only none is accepted here, because it carries no value.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "none")) {
            owner.chosen = 0;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Builds the result exactly once. For path it finishes the nested FSPath constructor,
        /// whose dispose throws unless that constructor's own done ran. Calling done before any
        /// variant is chosen hits the default case and throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.config.FSPathOption.createNone();
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.config.FSPathOption.createPath(owner.pathConstr.dispose());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(FSPathOption.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.config.FSPathOption obj;

      /// <summary>
      /// Returns null for none, which has no value, and the FSPath for path.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isNone()) {
          value = null;
        } else if (obj.isPath()) {
          value = obj.asPath();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      public override string getVariantName() {
        string name;
        if (obj.isNone()) {
          name = "none";
        } else if (obj.isPath()) {
          name = "path";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(FSPathOption obj) {
        this.obj = obj;
      }
    }
  }
}

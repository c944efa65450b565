/*
 * Models a chart series colour as one of two choices: the shared default instance with no payload,
 * or a custom choice carrying a non-null string. The integer variant, 0 for default and 1 for
 * custom, drives every query, equality, the hash code, ToString and both traversers. Constr with
 * its ChoiceConstr rebuilds a value for the schema runtime. One variant is picked by name, the
 * custom string is read through a SimpleConstr, and done stores the result that dispose returns.
 * ChoiceTraverser exposes the chosen name and, for custom only, the string as a simple value.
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
  public class RSChartSerieColor : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSChartSerieColor";

    static RSChartSerieColor() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -614574780;

    /// <summary>
    /// Cached hash code. Zero means it has not been computed yet, which is why GetHashCode never
    /// stores zero.
    /// </summary>
    private int hash;

    /// <summary>
    /// The default choice carries no value, so one shared instance serves every createDefault call.
    /// </summary>
    private static readonly RSChartSerieColor CONST_DEFAULT = new RSChartSerieColor(0);

    private readonly int variant;

    private readonly object value;

    private RSChartSerieColor(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Used for the variant that carries data. A null payload fails here, so every custom value
    /// holds a string.
    /// </summary>
    private RSChartSerieColor(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.fileformat.types.document.RSChartSerieColor createDefault() {
      return CONST_DEFAULT;
    }

    public static elmevio.fileformat.types.document.RSChartSerieColor createCustom(string value) {
      return new RSChartSerieColor(1, value);
    }

    public virtual bool isDefault() {
      return variant == 0;
    }

    public virtual bool isCustom() {
      return variant == 1;
    }

    /// <summary>
    /// Only valid for the custom variant. On the default variant the ensure check fails rather than
    /// returning null.
    /// </summary>
    public virtual string asCustom() {
      schema.runtime.err.SchemaException.ensure(isCustom());
      return (string) value;
    }

    /// <summary>
    /// Only checks that the variant is one of the two known choices. matchUnpack additionally reads
    /// the custom payload through asCustom.
    /// </summary>
    public virtual void match() {
      if (!isDefault() && !isCustom()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isDefault()) {
      } else if (isCustom()) {
        asCustom();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Produces "default" or "custom(x)" with the stored string in place of x. The same names are
    /// the ones ChoiceConstr accepts.
    /// </summary>
    public override string ToString() {
      string name;
      if (isDefault()) {
        name = "default";
      } else if (isCustom()) {
        name = new java.lang.StringBuffer().append("custom(").append(asCustom()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RSChartSerieColor obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Requires the same variant and equal payloads. Two default values both have a null payload
      // and compare equal, while custom values compare their strings with Equals.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RSChartSerieColor && eq((RSChartSerieColor) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Mixes the variant into a small base value: default gives 0*(0-79)+1601 = 1601, and
        // custom gives 1*(1-79)+1601 = 1523. It then XORs in the payload's hash, or TYPE_HASH when
        // there is no payload.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A zero result is replaced by TYPE_HASH so the cached value sticks instead of being
        // recomputed on every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new RSChartSerieColor.ChoiceTraverser(this);
    }

    public static RSChartSerieColor.Constr constructor() {
      return new RSChartSerieColor.Constr();
    }

    public class Constr {
      /// <summary>
      /// Holds -1 until a variant is picked, then 0 for default or 1 for custom. done reads it to
      /// decide what to build.
      /// </summary>
      private int chosen;

      /// <summary>
      /// Receives the custom string from the schema runtime. It is only created when
      /// typedVariantConstr picks custom.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr customConstr;

      private elmevio.fileformat.types.document.RSChartSerieColor resultOrNull;

      public Constr() {
        chosen = -1;
        customConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSChartSerieColor.Constr.ChoiceConstr(this);
      }

      public virtual RSChartSerieColor dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.document.RSChartSerieColor.Constr owner;

        /// <summary>
        /// Variants that carry a payload are picked here. Only "custom" is accepted, and the
        /// returned SimpleConstr must be filled before done reads it.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "custom")) {
            owner.chosen = 1;
            owner.customConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.customConstr;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Variants without a payload are picked here. Only "default" is accepted, and the chosen
        /// == -1 check makes any second choice, through either method, fail.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "default")) {
            owner.chosen = 0;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Builds the value once; a repeated call fails the null check. Calling without any choice
        /// leaves chosen at -1 and throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSChartSerieColor.createDefault();
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.document.RSChartSerieColor.createCustom(owner.customConstr.dispose().asString());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(RSChartSerieColor.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.document.RSChartSerieColor obj;

      /// <summary>
      /// Returns null for default because it has no payload. Custom gets a CustomTraverser that
      /// reads the string from the same object when asked.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isDefault()) {
          value = null;
        } else if (obj.isCustom()) {
          value = new RSChartSerieColor.ChoiceTraverser.CustomTraverser(this);
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// Returns the same names that ChoiceConstr accepts, so a traversed value can be rebuilt from
      /// its name.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isDefault()) {
          name = "default";
        } else if (obj.isCustom()) {
          name = "custom";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(RSChartSerieColor obj) {
        this.obj = obj;
      }

      public class CustomTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.RSChartSerieColor.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asCustom());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public CustomTraverser(RSChartSerieColor.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

/*
 * Tagged value that is either none, with no payload, or value, carrying a string. It is stored as
 * an int variant, 0 for none and 1 for value, with an object payload that stays null for none. Its
 * SCHEMA comes from MetaSchemaUfnFormats rather than MetaSchemaElmevioGrs. Values are built
 * through Constr and ChoiceConstr by case name, and read through ChoiceTraverser, which names the
 * case and, for value, traverses the string.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.fileformat.types.erschema;

namespace elmevio.fileformat.types.ufn {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class EnumDefault : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "EnumDefault";

    static EnumDefault() {
      SCHEMA = elmevio.fileformat.types.ufn.MetaSchemaUfnFormats.SCHEMA;
    }

    private const int TYPE_HASH = -693760544;

    private int hash;

    /// <summary>
    /// The one none instance; createNone hands it out on every call.
    /// </summary>
    private static readonly EnumDefault CONST_NONE = new EnumDefault(0);

    private readonly int variant;

    private readonly object value;

    private EnumDefault(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Value constructor; the payload is checked with ensure to be non-null.
    /// </summary>
    private EnumDefault(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.fileformat.types.ufn.EnumDefault createNone() {
      return CONST_NONE;
    }

    /// <summary>
    /// Every call allocates, so equal strings yield equal but distinct instances.
    /// </summary>
    public static elmevio.fileformat.types.ufn.EnumDefault createValue(string value) {
      return new EnumDefault(1, value);
    }

    public virtual bool isNone() {
      return variant == 0;
    }

    public virtual bool isValue() {
      return variant == 1;
    }

    /// <summary>
    /// Valid only in the value case; on none the ensure check fails.
    /// </summary>
    public virtual string asValue() {
      schema.runtime.err.SchemaException.ensure(isValue());
      return (string) value;
    }

    /// <summary>
    /// Any variant besides 0 and 1 makes it throw what ocean.common.Err.errM returns for this
    /// object.
    /// </summary>
    public virtual void match() {
      if (!isNone() && !isValue()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Like match, but in the value case it also reads the payload via asValue, whose result is not
    /// kept.
    /// </summary>
    public virtual void matchUnpack() {
      if (isNone()) {
      } else if (isValue()) {
        asValue();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Prints none, or value(text); for example createValue("a") prints value(a).
    /// </summary>
    public override string ToString() {
      string name;
      if (isNone()) {
        name = "none";
      } else if (isValue()) {
        name = new java.lang.StringBuffer().append("value(").append(asValue()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(EnumDefault obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Two values are equal when their case numbers match and their payloads are both null or
      // equal strings.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is EnumDefault && eq((EnumDefault) obj);
    }

    /// <summary>
    /// Worked start values: none is variant 0, so h = 0 * (-79) + 1601 = 1601, then XOR TYPE_HASH.
    /// value is variant 1, so h = 1 * (-78) + 1601 = 1523, then XOR the StringImpl.hashCode of its
    /// text. The result is cached after the first call.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // Falls back to TYPE_HASH when h is 0, because 0 in the cache means not computed.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new EnumDefault.ChoiceTraverser(this);
    }

    public static EnumDefault.Constr constructor() {
      return new EnumDefault.Constr();
    }

    /// <summary>
    /// Builder: pick a case once through ChoiceConstr and fill the SimpleConstr if value was
    /// picked. Then call done, and dispose to obtain the result.
    /// </summary>
    public class Constr {
      /// <summary>
      /// -1 means no case has been picked yet.
      /// </summary>
      private int chosen;

      private schema.runtime.accessors.constructors.SimpleConstr valueConstr;

      private elmevio.fileformat.types.ufn.EnumDefault resultOrNull;

      public Constr() {
        chosen = -1;
        valueConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new EnumDefault.Constr.ChoiceConstr(this);
      }

      public virtual EnumDefault dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.ufn.EnumDefault.Constr owner;

        /// <summary>
        /// Accepts only the name "value" and sets up the SimpleConstr that will hold its text;
        /// other names, or picking a case twice, throw.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "value")) {
            owner.chosen = 1;
            owner.valueConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.valueConstr;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Accepts only "none", which carries nothing and so gets no constructor.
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
        /// Turns the chosen case into the result once: 0 gives the shared none, 1 reads valueConstr
        /// as a string into createValue, and -1 throws. A repeated done fails because resultOrNull
        /// is already set.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.ufn.EnumDefault.createNone();
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.ufn.EnumDefault.createValue(owner.valueConstr.dispose().asString());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(EnumDefault.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.ufn.EnumDefault obj;

      /// <summary>
      /// A none has no payload, so null is returned for it.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isNone()) {
          value = null;
        } else if (obj.isValue()) {
          value = new EnumDefault.ChoiceTraverser.ValueTraverser(this);
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      public override string getVariantName() {
        string name;
        if (obj.isNone()) {
          name = "none";
        } else if (obj.isValue()) {
          name = "value";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(EnumDefault obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Payload traverser for the value case; it fetches the string from the EnumDefault through
      /// its owner on each call.
      /// </summary>
      public class ValueTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.ufn.EnumDefault.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asValue());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ValueTraverser(EnumDefault.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

/*
 * Represents a closed choice among three cases: unknownEntity, which carries a string, and
 * unknownValueParam and unknownEntityParam, which carry nothing. Each case is an int variant (0, 1
 * or 2) plus an optional payload. The two payload-free cases are shared static instances, so their
 * factories return the same object each time. Equality compares variant and payload, and the hash
 * is cached after first use. For the schema runtime, Constr with its ChoiceConstr picks one case
 * by name and builds it on done, while ChoiceTraverser reports the case name and, for
 * unknownEntity only, the payload as a string value.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;

namespace elmevio.odl.intf.types.fixer {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ParamFixerMsgType : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ParamFixerMsgType";

    static ParamFixerMsgType() {
      SCHEMA = elmevio.odl.intf.types.datatypes.MetaSchemaDatatypes.SCHEMA;
    }

    /// <summary>
    /// Mixed into the hash of the payload-free cases, and stored in place of a zero hash.
    /// </summary>
    private const int TYPE_HASH = -146350714;

    /// <summary>
    /// Lazy hash cache in which zero means not yet computed.
    /// </summary>
    private int hash;

    /// <summary>
    /// Shared instance for variant 1, returned by every createUnknownValueParam call.
    /// </summary>
    private static readonly ParamFixerMsgType CONST_UNKNOWNVALUEPARAM = new ParamFixerMsgType(1);

    private static readonly ParamFixerMsgType CONST_UNKNOWNENTITYPARAM = new ParamFixerMsgType(2);

    /// <summary>
    /// 0 is unknownEntity, 1 is unknownValueParam and 2 is unknownEntityParam; the is and as
    /// methods and the traverser names all rely on this mapping.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// The string payload for variant 0, and null for variants 1 and 2.
    /// </summary>
    private readonly object value;

    /// <summary>
    /// Used only for the payload-free cases, which leave value null.
    /// </summary>
    private ParamFixerMsgType(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Payload cases must carry a non-null value, so createUnknownEntity(null) fails here.
    /// </summary>
    private ParamFixerMsgType(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    /// <summary>
    /// Makes a new variant-0 instance on each call. Two such instances with equal strings are equal
    /// under eq, but are not the same reference.
    /// </summary>
    public static elmevio.odl.intf.types.fixer.ParamFixerMsgType createUnknownEntity(string value) {
      return new ParamFixerMsgType(0, value);
    }

    /// <summary>
    /// Returns the shared instance, so no allocation happens.
    /// </summary>
    public static elmevio.odl.intf.types.fixer.ParamFixerMsgType createUnknownValueParam() {
      return CONST_UNKNOWNVALUEPARAM;
    }

    public static elmevio.odl.intf.types.fixer.ParamFixerMsgType createUnknownEntityParam() {
      return CONST_UNKNOWNENTITYPARAM;
    }

    public virtual bool isUnknownEntity() {
      return variant == 0;
    }

    /// <summary>
    /// Allowed only on variant 0; any other case fails the check before the cast.
    /// </summary>
    public virtual string asUnknownEntity() {
      schema.runtime.err.SchemaException.ensure(isUnknownEntity());
      return (string) value;
    }

    public virtual bool isUnknownValueParam() {
      return variant == 1;
    }

    public virtual bool isUnknownEntityParam() {
      return variant == 2;
    }

    /// <summary>
    /// Succeeds for every case 0 to 2, and throws an error describing this value for any other
    /// variant.
    /// </summary>
    public virtual void match() {
      if (!isUnknownEntity() && !isUnknownValueParam() && !isUnknownEntityParam()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Visits the active case, reading the payload when it is unknownEntity. A variant outside 0 to
    /// 2 throws.
    /// </summary>
    public virtual void matchUnpack() {
      if (isUnknownEntity()) {
        asUnknownEntity();
      } else if (isUnknownValueParam()) {
      } else if (isUnknownEntityParam()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isUnknownEntity()) {
        // Example: createUnknownEntity("abc") prints as unknownEntity(abc).
        name = new java.lang.StringBuffer().append("unknownEntity(").append(asUnknownEntity()).append(")").ToString();
      } else if (isUnknownValueParam()) {
        name = "unknownValueParam";
      } else if (isUnknownEntityParam()) {
        name = "unknownEntityParam";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Same reference returns early. Otherwise both variant and payload must match.
    /// </summary>
    public virtual bool eq(ParamFixerMsgType obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Variants 1 and 2 have null payloads, so they match on variant alone. unknownEntity also
      // needs the strings to be equal by content.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ParamFixerMsgType && eq((ParamFixerMsgType) obj);
    }

    /// <summary>
    /// Cached on first use. The starting mix depends on the variant alone: 0 gives 1601, 1 gives
    /// 1*(-78)+1601 = 1523 and 2 gives 2*(-77)+1601 = 1447.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          // A string payload is hashed by its content through the string helper, so equal strings
          // give equal hashes, which eq requires.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          // Payload-free cases mix in TYPE_HASH, so variants 1 and 2 still differ, through their
          // starting values.
          h ^= TYPE_HASH;
        }
        // Zero marks an empty cache, so a zero mix is stored as TYPE_HASH instead.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    /// <summary>
    /// Tells the schema runtime to read this value as a choice, through schemaVariantTrav.
    /// </summary>
    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new ParamFixerMsgType.ChoiceTraverser(this);
    }

    public static ParamFixerMsgType.Constr constructor() {
      return new ParamFixerMsgType.Constr();
    }

    /// <summary>
    /// Single-use builder: ChoiceConstr picks the case by name, and done stores the finished value
    /// that dispose returns.
    /// </summary>
    public class Constr {
      /// <summary>
      /// The chosen variant, or -1 until a name has been given; a case can be picked only once.
      /// </summary>
      private int chosen;

      /// <summary>
      /// Simple constructor for the unknownEntity payload, created only when that case is picked.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr unknownEntityConstr;

      /// <summary>
      /// Null until done builds the value; dispose refuses to return it while it is still null.
      /// </summary>
      private elmevio.odl.intf.types.fixer.ParamFixerMsgType resultOrNull;

      public Constr() {
        chosen = -1;
        unknownEntityConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ParamFixerMsgType.Constr.ChoiceConstr(this);
      }

      public virtual ParamFixerMsgType dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      /// <summary>
      /// Choice view of Constr. Cases with a payload go through typedVariantConstr and payload-free
      /// cases through untypedVariantConstr; then done is called.
      /// </summary>
      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.odl.intf.types.fixer.ParamFixerMsgType.Constr owner;

        /// <summary>
        /// Only unknownEntity carries a payload, so it is the only name accepted here. It returns
        /// the simple constructor for the runtime to fill with the string.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          // A second pick of any case fails here.
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "unknownEntity")) {
            owner.chosen = 0;
            owner.unknownEntityConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.unknownEntityConstr;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Accepts only the two payload-free names. Any other name throws and leaves chosen at -1.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "unknownValueParam")) {
            owner.chosen = 1;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "unknownEntityParam")) {
            owner.chosen = 2;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Builds the value for the chosen case. If no case was picked, chosen is still -1 and the
        /// default branch throws; a second call fails the null check.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              // Reads the filled simple value as a string. A null result would be rejected by the
              // payload constructor.
              owner.resultOrNull = elmevio.odl.intf.types.fixer.ParamFixerMsgType.createUnknownEntity(owner.unknownEntityConstr.dispose().asString());
              break;
            case 1 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.ParamFixerMsgType.createUnknownValueParam();
              break;
            case 2 :
              owner.resultOrNull = elmevio.odl.intf.types.fixer.ParamFixerMsgType.createUnknownEntityParam();
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(ParamFixerMsgType.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read side of the choice. The names it reports are the ones ChoiceConstr accepts, so a
    /// traversed value can be rebuilt by name.
    /// </summary>
    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.odl.intf.types.fixer.ParamFixerMsgType obj;

      /// <summary>
      /// Only unknownEntity has a payload to traverse; the two payload-free cases return null.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isUnknownEntity()) {
          value = new ParamFixerMsgType.ChoiceTraverser.UnknownEntityTraverser(this);
        } else if (obj.isUnknownValueParam()) {
          value = null;
        } else if (obj.isUnknownEntityParam()) {
          value = null;
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// Maps each variant to its case name; a variant outside 0 to 2 throws.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isUnknownEntity()) {
          name = "unknownEntity";
        } else if (obj.isUnknownValueParam()) {
          name = "unknownValueParam";
        } else if (obj.isUnknownEntityParam()) {
          name = "unknownEntityParam";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(ParamFixerMsgType obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Wraps the unknownEntity payload as a string SimpleVal. The outer traverser creates it only
      /// for variant 0.
      /// </summary>
      public class UnknownEntityTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.odl.intf.types.fixer.ParamFixerMsgType.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asUnknownEntity());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public UnknownEntityTraverser(ParamFixerMsgType.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

/*
 * Describes a cap on chart data size: either "nolimit", or "limit" carrying an int. The value is
 * held as a variant number plus a boxed payload. nolimit is one shared constant, while each
 * createLimit call boxes its int into a new java.lang.Integer that asLimit later unboxes. Equality
 * compares the variant and the boxed payload, and the hash is computed lazily and cached.
 * ChoiceTraverser reports the case name and, for limit, an int simple value through
 * LimitTraverser. Constr and ChoiceConstr rebuild a value from the name, using a SimpleConstr for
 * the int.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using schema.runtime.accessors;
using schema.runtime.accessors.constructors;
using schema.runtime.accessors.traversers;
using schema.runtime.accessors.types;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ChartDataSizeLimit : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ChartDataSizeLimit";

    static ChartDataSizeLimit() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    private const int TYPE_HASH = -331755374;

    /// <summary>
    /// 0 marks the hash as not yet computed; GetHashCode substitutes TYPE_HASH whenever the
    /// computed value is 0.
    /// </summary>
    private int hash;

    private static readonly ChartDataSizeLimit CONST_NOLIMIT = new ChartDataSizeLimit(0);

    private readonly int variant;

    /// <summary>
    /// Null for nolimit; a java.lang.Integer for limit.
    /// </summary>
    private readonly object value;

    private ChartDataSizeLimit(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private ChartDataSizeLimit(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.reportschema.document.ChartDataSizeLimit createNolimit() {
      return CONST_NOLIMIT;
    }

    /// <summary>
    /// The int is stored as given, with no range check, so 0 or negative limits are kept as they
    /// are.
    /// </summary>
    public static elmevio.reportschema.document.ChartDataSizeLimit createLimit(int value) {
      return new ChartDataSizeLimit(1, new java.lang.Integer(value));
    }

    public virtual bool isNolimit() {
      return variant == 0;
    }

    public virtual bool isLimit() {
      return variant == 1;
    }

    /// <summary>
    /// Only valid on limit; on nolimit the ensure check fails rather than returning a default.
    /// </summary>
    public virtual int asLimit() {
      schema.runtime.err.SchemaException.ensure(isLimit());
      return ((java.lang.Integer) value).intValue();
    }

    public virtual void match() {
      if (!isNolimit() && !isLimit()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// For limit, this also runs asLimit, so the payload is unboxed and checked along with the
    /// case.
    /// </summary>
    public virtual void matchUnpack() {
      if (isNolimit()) {
      } else if (isLimit()) {
        asLimit();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isNolimit()) {
        name = "nolimit";
      } else if (isLimit()) {
        // For example, createLimit(500) prints as "limit(500)".
        name = new java.lang.StringBuffer().append("limit(").append(asLimit()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(ChartDataSizeLimit obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Two separately created limits with the same int are equal, because the boxed Integers are
      // compared with Equals rather than by reference.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ChartDataSizeLimit && eq((ChartDataSizeLimit) obj);
    }

    /// <summary>
    /// For limit, h starts at 1*(1-79)+1601 = 1523 and is XORed with the Integer's hash; nolimit
    /// uses 1601 ^ TYPE_HASH.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // The 0-to-TYPE_HASH swap keeps a genuine zero result from looking like "not computed".
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new ChartDataSizeLimit.ChoiceTraverser(this);
    }

    public static ChartDataSizeLimit.Constr constructor() {
      return new ChartDataSizeLimit.Constr();
    }

    /// <summary>
    /// chosen uses the variant numbers (0 nolimit, 1 limit). limitConstr is created only when limit
    /// is chosen, and resultOrNull is filled once by done.
    /// </summary>
    public class Constr {
      private int chosen;

      private schema.runtime.accessors.constructors.SimpleConstr limitConstr;

      private elmevio.reportschema.document.ChartDataSizeLimit resultOrNull;

      public Constr() {
        chosen = -1;
        limitConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ChartDataSizeLimit.Constr.ChoiceConstr(this);
      }

      public virtual ChartDataSizeLimit dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.reportschema.document.ChartDataSizeLimit.Constr owner;

        /// <summary>
        /// "limit" is the only case with a payload; the caller must fill the returned SimpleConstr
        /// with an int before calling done.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "limit")) {
            owner.chosen = 1;
            owner.limitConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.limitConstr;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Only "nolimit" is accepted here. As with the typed path, a case may be chosen only once.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "nolimit")) {
            owner.chosen = 0;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Fails if done already ran, or if no case was chosen (-1).
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.reportschema.document.ChartDataSizeLimit.createNolimit();
              break;
            case 1 :
              // Reads the int that was put into limitConstr and boxes it again through
              // createLimit.
              owner.resultOrNull = elmevio.reportschema.document.ChartDataSizeLimit.createLimit(owner.limitConstr.dispose().asInt());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(ChartDataSizeLimit.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.reportschema.document.ChartDataSizeLimit obj;

      /// <summary>
      /// nolimit has no payload and gives null; limit gets a LimitTraverser that reads the int from
      /// obj only when it is asked.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isNolimit()) {
          value = null;
        } else if (obj.isLimit()) {
          value = new ChartDataSizeLimit.ChoiceTraverser.LimitTraverser(this);
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      public override string getVariantName() {
        string name;
        if (obj.isNolimit()) {
          name = "nolimit";
        } else if (obj.isLimit()) {
          name = "limit";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(ChartDataSizeLimit obj) {
        this.obj = obj;
      }

      public class LimitTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.document.ChartDataSizeLimit.ChoiceTraverser owner;

        /// <summary>
        /// Unboxes the limit through asLimit on the traversed object and returns it as an int
        /// simple value.
        /// </summary>
        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createInt(owner.obj.asLimit());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public LimitTraverser(ChartDataSizeLimit.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

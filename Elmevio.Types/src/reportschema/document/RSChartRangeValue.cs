/*
 * Represents a chart range bound that is either automatic or a fixed double, as an immutable
 * two-case value selected by the variant field (0 for auto, 1 for value). Instances come from
 * createAuto, which always returns one shared instance, or from createValue, which boxes the
 * double; isAuto, isValue and asValue read them back. Schema-driven code reads an instance through
 * ChoiceTraverser and its ValueTraverser. It builds one through Constr and ChoiceConstr, which
 * pick a variant by the name "auto" or "value"; done then creates the instance and dispose hands
 * it out.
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
  public class RSChartRangeValue : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "RSChartRangeValue";

    static RSChartRangeValue() {
      // SCHEMA is the shared clipboard meta-schema rather than a schema of its own, so each of the
      // types here reports the same object.
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    private const int TYPE_HASH = -1917362127;

    /// <summary>
    /// Cached hash code; 0 means not yet computed, which is why GetHashCode never stores 0.
    /// </summary>
    private int hash;

    /// <summary>
    /// Auto carries no payload, so one instance serves every auto value; eq still compares by
    /// variant, so callers need not rely on identity.
    /// </summary>
    private static readonly RSChartRangeValue CONST_AUTO = new RSChartRangeValue(0);

    /// <summary>
    /// 0 marks auto and 1 marks a value; the members below throw for any other number.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Boxed java.lang.Double for the value variant, null for auto; asValue casts it back.
    /// </summary>
    private readonly object value;

    private RSChartRangeValue(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private RSChartRangeValue(int variant, object value) {
      hash = 0;
      // Only the payload-carrying variant uses this constructor, so a null payload is rejected
      // here.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.reportschema.document.RSChartRangeValue createAuto() {
      return CONST_AUTO;
    }

    public static elmevio.reportschema.document.RSChartRangeValue createValue(double value) {
      return new RSChartRangeValue(1, new java.lang.Double(value));
    }

    public virtual bool isAuto() {
      return variant == 0;
    }

    public virtual bool isValue() {
      return variant == 1;
    }

    public virtual double asValue() {
      // Calling asValue on auto fails this check rather than failing on a cast of the null
      // payload.
      schema.runtime.err.SchemaException.ensure(isValue());
      return ((java.lang.Double) value).doubleValue();
    }

    /// <summary>
    /// Checks only that the variant is one of the two known ones, throwing through ocean.common.Err
    /// otherwise.
    /// </summary>
    public virtual void match() {
      if (!isAuto() && !isValue()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Like match, but for a value it also reads the payload, so asValue's check and cast run on
    /// it.
    /// </summary>
    public virtual void matchUnpack() {
      if (isAuto()) {
      } else if (isValue()) {
        asValue();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isAuto()) {
        name = "auto";
      } else if (isValue()) {
        // For example, createValue(2.5) prints as value(2.5), while auto prints as auto.
        name = new java.lang.StringBuffer().append("value(").append(asValue()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RSChartRangeValue obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Equal when the variants match and the payloads are both null or equal by Equals; two
      // separate createValue(1.0) results are equal though they are distinct objects.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RSChartRangeValue && eq((RSChartRangeValue) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The seed depends on the variant: 0 gives 1601 and 1 gives 1*(1-79)+1601 = 1523. Auto
        // then XORs in TYPE_HASH, and a value XORs in the boxed double's hash.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A result of 0 is replaced by TYPE_HASH so the cache check above does not recompute it on
        // every call.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      // Each call wraps this instance in a new traverser that holds no other state.
      return new RSChartRangeValue.ChoiceTraverser(this);
    }

    public static RSChartRangeValue.Constr constructor() {
      return new RSChartRangeValue.Constr();
    }

    /// <summary>
    /// Builds one RSChartRangeValue: call asUntyped, then exactly one variant call on the returned
    /// ChoiceConstr, then done, then dispose. All state lives here, so every ChoiceConstr from
    /// asUntyped shares it.
    /// </summary>
    public class Constr {
      /// <summary>
      /// -1 until a variant is picked, then 0 for auto or 1 for value, matching the variant field.
      /// </summary>
      private int chosen;

      private schema.runtime.accessors.constructors.SimpleConstr valueConstr;

      private elmevio.reportschema.document.RSChartRangeValue resultOrNull;

      public Constr() {
        chosen = -1;
        valueConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new RSChartRangeValue.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Only done sets resultOrNull, so done must run before dispose.
      /// </summary>
      public virtual RSChartRangeValue dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.reportschema.document.RSChartRangeValue.Constr owner;

        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          // A variant may be chosen only once per constructor.
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "value")) {
            owner.chosen = 1;
            // The value variant has a double payload, so the caller fills this SimpleConstr and
            // done reads it with asDouble.
            owner.valueConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.valueConstr;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          // Auto carries no payload, so it is picked through the untyped call and needs no
          // sub-constructor.
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "auto")) {
            owner.chosen = 0;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        public override void done() {
          // done may run only once, since it stores the result.
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.reportschema.document.RSChartRangeValue.createAuto();
              break;
            case 1 :
              owner.resultOrNull = elmevio.reportschema.document.RSChartRangeValue.createValue(owner.valueConstr.dispose().asDouble());
              break;
            default :
              // Reached when done runs before any variant was picked.
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(RSChartRangeValue.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.reportschema.document.RSChartRangeValue obj;

      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isAuto()) {
          // Auto has no payload, so the result is null rather than a traverser.
          value = null;
        } else if (obj.isValue()) {
          value = new RSChartRangeValue.ChoiceTraverser.ValueTraverser(this);
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      public override string getVariantName() {
        string name;
        if (obj.isAuto()) {
          name = "auto";
        } else if (obj.isValue()) {
          name = "value";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(RSChartRangeValue obj) {
        this.obj = obj;
      }

      public class ValueTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.reportschema.document.RSChartRangeValue.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          // Reads the payload on each call through the owning ChoiceTraverser's object instead of
          // holding its own value.
          return schema.runtime.accessors.types.SimpleVal.createDouble(owner.obj.asValue());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public ValueTraverser(RSChartRangeValue.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

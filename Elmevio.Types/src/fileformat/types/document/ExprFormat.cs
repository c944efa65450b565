/*
 * Holds an immutable tagged value that chooses how an expression is formatted. It has seven
 * variants, tagged 0 to 6. Plain carries no payload, and every other variant carries a string or a
 * format object. Factory methods build instances, the is* methods test the tag, and the as*
 * methods return the payload after an ensure on that tag. For the schema runtime, Constr and its
 * ChoiceConstr build a value in steps: pick a variant by name, fill the returned sub-constructor,
 * call done, then call dispose. ChoiceTraverser goes the other way and exposes the variant name
 * and payload of an existing value.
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
  public class ExprFormat : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Set in the static constructor from MetaSchemaElmevioGrs.SCHEMA, the same field ExprKind and
    /// ExprWithId read, so all three share one schema object.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ExprFormat";

    static ExprFormat() {
      SCHEMA = elmevio.fileformat.MetaSchemaElmevioGrs.SCHEMA;
    }

    private const int TYPE_HASH = -693211540;

    /// <summary>
    /// Cached hash code, where 0 means not yet computed; GetHashCode never stores 0, so once filled
    /// it is not recomputed.
    /// </summary>
    private int hash;

    /// <summary>
    /// The one instance of the plain variant; createPlain returns it, and done uses createPlain, so
    /// every plain value built here is this same reference.
    /// </summary>
    private static readonly ExprFormat CONST_PLAIN = new ExprFormat(0);

    /// <summary>
    /// Tag of the active variant: 0 plain, 1 deprecatedDatetime, 2 number, 3 percent, 4 price, 5
    /// enum, 6 datetimeNew; each is* method compares against one of these numbers.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Payload of the active variant; it is null only for plain, because the two-argument
    /// constructor rejects null.
    /// </summary>
    private readonly object value;

    /// <summary>
    /// Used only by CONST_PLAIN, leaving value null since plain has no payload.
    /// </summary>
    private ExprFormat(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// SchemaException.ensure rejects a null payload, so every non-plain variant carries a value
    /// and eq and GetHashCode can rely on that.
    /// </summary>
    private ExprFormat(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    /// <summary>
    /// Returns the shared CONST_PLAIN instead of allocating a new object.
    /// </summary>
    public static elmevio.fileformat.types.document.ExprFormat createPlain() {
      return CONST_PLAIN;
    }

    public static elmevio.fileformat.types.document.ExprFormat createDeprecatedDatetime(string value) {
      return new ExprFormat(1, value);
    }

    public static elmevio.fileformat.types.document.ExprFormat createNumber(elmevio.fileformat.types.document.BaseNumberFormat value) {
      return new ExprFormat(2, value);
    }

    public static elmevio.fileformat.types.document.ExprFormat createPercent(elmevio.fileformat.types.document.BaseNumberFormat value) {
      return new ExprFormat(3, value);
    }

    public static elmevio.fileformat.types.document.ExprFormat createPrice(elmevio.fileformat.types.document.PriceFormat value) {
      return new ExprFormat(4, value);
    }

    public static elmevio.fileformat.types.document.ExprFormat createEnum(elmevio.fileformat.types.document.EnumFormat value) {
      return new ExprFormat(5, value);
    }

    public static elmevio.fileformat.types.document.ExprFormat createDatetimeNew(elmevio.fileformat.types.document.DateFormat value) {
      return new ExprFormat(6, value);
    }

    /// <summary>
    /// Convenience path that builds the DateFormat from its three parts with DateFormat.create and
    /// wraps it as the datetimeNew variant, tag 6.
    /// </summary>
    public static elmevio.fileformat.types.document.ExprFormat mkDatetimeNew(string datetime, elmevio.fileformat.types.document.CalendarKind calendar, elmevio.fileformat.types.document.NumberFormat numberFormat) {
      return createDatetimeNew(elmevio.fileformat.types.document.DateFormat.create(datetime, calendar, numberFormat));
    }

    public virtual bool isPlain() {
      return variant == 0;
    }

    public virtual bool isDeprecatedDatetime() {
      return variant == 1;
    }

    public virtual string asDeprecatedDatetime() {
      schema.runtime.err.SchemaException.ensure(isDeprecatedDatetime());
      return (string) value;
    }

    public virtual bool isNumber() {
      return variant == 2;
    }

    public virtual elmevio.fileformat.types.document.BaseNumberFormat asNumber() {
      schema.runtime.err.SchemaException.ensure(isNumber());
      return (elmevio.fileformat.types.document.BaseNumberFormat) value;
    }

    public virtual bool isPercent() {
      return variant == 3;
    }

    public virtual elmevio.fileformat.types.document.BaseNumberFormat asPercent() {
      schema.runtime.err.SchemaException.ensure(isPercent());
      return (elmevio.fileformat.types.document.BaseNumberFormat) value;
    }

    public virtual bool isPrice() {
      return variant == 4;
    }

    public virtual elmevio.fileformat.types.document.PriceFormat asPrice() {
      schema.runtime.err.SchemaException.ensure(isPrice());
      return (elmevio.fileformat.types.document.PriceFormat) value;
    }

    public virtual bool isEnum() {
      return variant == 5;
    }

    public virtual elmevio.fileformat.types.document.EnumFormat asEnum() {
      schema.runtime.err.SchemaException.ensure(isEnum());
      return (elmevio.fileformat.types.document.EnumFormat) value;
    }

    public virtual bool isDatetimeNew() {
      return variant == 6;
    }

    public virtual elmevio.fileformat.types.document.DateFormat asDatetimeNew() {
      schema.runtime.err.SchemaException.ensure(isDatetimeNew());
      return (elmevio.fileformat.types.document.DateFormat) value;
    }

    /// <summary>
    /// Throws ocean.common.Err.errM when the tag is outside 0 to 6; the factories only pass those
    /// tags, so values built through them pass this check.
    /// </summary>
    public virtual void match() {
      if (!isPlain() && !isDeprecatedDatetime() && !isNumber() && !isPercent() && !isPrice() && !isEnum() && !isDatetimeNew()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Runs the is* tests in tag order and calls the matching as* accessor, discarding its result,
    /// so that accessor's tag ensure runs; plain has no accessor and does nothing.
    /// </summary>
    public virtual void matchUnpack() {
      if (isPlain()) {
      } else if (isDeprecatedDatetime()) {
        asDeprecatedDatetime();
      } else if (isNumber()) {
        asNumber();
      } else if (isPercent()) {
        asPercent();
      } else if (isPrice()) {
        asPrice();
      } else if (isEnum()) {
        asEnum();
      } else if (isDatetimeNew()) {
        asDatetimeNew();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Renders the variant name with its payload in parentheses, or just "plain" for plain;
    /// createDeprecatedDatetime("x") prints as deprecatedDatetime(x), and payload objects are
    /// turned into text by StringBuffer.append(object).
    /// </summary>
    public override string ToString() {
      string name;
      if (isPlain()) {
        name = "plain";
      } else if (isDeprecatedDatetime()) {
        name = new java.lang.StringBuffer().append("deprecatedDatetime(").append(asDeprecatedDatetime()).append(")").ToString();
      } else if (isNumber()) {
        name = new java.lang.StringBuffer().append("number(").append((object) asNumber()).append(")").ToString();
      } else if (isPercent()) {
        name = new java.lang.StringBuffer().append("percent(").append((object) asPercent()).append(")").ToString();
      } else if (isPrice()) {
        name = new java.lang.StringBuffer().append("price(").append((object) asPrice()).append(")").ToString();
      } else if (isEnum()) {
        name = new java.lang.StringBuffer().append("enum(").append((object) asEnum()).append(")").ToString();
      } else if (isDatetimeNew()) {
        name = new java.lang.StringBuffer().append("datetimeNew(").append((object) asDatetimeNew()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Equal when the tags match and the payloads are either both null (plain) or equal by Equals;
    /// the reference check first settles comparisons against the shared plain instance.
    /// </summary>
    public virtual bool eq(ExprFormat obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ExprFormat && eq((ExprFormat) obj);
    }

    /// <summary>
    /// Computed lazily from the tag and payload. h starts as variant*(variant-79)+1601, so tag 2
    /// gives 2*(-77)+1601 = 1447 and tag 6 gives 6*(-73)+1601 = 1163. String payloads are then
    /// XORed in with StringImpl.hashCode and other payloads with GetHashCode, while plain is XORed
    /// with TYPE_HASH. A result of 0 is stored as TYPE_HASH so the cache marker 0 is never kept.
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

    /// <summary>
    /// Tells the schema runtime to handle this value as a variant, which it then reads through
    /// schemaVariantTrav.
    /// </summary>
    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new ExprFormat.ChoiceTraverser(this);
    }

    /// <summary>
    /// Returns a fresh builder; done on its ChoiceConstr may succeed only once, so each builder
    /// yields at most one ExprFormat.
    /// </summary>
    public static ExprFormat.Constr constructor() {
      return new ExprFormat.Constr();
    }

    public class Constr {
      /// <summary>
      /// Tag picked through ChoiceConstr, or -1 while nothing has been picked; done switches on it.
      /// </summary>
      private int chosen;

      /// <summary>
      /// Only the chosen variant's sub-constructor is ever assigned, and the rest stay null.
      /// </summary>
      private schema.runtime.accessors.constructors.SimpleConstr deprecatedDatetimeConstr;

      private elmevio.fileformat.types.document.BaseNumberFormat.Constr numberConstr;

      private elmevio.fileformat.types.document.BaseNumberFormat.Constr percentConstr;

      private elmevio.fileformat.types.document.PriceFormat.Constr priceConstr;

      private elmevio.fileformat.types.document.EnumFormat.Constr enumConstr;

      private elmevio.fileformat.types.document.DateFormat.Constr datetimeNewConstr;

      /// <summary>
      /// Assigned by done and null until then.
      /// </summary>
      private elmevio.fileformat.types.document.ExprFormat resultOrNull;

      public Constr() {
        chosen = -1;
        deprecatedDatetimeConstr = null;
        numberConstr = null;
        percentConstr = null;
        priceConstr = null;
        enumConstr = null;
        datetimeNewConstr = null;
        resultOrNull = null;
      }

      /// <summary>
      /// Each call makes a new ChoiceConstr, but all of them read and write this builder's fields,
      /// so they share one state.
      /// </summary>
      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ExprFormat.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// Returns the value done produced, passing it through SchemaException.errN first, so it
      /// belongs after done.
      /// </summary>
      public virtual ExprFormat dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      /// <summary>
      /// Variant-picking view of a Constr that the runtime drives by variant name.
      /// </summary>
      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.fileformat.types.document.ExprFormat.Constr owner;

        /// <summary>
        /// For variants with a payload, records the tag and returns a new sub-constructor that the
        /// caller fills before done; deprecatedDatetime gets a SimpleConstr. The ensure on chosen
        /// == -1 lets a builder pick only once, and any other name, plain included, reaches
        /// SchemaException.err.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "deprecatedDatetime")) {
            owner.chosen = 1;
            owner.deprecatedDatetimeConstr = schema.runtime.accessors.constructors.SimpleConstr.create();
            result = owner.deprecatedDatetimeConstr;
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "number")) {
            owner.chosen = 2;
            owner.numberConstr = elmevio.fileformat.types.document.BaseNumberFormat.constructor();
            result = owner.numberConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "percent")) {
            owner.chosen = 3;
            owner.percentConstr = elmevio.fileformat.types.document.BaseNumberFormat.constructor();
            result = owner.percentConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "price")) {
            owner.chosen = 4;
            owner.priceConstr = elmevio.fileformat.types.document.PriceFormat.constructor();
            result = owner.priceConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "enum")) {
            owner.chosen = 5;
            owner.enumConstr = elmevio.fileformat.types.document.EnumFormat.constructor();
            result = owner.enumConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "datetimeNew")) {
            owner.chosen = 6;
            owner.datetimeNewConstr = elmevio.fileformat.types.document.DateFormat.constructor();
            result = owner.datetimeNewConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Plain is the only variant without a payload, so "plain" is the one name accepted here;
        /// picking it just sets the tag to 0.
        /// </summary>
        public override void untypedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "plain")) {
            owner.chosen = 0;
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
        }

        /// <summary>
        /// Disposes the chosen sub-constructor and hands its value to the matching factory, reading
        /// deprecatedDatetime's simple value with asString. The ensure on a null result allows done
        /// only once per builder, and tag -1, meaning nothing was picked, reaches the default
        /// throw.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.fileformat.types.document.ExprFormat.createPlain();
              break;
            case 1 :
              owner.resultOrNull = elmevio.fileformat.types.document.ExprFormat.createDeprecatedDatetime(owner.deprecatedDatetimeConstr.dispose().asString());
              break;
            case 2 :
              owner.resultOrNull = elmevio.fileformat.types.document.ExprFormat.createNumber(owner.numberConstr.dispose());
              break;
            case 3 :
              owner.resultOrNull = elmevio.fileformat.types.document.ExprFormat.createPercent(owner.percentConstr.dispose());
              break;
            case 4 :
              owner.resultOrNull = elmevio.fileformat.types.document.ExprFormat.createPrice(owner.priceConstr.dispose());
              break;
            case 5 :
              owner.resultOrNull = elmevio.fileformat.types.document.ExprFormat.createEnum(owner.enumConstr.dispose());
              break;
            case 6 :
              owner.resultOrNull = elmevio.fileformat.types.document.ExprFormat.createDatetimeNew(owner.datetimeNewConstr.dispose());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(ExprFormat.Constr owner) {
          this.owner = owner;
        }
      }
    }

    /// <summary>
    /// Read-only view of an ExprFormat for the schema runtime; it reports the same variant names
    /// ChoiceConstr accepts, so a traversed value can be rebuilt by name.
    /// </summary>
    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.fileformat.types.document.ExprFormat obj;

      /// <summary>
      /// Returns null for plain because it has no payload, and wraps the deprecatedDatetime string
      /// in a DeprecatedDatetimeTraverser. The other variants return the payload object itself,
      /// since those types are SchemaTraverser instances.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isPlain()) {
          value = null;
        } else if (obj.isDeprecatedDatetime()) {
          value = new ExprFormat.ChoiceTraverser.DeprecatedDatetimeTraverser(this);
        } else if (obj.isNumber()) {
          value = obj.asNumber();
        } else if (obj.isPercent()) {
          value = obj.asPercent();
        } else if (obj.isPrice()) {
          value = obj.asPrice();
        } else if (obj.isEnum()) {
          value = obj.asEnum();
        } else if (obj.isDatetimeNew()) {
          value = obj.asDatetimeNew();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      public override string getVariantName() {
        string name;
        if (obj.isPlain()) {
          name = "plain";
        } else if (obj.isDeprecatedDatetime()) {
          name = "deprecatedDatetime";
        } else if (obj.isNumber()) {
          name = "number";
        } else if (obj.isPercent()) {
          name = "percent";
        } else if (obj.isPrice()) {
          name = "price";
        } else if (obj.isEnum()) {
          name = "enum";
        } else if (obj.isDatetimeNew()) {
          name = "datetimeNew";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(ExprFormat obj) {
        this.obj = obj;
      }

      /// <summary>
      /// Presents the deprecatedDatetime string as a simple string value, reading it from the
      /// owner's ExprFormat on each schemaSimpleTrav call.
      /// </summary>
      public class DeprecatedDatetimeTraverser : schema.runtime.accessors.traversers.SchemaTraverser {
        private elmevio.fileformat.types.document.ExprFormat.ChoiceTraverser owner;

        public override schema.runtime.accessors.types.SimpleVal schemaSimpleTrav() {
          return schema.runtime.accessors.types.SimpleVal.createString(owner.obj.asDeprecatedDatetime());
        }

        public override bool schemaIsSimple() {
          return true;
        }

        public DeprecatedDatetimeTraverser(ExprFormat.ChoiceTraverser owner) {
          this.owner = owner;
        }
      }
    }
  }
}

/*
 * Holds an immutable tagged value describing how an expression's result is formatted. The value is
 * either plain, with no payload, or one of datetime, number, price, percent and enum, each
 * carrying a format object. An int tag from 0 to 5 selects the case, and a single object field
 * holds the payload, which is read back through the matching is/as pair. Constr and its
 * ChoiceConstr build an instance in steps: a variant is picked by name, a nested constructor is
 * filled for a payloaded case, done assembles the result and dispose hands it out. ChoiceTraverser
 * goes the other way and exposes the variant name and payload to generic schema traversal.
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
  /// <summary>
  /// Immutable variant. Plain from createPlain is a shared singleton, and every other factory case
  /// wraps a non-null payload whose static type matches its tag.
  /// </summary>
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ExprFormatKind : schema.runtime.accessors.traversers.SchemaTraverser, schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Assigned in the static constructor to the schema held by MetaSchemaRSClipboard, the same
    /// object ExprKind and ExprWithId use.
    /// </summary>
    public static readonly schema.runtime.types.Schema SCHEMA;

    public const string TYPE_NAME = "ExprFormatKind";

    static ExprFormatKind() {
      SCHEMA = elmevio.reportschema.clipboard.MetaSchemaRSClipboard.SCHEMA;
    }

    /// <summary>
    /// Mixed into GetHashCode for the payload-less plain case, and stored as the hash whenever the
    /// computed one comes out as zero.
    /// </summary>
    private const int TYPE_HASH = -472053728;

    /// <summary>
    /// Lazily cached hash, where 0 means not yet computed.
    /// </summary>
    private int hash;

    /// <summary>
    /// Returned by createPlain and by ChoiceConstr.done for plain, so those plain values share one
    /// reference and eq returns on the identity check.
    /// </summary>
    private static readonly ExprFormatKind CONST_PLAIN = new ExprFormatKind(0);

    /// <summary>
    /// Case tag: 0 plain, 1 datetime, 2 number, 3 price, 4 percent, 5 enum. The factories, the is
    /// methods and the chosen values in ChoiceConstr must all use these same numbers.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Payload of the current case; null only for plain, and cast back to its concrete type by that
    /// case's as method.
    /// </summary>
    private readonly object value;

    private ExprFormatKind(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private ExprFormatKind(int variant, object value) {
      hash = 0;
      // Requires a payload, so eq and GetHashCode see a non-null value for tags 1 to 5.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.reportschema.document.ExprFormatKind createPlain() {
      return CONST_PLAIN;
    }

    public static elmevio.reportschema.document.ExprFormatKind createDatetime(elmevio.reportschema.document.DateFormat value) {
      return new ExprFormatKind(1, value);
    }

    public static elmevio.reportschema.document.ExprFormatKind createNumber(elmevio.reportschema.document.BaseNumberFormat value) {
      return new ExprFormatKind(2, value);
    }

    public static elmevio.reportschema.document.ExprFormatKind createPrice(elmevio.reportschema.document.PriceFormat value) {
      return new ExprFormatKind(3, value);
    }

    /// <summary>
    /// Number and percent share the payload type BaseNumberFormat, so only the tag (2 versus 4)
    /// tells them apart, and the same payload under the two tags is not eq.
    /// </summary>
    public static elmevio.reportschema.document.ExprFormatKind createPercent(elmevio.reportschema.document.BaseNumberFormat value) {
      return new ExprFormatKind(4, value);
    }

    public static elmevio.reportschema.document.ExprFormatKind createEnum(elmevio.reportschema.document.EnumFormat value) {
      return new ExprFormatKind(5, value);
    }

    /// <summary>
    /// Builds the DateFormat through DateFormat.create and wraps it with createDatetime, giving tag
    /// 1.
    /// </summary>
    public static elmevio.reportschema.document.ExprFormatKind mkDatetime(string datetime, elmevio.reportschema.document.CalendarKind calendar, elmevio.reportschema.document.NumberFormat numberFormat) {
      return createDatetime(elmevio.reportschema.document.DateFormat.create(datetime, calendar, numberFormat));
    }

    public virtual bool isPlain() {
      return variant == 0;
    }

    public virtual bool isDatetime() {
      return variant == 1;
    }

    /// <summary>
    /// Each as method runs ensure on its own tag before casting, so reading the wrong case is
    /// caught there and not at the cast.
    /// </summary>
    public virtual elmevio.reportschema.document.DateFormat asDatetime() {
      schema.runtime.err.SchemaException.ensure(isDatetime());
      return (elmevio.reportschema.document.DateFormat) value;
    }

    public virtual bool isNumber() {
      return variant == 2;
    }

    public virtual elmevio.reportschema.document.BaseNumberFormat asNumber() {
      schema.runtime.err.SchemaException.ensure(isNumber());
      return (elmevio.reportschema.document.BaseNumberFormat) value;
    }

    public virtual bool isPrice() {
      return variant == 3;
    }

    public virtual elmevio.reportschema.document.PriceFormat asPrice() {
      schema.runtime.err.SchemaException.ensure(isPrice());
      return (elmevio.reportschema.document.PriceFormat) value;
    }

    public virtual bool isPercent() {
      return variant == 4;
    }

    public virtual elmevio.reportschema.document.BaseNumberFormat asPercent() {
      schema.runtime.err.SchemaException.ensure(isPercent());
      return (elmevio.reportschema.document.BaseNumberFormat) value;
    }

    public virtual bool isEnum() {
      return variant == 5;
    }

    public virtual elmevio.reportschema.document.EnumFormat asEnum() {
      schema.runtime.err.SchemaException.ensure(isEnum());
      return (elmevio.reportschema.document.EnumFormat) value;
    }

    /// <summary>
    /// Throws through Err.errM only when the tag is outside 0 to 5; for values made by the
    /// factories it returns without effect.
    /// </summary>
    public virtual void match() {
      if (!isPlain() && !isDatetime() && !isNumber() && !isPrice() && !isPercent() && !isEnum()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Calls the accessor of the current case and discards the result, so that accessor's tag check
    /// runs. Plain has no accessor and falls through.
    /// </summary>
    public virtual void matchUnpack() {
      if (isPlain()) {
      } else if (isDatetime()) {
        asDatetime();
      } else if (isNumber()) {
        asNumber();
      } else if (isPrice()) {
        asPrice();
      } else if (isPercent()) {
        asPercent();
      } else if (isEnum()) {
        asEnum();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Prints the case name, followed by the payload's own string in parentheses for payloaded
    /// cases, for example number(...) around the BaseNumberFormat text. Plain prints just plain.
    /// </summary>
    public override string ToString() {
      string name;
      if (isPlain()) {
        name = "plain";
      } else if (isDatetime()) {
        name = new java.lang.StringBuffer().append("datetime(").append((object) asDatetime()).append(")").ToString();
      } else if (isNumber()) {
        name = new java.lang.StringBuffer().append("number(").append((object) asNumber()).append(")").ToString();
      } else if (isPrice()) {
        name = new java.lang.StringBuffer().append("price(").append((object) asPrice()).append(")").ToString();
      } else if (isPercent()) {
        name = new java.lang.StringBuffer().append("percent(").append((object) asPercent()).append(")").ToString();
      } else if (isEnum()) {
        name = new java.lang.StringBuffer().append("enum(").append((object) asEnum()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Equal when the tags match and either both payloads are null (plain) or Equals holds on them.
    /// A null argument gives false instead of an error.
    /// </summary>
    public virtual bool eq(ExprFormatKind obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ExprFormatKind && eq((ExprFormatKind) obj);
    }

    /// <summary>
    /// Worked example: plain has tag 0, so 0 * (0 - 79) + 1601 = 1601, and with no payload this is
    /// XORed with TYPE_HASH. Tag 1 gives 1 * (1 - 79) + 1601 = 1523, which is XORed with the
    /// payload's hash; string payloads are hashed through StringImpl.hashCode.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A stored 0 would read as uncached and be recomputed on every call, so TYPE_HASH is
        // stored instead.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }

    public override bool schemaIsVariant() {
      return true;
    }

    public override schema.runtime.accessors.traversers.VariantTraverser schemaVariantTrav() {
      return new ExprFormatKind.ChoiceTraverser(this);
    }

    public static ExprFormatKind.Constr constructor() {
      return new ExprFormatKind.Constr();
    }

    /// <summary>
    /// Mutable builder used through its untyped view. chosen starts at -1 and is set once by
    /// ChoiceConstr, only the chosen case's nested constructor is created, and done fills
    /// resultOrNull.
    /// </summary>
    public class Constr {
      private int chosen;

      private elmevio.reportschema.document.DateFormat.Constr datetimeConstr;

      private elmevio.reportschema.document.BaseNumberFormat.Constr numberConstr;

      private elmevio.reportschema.document.PriceFormat.Constr priceConstr;

      private elmevio.reportschema.document.BaseNumberFormat.Constr percentConstr;

      private elmevio.reportschema.document.EnumFormat.Constr enumConstr;

      private elmevio.reportschema.document.ExprFormatKind resultOrNull;

      public Constr() {
        chosen = -1;
        datetimeConstr = null;
        numberConstr = null;
        priceConstr = null;
        percentConstr = null;
        enumConstr = null;
        resultOrNull = null;
      }

      public virtual schema.runtime.accessors.constructors.UntypedConstr asUntyped() {
        return new ExprFormatKind.Constr.ChoiceConstr(this);
      }

      /// <summary>
      /// resultOrNull stays null until ChoiceConstr.done has run, so done has to come first; that
      /// field goes through errN before it is returned.
      /// </summary>
      public virtual ExprFormatKind dispose() {
        schema.runtime.err.SchemaException.errN(resultOrNull);
        return resultOrNull;
      }

      public class ChoiceConstr : schema.runtime.accessors.constructors.VariantConstr {
        private elmevio.reportschema.document.ExprFormatKind.Constr owner;

        /// <summary>
        /// Handles the five cases that carry a payload. It records the tag, creates the nested
        /// constructor for that payload type and returns its untyped view for the caller to fill.
        /// The ensure on chosen allows one variant per builder, and any other name, plain included,
        /// throws.
        /// </summary>
        public override schema.runtime.accessors.constructors.UntypedConstr typedVariantConstr(string variantName) {
          schema.runtime.err.SchemaException.ensure(owner.chosen == -1);
          schema.runtime.accessors.constructors.UntypedConstr result;
          if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "datetime")) {
            owner.chosen = 1;
            owner.datetimeConstr = elmevio.reportschema.document.DateFormat.constructor();
            result = owner.datetimeConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "number")) {
            owner.chosen = 2;
            owner.numberConstr = elmevio.reportschema.document.BaseNumberFormat.constructor();
            result = owner.numberConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "price")) {
            owner.chosen = 3;
            owner.priceConstr = elmevio.reportschema.document.PriceFormat.constructor();
            result = owner.priceConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "percent")) {
            owner.chosen = 4;
            owner.percentConstr = elmevio.reportschema.document.BaseNumberFormat.constructor();
            result = owner.percentConstr.asUntyped();
          } else if (com.ms.vjsharp.lang.StringImpl.equals(variantName, (object) "enum")) {
            owner.chosen = 5;
            owner.enumConstr = elmevio.reportschema.document.EnumFormat.constructor();
            result = owner.enumConstr.asUntyped();
          } else {
            throw schema.runtime.err.SchemaException.err();
          }
          return result;
        }

        /// <summary>
        /// Plain has no payload to build, so it is accepted only here and not in
        /// typedVariantConstr; any other name throws.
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
        /// Disposes the chosen nested constructor, so its contents must be complete by now. The
        /// first ensure keeps a second done from replacing the result. A chosen value still at -1,
        /// meaning no variant was picked, reaches the default case and throws.
        /// </summary>
        public override void done() {
          schema.runtime.err.SchemaException.ensure(owner.resultOrNull == null);
          switch (owner.chosen) {
            case 0 :
              owner.resultOrNull = elmevio.reportschema.document.ExprFormatKind.createPlain();
              break;
            case 1 :
              owner.resultOrNull = elmevio.reportschema.document.ExprFormatKind.createDatetime(owner.datetimeConstr.dispose());
              break;
            case 2 :
              owner.resultOrNull = elmevio.reportschema.document.ExprFormatKind.createNumber(owner.numberConstr.dispose());
              break;
            case 3 :
              owner.resultOrNull = elmevio.reportschema.document.ExprFormatKind.createPrice(owner.priceConstr.dispose());
              break;
            case 4 :
              owner.resultOrNull = elmevio.reportschema.document.ExprFormatKind.createPercent(owner.percentConstr.dispose());
              break;
            case 5 :
              owner.resultOrNull = elmevio.reportschema.document.ExprFormatKind.createEnum(owner.enumConstr.dispose());
              break;
            default :
              throw schema.runtime.err.SchemaException.err();
          }
        }

        public ChoiceConstr(ExprFormatKind.Constr owner) {
          this.owner = owner;
        }
      }
    }

    public class ChoiceTraverser : schema.runtime.accessors.traversers.VariantTraverser {
      private elmevio.reportschema.document.ExprFormatKind obj;

      /// <summary>
      /// Hands back the payload object itself, since each payload type is a SchemaTraverser; plain
      /// has nothing to expose and yields null.
      /// </summary>
      public override schema.runtime.accessors.traversers.SchemaTraverser tryGetValue() {
        schema.runtime.accessors.traversers.SchemaTraverser value;
        if (obj.isPlain()) {
          value = null;
        } else if (obj.isDatetime()) {
          value = obj.asDatetime();
        } else if (obj.isNumber()) {
          value = obj.asNumber();
        } else if (obj.isPrice()) {
          value = obj.asPrice();
        } else if (obj.isPercent()) {
          value = obj.asPercent();
        } else if (obj.isEnum()) {
          value = obj.asEnum();
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return value;
      }

      /// <summary>
      /// These are the same strings ChoiceConstr accepts, so a name read here can be passed back to
      /// rebuild the same case.
      /// </summary>
      public override string getVariantName() {
        string name;
        if (obj.isPlain()) {
          name = "plain";
        } else if (obj.isDatetime()) {
          name = "datetime";
        } else if (obj.isNumber()) {
          name = "number";
        } else if (obj.isPrice()) {
          name = "price";
        } else if (obj.isPercent()) {
          name = "percent";
        } else if (obj.isEnum()) {
          name = "enum";
        } else {
          throw schema.runtime.err.SchemaException.err();
        }
        return name;
      }

      public ChoiceTraverser(ExprFormatKind obj) {
        this.obj = obj;
      }
    }
  }
}

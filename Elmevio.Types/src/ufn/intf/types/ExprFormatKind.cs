/*
 * Tagged union of expression format choices, selected by an integer variant. Variant 0 is plain
 * and has no payload; 1 number and 2 percent carry a BaseNumberFormat; 3 price carries a
 * PriceFormat; 4 datetime carries a DateFormat; 5 enum carries an EnumFormat. Factories fix the
 * variant, isX methods test it, and asX methods check it with SchemaException.ensure before
 * casting the shared object payload. Equality compares the variant and then the payload. The hash
 * is built from both and cached lazily.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ExprFormatKind : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -472053728;

    private int hash;

    /// <summary>
    /// The only plain instance, handed out by createPlain. The other variants get a new object on
    /// every call, so compare them with eq or Equals, not by reference.
    /// </summary>
    private static readonly ExprFormatKind CONST_PLAIN = new ExprFormatKind(0);

    private readonly int variant;

    /// <summary>
    /// Null only for the plain variant; every other constructor path requires a payload.
    /// </summary>
    private readonly object value;

    private ExprFormatKind(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// A null payload fails here, so createNumber(null) or createEnum(null) throws instead of
    /// building a kind with no payload.
    /// </summary>
    private ExprFormatKind(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.ufn.intf.types.ExprFormatKind createPlain() {
      return CONST_PLAIN;
    }

    /// <summary>
    /// Number and percent share the BaseNumberFormat payload type. Only the variant separates them,
    /// so number(x) and percent(x) are not equal.
    /// </summary>
    public static elmevio.ufn.intf.types.ExprFormatKind createNumber(elmevio.ufn.intf.types.BaseNumberFormat value) {
      return new ExprFormatKind(1, value);
    }

    public static elmevio.ufn.intf.types.ExprFormatKind createPercent(elmevio.ufn.intf.types.BaseNumberFormat value) {
      return new ExprFormatKind(2, value);
    }

    public static elmevio.ufn.intf.types.ExprFormatKind createPrice(elmevio.ufn.intf.types.PriceFormat value) {
      return new ExprFormatKind(3, value);
    }

    public static elmevio.ufn.intf.types.ExprFormatKind createDatetime(elmevio.ufn.intf.types.DateFormat value) {
      return new ExprFormatKind(4, value);
    }

    public static elmevio.ufn.intf.types.ExprFormatKind createEnum(elmevio.ufn.intf.types.EnumFormat value) {
      return new ExprFormatKind(5, value);
    }

    /// <summary>
    /// Convenience factory: it builds the DateFormat from its three parts with DateFormat.create,
    /// then wraps it as the datetime variant.
    /// </summary>
    public static elmevio.ufn.intf.types.ExprFormatKind mkDatetime(string datetime, elmevio.ufn.intf.types.CalendarKind calendar, elmevio.ufn.intf.types.NumberFormat numberFormat) {
      return createDatetime(elmevio.ufn.intf.types.DateFormat.create(datetime, calendar, numberFormat));
    }

    public virtual bool isPlain() {
      return variant == 0;
    }

    public virtual bool isNumber() {
      return variant == 1;
    }

    public virtual elmevio.ufn.intf.types.BaseNumberFormat asNumber() {
      // The variant check turns a wrong-variant call, such as asNumber on a percent kind, into a
      // SchemaException instead of returning the payload of another variant.
      schema.runtime.err.SchemaException.ensure(isNumber());
      return (elmevio.ufn.intf.types.BaseNumberFormat) value;
    }

    public virtual bool isPercent() {
      return variant == 2;
    }

    public virtual elmevio.ufn.intf.types.BaseNumberFormat asPercent() {
      schema.runtime.err.SchemaException.ensure(isPercent());
      return (elmevio.ufn.intf.types.BaseNumberFormat) value;
    }

    public virtual bool isPrice() {
      return variant == 3;
    }

    public virtual elmevio.ufn.intf.types.PriceFormat asPrice() {
      schema.runtime.err.SchemaException.ensure(isPrice());
      return (elmevio.ufn.intf.types.PriceFormat) value;
    }

    public virtual bool isDatetime() {
      return variant == 4;
    }

    public virtual elmevio.ufn.intf.types.DateFormat asDatetime() {
      schema.runtime.err.SchemaException.ensure(isDatetime());
      return (elmevio.ufn.intf.types.DateFormat) value;
    }

    public virtual bool isEnum() {
      return variant == 5;
    }

    public virtual elmevio.ufn.intf.types.EnumFormat asEnum() {
      schema.runtime.err.SchemaException.ensure(isEnum());
      return (elmevio.ufn.intf.types.EnumFormat) value;
    }

    /// <summary>
    /// Throws if the variant falls outside 0 to 5. The factories only ever produce 0 to 5.
    /// </summary>
    public virtual void match() {
      if (!isPlain() && !isNumber() && !isPercent() && !isPrice() && !isDatetime() && !isEnum()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Unlike match, each branch also runs its accessor, so the payload cast for that variant is
    /// exercised. Plain has no payload to unpack.
    /// </summary>
    public virtual void matchUnpack() {
      if (isPlain()) {
      } else if (isNumber()) {
        asNumber();
      } else if (isPercent()) {
        asPercent();
      } else if (isPrice()) {
        asPrice();
      } else if (isDatetime()) {
        asDatetime();
      } else if (isEnum()) {
        asEnum();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Plain prints as "plain"; the other variants print as name(payload), e.g. "number(" followed
    /// by the payload's text and ")".
    /// </summary>
    public override string ToString() {
      string name;
      if (isPlain()) {
        name = "plain";
      } else if (isNumber()) {
        name = new java.lang.StringBuffer().append("number(").append((object) asNumber()).append(")").ToString();
      } else if (isPercent()) {
        name = new java.lang.StringBuffer().append("percent(").append((object) asPercent()).append(")").ToString();
      } else if (isPrice()) {
        name = new java.lang.StringBuffer().append("price(").append((object) asPrice()).append(")").ToString();
      } else if (isDatetime()) {
        name = new java.lang.StringBuffer().append("datetime(").append((object) asDatetime()).append(")").ToString();
      } else if (isEnum()) {
        name = new java.lang.StringBuffer().append("enum(").append((object) asEnum()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(ExprFormatKind obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The variant must match first. The payloads are then compared with their virtual Equals,
      // and a null payload only matches another null.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ExprFormatKind && eq((ExprFormatKind) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Seeds the hash from the variant alone. Variant 0 gives 1601, variant 1 gives 1 * -78 +
        // 1601 = 1523, and variant 5 gives 5 * -74 + 1601 = 1231.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          // Plain has no payload, so TYPE_HASH is mixed in instead.
          h ^= TYPE_HASH;
        }
        // A zero result is replaced by TYPE_HASH, so the cache field's zero marker is not stored
        // as a real hash.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

/*
 * Tagged union of numeric comparison operators. Tags 0–6 (between, equal, notEqual, lt, ltEqual,
 * gt, gtEqual) carry an operand; tags 7–9 (zero, positive, negative) carry none and are served as
 * shared singletons. The payload is stored untyped in value, and the matching as* accessor checks
 * the tag before casting it back. Equality and the cached hash both combine the tag with the
 * payload.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.logic.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class NumberExprOp : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 822664063;

    private int hash;

    /// <summary>
    /// The operand-less variants are created once when the type loads and reused by their create
    /// methods. Repeated createZero calls therefore return the same reference, and eq takes its
    /// reference shortcut.
    /// </summary>
    private static readonly NumberExprOp CONST_ZERO = new NumberExprOp(7);

    private static readonly NumberExprOp CONST_POSITIVE = new NumberExprOp(8);

    private static readonly NumberExprOp CONST_NEGATIVE = new NumberExprOp(9);

    /// <summary>
    /// Tag 0–9, set only by the factory methods, each with a fixed number, so exactly one is* check
    /// is true for every instance.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Payload for tags 0–6: an OperandPair for between, a ValueExpr for the others. It is null
    /// only for the three singletons.
    /// </summary>
    private readonly object value;

    private NumberExprOp(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Rejects a null operand, so createEqual(null) and the other operand factories fail here
    /// instead of producing an instance whose accessor would return null.
    /// </summary>
    private NumberExprOp(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.logic.intf.types.NumberExprOp createBetween(elmevio.logic.intf.types.OperandPair value) {
      return new NumberExprOp(0, value);
    }

    public static elmevio.logic.intf.types.NumberExprOp createEqual(ValueExpr value) {
      return new NumberExprOp(1, value);
    }

    public static elmevio.logic.intf.types.NumberExprOp createNotEqual(ValueExpr value) {
      return new NumberExprOp(2, value);
    }

    public static elmevio.logic.intf.types.NumberExprOp createLt(ValueExpr value) {
      return new NumberExprOp(3, value);
    }

    public static elmevio.logic.intf.types.NumberExprOp createLtEqual(ValueExpr value) {
      return new NumberExprOp(4, value);
    }

    public static elmevio.logic.intf.types.NumberExprOp createGt(ValueExpr value) {
      return new NumberExprOp(5, value);
    }

    public static elmevio.logic.intf.types.NumberExprOp createGtEqual(ValueExpr value) {
      return new NumberExprOp(6, value);
    }

    public static elmevio.logic.intf.types.NumberExprOp createZero() {
      return CONST_ZERO;
    }

    public static elmevio.logic.intf.types.NumberExprOp createPositive() {
      return CONST_POSITIVE;
    }

    public static elmevio.logic.intf.types.NumberExprOp createNegative() {
      return CONST_NEGATIVE;
    }

    public virtual bool isBetween() {
      return variant == 0;
    }

    /// <summary>
    /// Fails through ensure on any other variant, so callers test isBetween first. For instances
    /// built by createBetween the cast matches the stored type.
    /// </summary>
    public virtual elmevio.logic.intf.types.OperandPair asBetween() {
      schema.runtime.err.SchemaException.ensure(isBetween());
      return (elmevio.logic.intf.types.OperandPair) value;
    }

    public virtual bool isEqual() {
      return variant == 1;
    }

    public virtual ValueExpr asEqual() {
      schema.runtime.err.SchemaException.ensure(isEqual());
      return (ValueExpr) value;
    }

    public virtual bool isNotEqual() {
      return variant == 2;
    }

    public virtual ValueExpr asNotEqual() {
      schema.runtime.err.SchemaException.ensure(isNotEqual());
      return (ValueExpr) value;
    }

    public virtual bool isLt() {
      return variant == 3;
    }

    public virtual ValueExpr asLt() {
      schema.runtime.err.SchemaException.ensure(isLt());
      return (ValueExpr) value;
    }

    public virtual bool isLtEqual() {
      return variant == 4;
    }

    public virtual ValueExpr asLtEqual() {
      schema.runtime.err.SchemaException.ensure(isLtEqual());
      return (ValueExpr) value;
    }

    public virtual bool isGt() {
      return variant == 5;
    }

    public virtual ValueExpr asGt() {
      schema.runtime.err.SchemaException.ensure(isGt());
      return (ValueExpr) value;
    }

    public virtual bool isGtEqual() {
      return variant == 6;
    }

    public virtual ValueExpr asGtEqual() {
      schema.runtime.err.SchemaException.ensure(isGtEqual());
      return (ValueExpr) value;
    }

    public virtual bool isZero() {
      return variant == 7;
    }

    public virtual bool isPositive() {
      return variant == 8;
    }

    public virtual bool isNegative() {
      return variant == 9;
    }

    /// <summary>
    /// Throws only when the tag is outside 0–9, which no factory produces. It confirms that the
    /// instance belongs to a known variant.
    /// </summary>
    public virtual void match() {
      if (!isBetween() && !isEqual() && !isNotEqual() && !isLt() && !isLtEqual() && !isGt() && !isGtEqual() && !isZero() && !isPositive() && !isNegative()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Walks the variants in tag order and calls the accessor of each operand variant, which runs
    /// its tag check and cast. The three singleton branches have nothing to unpack.
    /// </summary>
    public virtual void matchUnpack() {
      if (isBetween()) {
        asBetween();
      } else if (isEqual()) {
        asEqual();
      } else if (isNotEqual()) {
        asNotEqual();
      } else if (isLt()) {
        asLt();
      } else if (isLtEqual()) {
        asLtEqual();
      } else if (isGt()) {
        asGt();
      } else if (isGtEqual()) {
        asGtEqual();
      } else if (isZero()) {
      } else if (isPositive()) {
      } else if (isNegative()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Operand variants render as name(operand): createLt(x) gives "lt(" + x + ")". Singletons
    /// render as a bare name such as "zero".
    /// </summary>
    public override string ToString() {
      string name;
      if (isBetween()) {
        name = new java.lang.StringBuffer().append("between(").append((object) asBetween()).append(")").ToString();
      } else if (isEqual()) {
        name = new java.lang.StringBuffer().append("equal(").append((object) asEqual()).append(")").ToString();
      } else if (isNotEqual()) {
        name = new java.lang.StringBuffer().append("notEqual(").append((object) asNotEqual()).append(")").ToString();
      } else if (isLt()) {
        name = new java.lang.StringBuffer().append("lt(").append((object) asLt()).append(")").ToString();
      } else if (isLtEqual()) {
        name = new java.lang.StringBuffer().append("ltEqual(").append((object) asLtEqual()).append(")").ToString();
      } else if (isGt()) {
        name = new java.lang.StringBuffer().append("gt(").append((object) asGt()).append(")").ToString();
      } else if (isGtEqual()) {
        name = new java.lang.StringBuffer().append("gtEqual(").append((object) asGtEqual()).append(")").ToString();
      } else if (isZero()) {
        name = "zero";
      } else if (isPositive()) {
        name = "positive";
      } else if (isNegative()) {
        name = "negative";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(NumberExprOp obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Tags must match first, then the payloads are compared with Equals. The null branch covers
      // the singletons, where both values are null.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is NumberExprOp && eq((NumberExprOp) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Seed derived from the tag: tag 0 gives 1601, tag 1 gives 1 * (1 - 79) + 1601 = 1523, and
        // tag 7 gives 7 * (7 - 79) + 1601 = 1097.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          // String payloads are hashed with the J# runtime helper and other payloads with their
          // own GetHashCode. The singletons have no payload and mix in TYPE_HASH instead.
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // Zero is mapped to TYPE_HASH so that the cache test above can keep using 0 as "not
        // computed".
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

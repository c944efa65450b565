/*
 * Holds one value tagged as a string, a big number kept as a string, or a Date, with variant 0, 1
 * or 2 set by the matching create method. The private constructor rejects a null value. Callers
 * test with isString, isBigNum or isDate before calling the matching as method, and that method
 * fails through SchemaException.ensure on the wrong variant. Equality and hashing both use the
 * variant and the value, and the hash is cached after its first use.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.sybelia.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ValueKind : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1237991557;

    /// <summary>
    /// 0 means the hash has not been computed yet.
    /// </summary>
    private int hash;

    private readonly int variant;

    private readonly object value;

    private ValueKind(int variant, object value) {
      hash = 0;
      // A null value is rejected before any field is set, so the value field is non-null in every
      // instance.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.sybelia.intf.types.ValueKind createString(string value) {
      return new ValueKind(0, value);
    }

    /// <summary>
    /// The number is stored as a string, so createString("5") and createBigNum("5") differ only in
    /// variant and are not equal.
    /// </summary>
    public static elmevio.sybelia.intf.types.ValueKind createBigNum(string value) {
      return new ValueKind(1, value);
    }

    public static elmevio.sybelia.intf.types.ValueKind createDate(elmevio.sybelia.intf.types.Date value) {
      return new ValueKind(2, value);
    }

    public virtual bool isString() {
      return variant == 0;
    }

    public virtual string asString() {
      schema.runtime.err.SchemaException.ensure(isString());
      return (string) value;
    }

    public virtual bool isBigNum() {
      return variant == 1;
    }

    public virtual string asBigNum() {
      schema.runtime.err.SchemaException.ensure(isBigNum());
      return (string) value;
    }

    public virtual bool isDate() {
      return variant == 2;
    }

    public virtual elmevio.sybelia.intf.types.Date asDate() {
      schema.runtime.err.SchemaException.ensure(isDate());
      return (elmevio.sybelia.intf.types.Date) value;
    }

    /// <summary>
    /// Throws through Err.errM only when the variant is outside 0 to 2.
    /// </summary>
    public virtual void match() {
      if (!isString() && !isBigNum() && !isDate()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isString()) {
        asString();
      } else if (isBigNum()) {
        asBigNum();
      } else if (isDate()) {
        asDate();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isString()) {
        name = new java.lang.StringBuffer().append("string(").append(asString()).append(")").ToString();
      } else if (isBigNum()) {
        name = new java.lang.StringBuffer().append("bigNum(").append(asBigNum()).append(")").ToString();
      } else if (isDate()) {
        name = new java.lang.StringBuffer().append("date(").append((object) asDate()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(ValueKind obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The variant is compared first, so the same text under two tags is unequal.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is ValueKind && eq((ValueKind) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Variant 0 gives 1601, variant 1 gives 1*(1-79)+1601 = 1523, and variant 2 gives 1447.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A mix of 0 is stored as TYPE_HASH, so the 0 marker is never cached.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

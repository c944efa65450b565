/*
 * Represents an immutable choice between no limit and an integer limit, tagged by variant 0 or 1.
 * Instances come only from the two factories: createNoLimit hands back one shared object, and
 * createLimit boxes the integer as a java.lang.Integer. Callers test isNoLimit or isLimit first,
 * since asLimit requires isLimit through SchemaException.ensure. match and matchUnpack throw
 * through ocean.common.Err.errM for any other variant, which the factories never produce. Equality
 * compares variant and boxed value, and the hash code is computed once and then cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.sybelia.chart.intf.types.desc {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Limit : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 73423771;

    /// <summary>
    /// Cached hash code, where 0 means it has not been computed yet.
    /// </summary>
    private int hash;

    /// <summary>
    /// Shared no-limit instance, so createNoLimit returns the same object on every call.
    /// </summary>
    private static readonly Limit CONST_NOLIMIT = new Limit(0);

    private readonly int variant;

    private readonly object value;

    private Limit(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private Limit(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.sybelia.chart.intf.types.desc.Limit createNoLimit() {
      return CONST_NOLIMIT;
    }

    public static elmevio.sybelia.chart.intf.types.desc.Limit createLimit(int value) {
      return new Limit(1, new java.lang.Integer(value));
    }

    public virtual bool isNoLimit() {
      return variant == 0;
    }

    public virtual bool isLimit() {
      return variant == 1;
    }

    public virtual int asLimit() {
      schema.runtime.err.SchemaException.ensure(isLimit());
      return ((java.lang.Integer) value).intValue();
    }

    public virtual void match() {
      if (!isNoLimit() && !isLimit()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual void matchUnpack() {
      if (isNoLimit()) {
      } else if (isLimit()) {
        asLimit();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isNoLimit()) {
        name = "noLimit";
      } else if (isLimit()) {
        name = new java.lang.StringBuffer().append("limit(").append(asLimit()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(Limit obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is Limit && eq((Limit) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Variant 0 seeds 0*(0-79)+1601 = 1601 and variant 1 seeds 1*(1-79)+1601 = 1523; the
        // value's hash, or TYPE_HASH when there is no value, is then XORed in.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A zero result is replaced by TYPE_HASH, so 0 keeps meaning "not computed" and the work
        // is not repeated.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

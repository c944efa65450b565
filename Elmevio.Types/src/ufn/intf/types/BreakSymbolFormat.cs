/*
 * Represents one of three break-symbol choices as a tagged value: variant 0 is none, 1 is default,
 * and 2 is define, which carries a string. The none and default factories return shared instances,
 * while createDefine builds a new object each time. Callers query the case with the is methods and
 * read the carried string with asDefine. Equality and hashing combine the variant with the carried
 * value.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.erschema;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.ufn.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class BreakSymbolFormat : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1976512046;

    /// <summary>
    /// Lazily filled hash cache. Zero means not computed.
    /// </summary>
    private int hash;

    private static readonly BreakSymbolFormat CONST_NONE = new BreakSymbolFormat(0);

    private static readonly BreakSymbolFormat CONST_DEFAULT = new BreakSymbolFormat(1);

    private readonly int variant;

    /// <summary>
    /// Holds the define string. It is null for the none and default variants.
    /// </summary>
    private readonly object value;

    private BreakSymbolFormat(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Rejects a null value through SchemaException.ensure, so createDefine(null) fails here.
    /// </summary>
    private BreakSymbolFormat(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.ufn.intf.types.BreakSymbolFormat createNone() {
      return CONST_NONE;
    }

    public static elmevio.ufn.intf.types.BreakSymbolFormat createDefault() {
      return CONST_DEFAULT;
    }

    public static elmevio.ufn.intf.types.BreakSymbolFormat createDefine(string value) {
      return new BreakSymbolFormat(2, value);
    }

    public virtual bool isNone() {
      return variant == 0;
    }

    public virtual bool isDefault() {
      return variant == 1;
    }

    public virtual bool isDefine() {
      return variant == 2;
    }

    /// <summary>
    /// Fails through SchemaException.ensure unless the variant is define, so check isDefine first.
    /// </summary>
    public virtual string asDefine() {
      schema.runtime.err.SchemaException.ensure(isDefine());
      return (string) value;
    }

    /// <summary>
    /// Throws through Err.errM when the variant is none of the three known tags. It returns
    /// normally for instances built by the three factories, which use tags 0, 1 and 2.
    /// </summary>
    public virtual void match() {
      if (!isNone() && !isDefault() && !isDefine()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Walks the same cases as match and also reads the define string, so the asDefine precondition
    /// is exercised for that variant.
    /// </summary>
    public virtual void matchUnpack() {
      if (isNone()) {
      } else if (isDefault()) {
      } else if (isDefine()) {
        asDefine();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isNone()) {
        name = "none";
      } else if (isDefault()) {
        name = "default";
      } else if (isDefine()) {
        // A define holding x prints as define(x).
        name = new java.lang.StringBuffer().append("define(").append(asDefine()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(BreakSymbolFormat obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Variants must match. For define the strings are compared with Equals, that is, by content,
      // and two null values count as equal.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is BreakSymbolFormat && eq((BreakSymbolFormat) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Seeds from the variant: 0 gives 1601, 1 gives 1*(-78)+1601 = 1523, and 2 gives
        // 2*(-77)+1601 = 1447. Define then XORs in the string hash, and the other two XOR in
        // TYPE_HASH.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // Zero is swapped for TYPE_HASH so the cache's not-computed marker stays distinct.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

/*
 * Represents an immutable three-case value. none and empty are shared instances with no payload,
 * while sort wraps a SortOrder. The case is read with isNone, isEmpty and isSort, and asSort
 * returns the SortOrder only in the sort case. Equality compares the case number and the payload,
 * and the hash code is computed on first use and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;
using elmevio.odl.intf.types.erschema;

namespace elmevio.odl.intf.types.query {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SortOrderOption : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -2118835003;

    /// <summary>
    /// Cached hash code; 0 stands for not yet computed.
    /// </summary>
    private int hash;

    private static readonly SortOrderOption CONST_NONE = new SortOrderOption(0);

    private static readonly SortOrderOption CONST_EMPTY = new SortOrderOption(1);

    private readonly int variant;

    private readonly object value;

    private SortOrderOption(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    private SortOrderOption(int variant, object value) {
      hash = 0;
      // Only the sort case uses this constructor, and its SortOrder must be non-null.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.odl.intf.types.query.SortOrderOption createNone() {
      return CONST_NONE;
    }

    public static elmevio.odl.intf.types.query.SortOrderOption createEmpty() {
      return CONST_EMPTY;
    }

    public static elmevio.odl.intf.types.query.SortOrderOption createSort(elmevio.odl.intf.types.query.SortOrder value) {
      return new SortOrderOption(2, value);
    }

    public virtual bool isNone() {
      return variant == 0;
    }

    public virtual bool isEmpty() {
      return variant == 1;
    }

    public virtual bool isSort() {
      return variant == 2;
    }

    public virtual elmevio.odl.intf.types.query.SortOrder asSort() {
      schema.runtime.err.SchemaException.ensure(isSort());
      return (elmevio.odl.intf.types.query.SortOrder) value;
    }

    public virtual void match() {
      if (!isNone() && !isEmpty() && !isSort()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Walks the same cases as match, but also calls asSort in the sort case so the payload cast
    /// runs; none and empty need no unpacking.
    /// </summary>
    public virtual void matchUnpack() {
      if (isNone()) {
      } else if (isEmpty()) {
      } else if (isSort()) {
        asSort();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isNone()) {
        name = "none";
      } else if (isEmpty()) {
        name = "empty";
      } else if (isSort()) {
        name = new java.lang.StringBuffer().append("sort(").append((object) asSort()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(SortOrderOption obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // For sort values, equality falls through to SortOrder.Equals on the payloads. The single
      // none and empty instances already match by identity above.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is SortOrderOption && eq((SortOrderOption) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Example: empty has variant 1, so h = 1*(1-79)+1601 = 1523, which is then XORed with
        // TYPE_HASH. sort has variant 2, so h = 2*(2-79)+1601 = 1447, which is then XORed with the
        // SortOrder's hash.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A computed 0 is replaced by TYPE_HASH so it is not mistaken for an empty cache.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

/*
 * Represents one of two cases. The pos case has variant 0 and holds a non-null RowLinePtr. The
 * last case has variant 1 and holds no value. One shared object is used for every last value,
 * while createPos allocates a new object per call. isPos and isLast select the case, and asPos
 * unwraps it. Equality looks at the variant and the held value, and the hash code is computed once
 * and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;

namespace elmevio.sybelia.layout.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RowItemPos : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1271311577;

    private int hash;

    /// <summary>
    /// Shared last instance. createLast hands back this same object every time.
    /// </summary>
    private static readonly RowItemPos CONST_LAST = new RowItemPos(1);

    private readonly int variant;

    private readonly object value;

    private RowItemPos(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Reached through createPos. A null RowLinePtr fails ensure.
    /// </summary>
    private RowItemPos(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.sybelia.layout.types.RowItemPos createPos(elmevio.reportschema.RowLinePtr value) {
      return new RowItemPos(0, value);
    }

    public static elmevio.sybelia.layout.types.RowItemPos createLast() {
      return CONST_LAST;
    }

    public virtual bool isPos() {
      return variant == 0;
    }

    /// <summary>
    /// Fails through ensure when the variant is last, so test isPos first.
    /// </summary>
    public virtual elmevio.reportschema.RowLinePtr asPos() {
      schema.runtime.err.SchemaException.ensure(isPos());
      return (elmevio.reportschema.RowLinePtr) value;
    }

    public virtual bool isLast() {
      return variant == 1;
    }

    public virtual void match() {
      if (!isPos() && !isLast()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Unwraps pos and discards it, accepts last, and throws through Err.errM on any other variant.
    /// </summary>
    public virtual void matchUnpack() {
      if (isPos()) {
        asPos();
      } else if (isLast()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Produces pos(...) around the RowLinePtr's own text, or last.
    /// </summary>
    public override string ToString() {
      string name;
      if (isPos()) {
        name = new java.lang.StringBuffer().append("pos(").append((object) asPos()).append(")").ToString();
      } else if (isLast()) {
        name = "last";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RowItemPos obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Held values are compared with Equals. Last against last compares null with null and is
      // equal.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RowItemPos && eq((RowItemPos) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Variant 0 seeds 1601, and variant 1 seeds 1*(1-79)+1601 = 1523.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // Stores TYPE_HASH if the mix is zero, keeping zero as the not-computed marker.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

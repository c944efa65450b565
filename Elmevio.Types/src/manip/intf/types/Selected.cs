/*
 * Tagged value with three variants, none, grid and iter, stored as the variant codes 0, 1 and 2.
 * The none variant is a shared constant with no payload, while grid and iter each carry a non-null
 * RSIterSelection. The as accessors check the variant before casting. match and matchUnpack raise
 * an error for any code outside the three known ones.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.document;
using elmevio.reportschema.selAndPtrs;

namespace elmevio.manip.intf.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class Selected : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1256216251;

    private int hash;

    /// <summary>
    /// Shared payload-free instance that createNone returns.
    /// </summary>
    private static readonly Selected CONST_NONE = new Selected(0);

    private readonly int variant;

    private readonly object value;

    private Selected(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Throws through SchemaException.ensure when value is null, so createGrid and createIter never
    /// build a payload variant without data.
    /// </summary>
    private Selected(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.manip.intf.types.Selected createNone() {
      return CONST_NONE;
    }

    public static elmevio.manip.intf.types.Selected createGrid(RSIterSelection value) {
      return new Selected(1, value);
    }

    public static elmevio.manip.intf.types.Selected createIter(RSIterSelection value) {
      return new Selected(2, value);
    }

    public virtual bool isNone() {
      return variant == 0;
    }

    public virtual bool isGrid() {
      return variant == 1;
    }

    /// <summary>
    /// Fails its ensure check unless the variant is grid, even though iter holds the same payload
    /// type.
    /// </summary>
    public virtual RSIterSelection asGrid() {
      schema.runtime.err.SchemaException.ensure(isGrid());
      return (RSIterSelection) value;
    }

    public virtual bool isIter() {
      return variant == 2;
    }

    public virtual RSIterSelection asIter() {
      schema.runtime.err.SchemaException.ensure(isIter());
      return (RSIterSelection) value;
    }

    public virtual void match() {
      if (!isNone() && !isGrid() && !isIter()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Calls the matching accessor so its variant check runs; none has nothing to unpack.
    /// </summary>
    public virtual void matchUnpack() {
      if (isNone()) {
      } else if (isGrid()) {
        asGrid();
      } else if (isIter()) {
        asIter();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isNone()) {
        name = "none";
      } else if (isGrid()) {
        name = new java.lang.StringBuffer().append("grid(").append((object) asGrid()).append(")").ToString();
      } else if (isIter()) {
        name = new java.lang.StringBuffer().append("iter(").append((object) asIter()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(Selected obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // The variant codes must match and the payloads are compared with Equals, so a grid and an
      // iter holding equal selections are unequal.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is Selected && eq((Selected) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // The seed depends on the variant: 0 gives 1601, 1 gives 1*(1-79)+1601 = 1523, and 2 gives
        // 2*(2-79)+1601 = 1447.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          // None has no payload, so TYPE_HASH is mixed in instead.
          h ^= TYPE_HASH;
        }
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

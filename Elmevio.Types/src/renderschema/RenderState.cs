/*
 * Tagged union of four render states, each carrying one payload: drawPage and refreshVisible hold
 * a DrawPageState, valid holds a CurrentPageNo, and layoutDirty holds a LayoutDirtyState. An int
 * variant from 0 to 3 selects the case and an object field holds the payload. Callers test with an
 * is method and read with the matching as method, which checks the tag before casting; the mk
 * helpers build the payload and the case in one step. Equality needs the same variant and equal
 * payloads, and the hash is computed once and cached.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RenderState : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 29214843;

    /// <summary>
    /// Cached hash; 0 means not yet computed.
    /// </summary>
    private int hash;

    private readonly int variant;

    private readonly object value;

    private RenderState(int variant, object value) {
      hash = 0;
      // Every case needs a payload, so a null value fails here whichever factory is used.
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.renderschema.RenderState createDrawPage(elmevio.logic.intf.types.DrawPageState value) {
      return new RenderState(0, value);
    }

    /// <summary>
    /// Carries the same payload type as drawPage; only the variant number tells the two apart.
    /// </summary>
    public static elmevio.renderschema.RenderState createRefreshVisible(elmevio.logic.intf.types.DrawPageState value) {
      return new RenderState(1, value);
    }

    public static elmevio.renderschema.RenderState createValid(elmevio.logic.intf.types.CurrentPageNo value) {
      return new RenderState(2, value);
    }

    public static elmevio.renderschema.RenderState createLayoutDirty(elmevio.logic.intf.types.LayoutDirtyState value) {
      return new RenderState(3, value);
    }

    /// <summary>
    /// Builds the DrawPageState from the page number and progress value, then wraps it as variant
    /// 0; mkRefreshVisible does the same for variant 1.
    /// </summary>
    public static elmevio.renderschema.RenderState mkDrawPage(elmevio.logic.intf.types.CurrentPageNo currentPage, int progress) {
      return createDrawPage(elmevio.logic.intf.types.DrawPageState.create(currentPage, progress));
    }

    public static elmevio.renderschema.RenderState mkRefreshVisible(elmevio.logic.intf.types.CurrentPageNo currentPage, int progress) {
      return createRefreshVisible(elmevio.logic.intf.types.DrawPageState.create(currentPage, progress));
    }

    public static elmevio.renderschema.RenderState mkLayoutDirty(elmevio.logic.intf.types.CurrentPageNo currentPage) {
      return createLayoutDirty(elmevio.logic.intf.types.LayoutDirtyState.create(currentPage));
    }

    public virtual bool isDrawPage() {
      return variant == 0;
    }

    /// <summary>
    /// Fails through ensure when the state is another case, so check isDrawPage first; the other as
    /// methods guard their own case the same way.
    /// </summary>
    public virtual elmevio.logic.intf.types.DrawPageState asDrawPage() {
      schema.runtime.err.SchemaException.ensure(isDrawPage());
      return (elmevio.logic.intf.types.DrawPageState) value;
    }

    public virtual bool isRefreshVisible() {
      return variant == 1;
    }

    public virtual elmevio.logic.intf.types.DrawPageState asRefreshVisible() {
      schema.runtime.err.SchemaException.ensure(isRefreshVisible());
      return (elmevio.logic.intf.types.DrawPageState) value;
    }

    public virtual bool isValid() {
      return variant == 2;
    }

    public virtual elmevio.logic.intf.types.CurrentPageNo asValid() {
      schema.runtime.err.SchemaException.ensure(isValid());
      return (elmevio.logic.intf.types.CurrentPageNo) value;
    }

    public virtual bool isLayoutDirty() {
      return variant == 3;
    }

    public virtual elmevio.logic.intf.types.LayoutDirtyState asLayoutDirty() {
      schema.runtime.err.SchemaException.ensure(isLayoutDirty());
      return (elmevio.logic.intf.types.LayoutDirtyState) value;
    }

    public virtual void match() {
      if (!isDrawPage() && !isRefreshVisible() && !isValid() && !isLayoutDirty()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Reads the payload through the as method of whichever case is set and discards it; throws
    /// through Err.errM when no case matches.
    /// </summary>
    public virtual void matchUnpack() {
      if (isDrawPage()) {
        asDrawPage();
      } else if (isRefreshVisible()) {
        asRefreshVisible();
      } else if (isValid()) {
        asValid();
      } else if (isLayoutDirty()) {
        asLayoutDirty();
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Prints the case name with the payload's string form in parentheses; a valid state, for
    /// example, prints as "valid(" followed by the page number's text and ")".
    /// </summary>
    public override string ToString() {
      string name;
      if (isDrawPage()) {
        name = new java.lang.StringBuffer().append("drawPage(").append((object) asDrawPage()).append(")").ToString();
      } else if (isRefreshVisible()) {
        name = new java.lang.StringBuffer().append("refreshVisible(").append((object) asRefreshVisible()).append(")").ToString();
      } else if (isValid()) {
        name = new java.lang.StringBuffer().append("valid(").append((object) asValid()).append(")").ToString();
      } else if (isLayoutDirty()) {
        name = new java.lang.StringBuffer().append("layoutDirty(").append((object) asLayoutDirty()).append(")").ToString();
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Null is never equal and the same reference always is; otherwise the variants must match
    /// first, and only then are the payloads compared with Equals.
    /// </summary>
    public virtual bool eq(RenderState obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is RenderState && eq((RenderState) obj);
    }

    /// <summary>
    /// The seed depends on the variant: 0 gives 1601, 1 gives 1523, 2 gives 1447 and 3 gives 1373,
    /// and it is then XORed with the payload's hash. A result of 0 is stored as TYPE_HASH so the
    /// cache field never keeps its not-computed value.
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
  }
}

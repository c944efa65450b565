/*
 * Two-valued kind backed by an int variant, with 0 for func and 1 for proc. The factories return
 * shared singletons, and equality and hashing go by variant rather than by identity.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.odl.intf.types.datatypes;

namespace elmevio.odl.intf.types.erschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class FunctKind : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1862495684;

    private static readonly FunctKind CONST_FUNC = new FunctKind(0);

    private static readonly FunctKind CONST_PROC = new FunctKind(1);

    private readonly int variant;

    private FunctKind(int variant) {
      this.variant = variant;
    }

    public static elmevio.odl.intf.types.erschema.FunctKind createFunc() {
      return CONST_FUNC;
    }

    public static elmevio.odl.intf.types.erschema.FunctKind createProc() {
      return CONST_PROC;
    }

    /// <summary>
    /// Throws via the common error helper unless the variant is one of the two known kinds.
    /// </summary>
    public virtual void match() {
      if (!isFunc() && !isProc()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isFunc() {
      return variant == 0;
    }

    public virtual bool isProc() {
      return variant == 1;
    }

    /// <summary>
    /// Yields "func" or "proc"; any other variant raises a SchemaException.
    /// </summary>
    public override string ToString() {
      string name;
      if (isFunc()) {
        name = "func";
      } else if (isProc()) {
        name = "proc";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(FunctKind obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is FunctKind && eq((FunctKind) obj);
    }

    public override int GetHashCode() {
      // Addition binds tighter than XOR, so variant 0 hashes to 1601 ^ TYPE_HASH and variant 1 to
      // (1 * -78 + 1601) = 1523 ^ TYPE_HASH.
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}

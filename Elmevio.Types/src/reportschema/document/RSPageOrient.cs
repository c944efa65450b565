/*
 * Models a page orientation as one of two shared immutable instances, with variant 0 reported as
 * portrait and variant 1 as landscape. The constructor is private, so callers get instances only
 * through createPortrait, createLandscape or PORTRAIT. The is-methods, ToString, eq and
 * GetHashCode all branch on the single variant integer.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSPageOrient : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 2040748245;

    private static readonly RSPageOrient CONST_PORTRAIT = new RSPageOrient(0);

    private static readonly RSPageOrient CONST_LANDSCAPE = new RSPageOrient(1);

    private readonly int variant;

    /// <summary>
    /// Private, so the two static instances are the only values this class creates. Equality still
    /// compares variants rather than references.
    /// </summary>
    private RSPageOrient(int variant) {
      this.variant = variant;
    }

    public static readonly elmevio.reportschema.document.RSPageOrient PORTRAIT = CONST_PORTRAIT;

    public static elmevio.reportschema.document.RSPageOrient createPortrait() {
      return CONST_PORTRAIT;
    }

    public static elmevio.reportschema.document.RSPageOrient createLandscape() {
      return CONST_LANDSCAPE;
    }

    public virtual void match() {
      if (!isPortrait() && !isLandscape()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isPortrait() {
      return variant == 0;
    }

    public virtual bool isLandscape() {
      return variant == 1;
    }

    public override string ToString() {
      string name;
      if (isPortrait()) {
        name = "portrait";
      } else if (isLandscape()) {
        name = "landscape";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(RSPageOrient obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is RSPageOrient && eq((RSPageOrient) obj);
    }

    public override int GetHashCode() {
      // The XOR binds last. Portrait gives (0*-79+1601)^TYPE_HASH, which is 1601^TYPE_HASH, and
      // landscape gives (1*-78+1601)^TYPE_HASH, which is 1523^TYPE_HASH, so the two hashes differ.
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}

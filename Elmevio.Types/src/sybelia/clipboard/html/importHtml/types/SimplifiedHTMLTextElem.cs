using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.sybelia.clipboard.html.importHtml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SimplifiedHTMLTextElem : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1275514209;

    private int hash;

    /// <summary>
    /// Shared instances for the kinds without payload. createTab and the other payload-free
    /// factories return the same object on every call, so eq succeeds on its reference check when
    /// both sides come from the same factory.
    /// </summary>
    private static readonly SimplifiedHTMLTextElem CONST_TAB = new SimplifiedHTMLTextElem(1);

    private static readonly SimplifiedHTMLTextElem CONST_NBSP = new SimplifiedHTMLTextElem(3);

    private static readonly SimplifiedHTMLTextElem CONST_PARBREAK = new SimplifiedHTMLTextElem(4);

    private static readonly SimplifiedHTMLTextElem CONST_SOFTPARBREAK = new SimplifiedHTMLTextElem(5);

    /// <summary>
    /// Kind code set by the factories: 0 caption, 1 tab, 2 image, 3 non-breaking space, 4 paragraph
    /// break, 5 soft paragraph break.
    /// </summary>
    private readonly int variant;

    /// <summary>
    /// Payload: a string for a caption, an RSImage for an image, and null for every other kind.
    /// </summary>
    private readonly object value;

    private SimplifiedHTMLTextElem(int variant) {
      hash = 0;
      this.variant = variant;
      value = null;
    }

    /// <summary>
    /// Used only by the caption and image factories. The ensure check rejects a null payload, so
    /// createCaption(null) and createImage(null) fail here.
    /// </summary>
    private SimplifiedHTMLTextElem(int variant, object value) {
      hash = 0;
      schema.runtime.err.SchemaException.ensure(value != null);
      this.variant = variant;
      this.value = value;
    }

    public static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem createCaption(string value) {
      return new SimplifiedHTMLTextElem(0, value);
    }

    public static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem createTab() {
      return CONST_TAB;
    }

    public static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem createImage(RSImage value) {
      return new SimplifiedHTMLTextElem(2, value);
    }

    public static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem createNbsp() {
      return CONST_NBSP;
    }

    public static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem createParBreak() {
      return CONST_PARBREAK;
    }

    public static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLTextElem createSoftParBreak() {
      return CONST_SOFTPARBREAK;
    }

    public virtual bool isCaption() {
      return variant == 0;
    }

    /// <summary>
    /// Checks the variant before casting, so calling this on a non-caption fails in the ensure
    /// check instead of returning another kind's payload.
    /// </summary>
    public virtual string asCaption() {
      schema.runtime.err.SchemaException.ensure(isCaption());
      return (string) value;
    }

    public virtual bool isTab() {
      return variant == 1;
    }

    public virtual bool isImage() {
      return variant == 2;
    }

    public virtual RSImage asImage() {
      schema.runtime.err.SchemaException.ensure(isImage());
      return (RSImage) value;
    }

    public virtual bool isNbsp() {
      return variant == 3;
    }

    public virtual bool isParBreak() {
      return variant == 4;
    }

    public virtual bool isSoftParBreak() {
      return variant == 5;
    }

    /// <summary>
    /// Throws through Err.errM when the variant is none of the six known codes. Every instance
    /// built by the factories here has a code from 0 to 5, so the check passes for them.
    /// </summary>
    public virtual void match() {
      if (!isCaption() && !isTab() && !isImage() && !isNbsp() && !isParBreak() && !isSoftParBreak()) {
        throw ocean.common.Err.errM(this);
      }
    }

    /// <summary>
    /// Walks the same six cases. For caption and image it reads the payload through asCaption or
    /// asImage, which repeats the variant check and performs the cast. An unknown code throws as in
    /// match.
    /// </summary>
    public virtual void matchUnpack() {
      if (isCaption()) {
        asCaption();
      } else if (isTab()) {
      } else if (isImage()) {
        asImage();
      } else if (isNbsp()) {
      } else if (isParBreak()) {
      } else if (isSoftParBreak()) {
      } else {
        throw ocean.common.Err.errM(this);
      }
    }

    public override string ToString() {
      string name;
      if (isCaption()) {
        name = new java.lang.StringBuffer().append("caption(").append(asCaption()).append(")").ToString();
      } else if (isTab()) {
        name = "tab";
      } else if (isImage()) {
        name = new java.lang.StringBuffer().append("image(").append((object) asImage()).append(")").ToString();
      } else if (isNbsp()) {
        name = "nbsp";
      } else if (isParBreak()) {
        name = "parBreak";
      } else if (isSoftParBreak()) {
        name = "softParBreak";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    public virtual bool eq(SimplifiedHTMLTextElem obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Two elements are equal when their variants match and their payloads are both null or equal
      // by Equals. So two captions with the same text compare equal even when they are separate
      // objects.
      return variant == obj.variant && (value == null ? obj.value == null : obj.value != null && value.Equals(obj.value));
    }

    public override bool Equals(object obj) {
      return obj is SimplifiedHTMLTextElem && eq((SimplifiedHTMLTextElem) obj);
    }

    public override int GetHashCode() {
      if (hash == 0) {
        // Derives a starting value from the variant: tab (1) gives 1*(1-79)+1601 = 1523, and
        // caption (0) gives 1601. A caption then XORs in the string's hash from
        // StringImpl.hashCode, an image XORs in its own GetHashCode, and payload-free kinds XOR in
        // TYPE_HASH.
        int h = variant * (variant - 79) + 1601;
        if (value != null) {
          h ^= value is string ? com.ms.vjsharp.lang.StringImpl.hashCode((string) value) : value.GetHashCode();
        } else {
          h ^= TYPE_HASH;
        }
        // A zero result is replaced by TYPE_HASH, because zero marks an uncomputed hash.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

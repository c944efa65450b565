/*
 * Represents a choice among six iteration parts, the five row kinds plus other, as a tag from 0 to
 * 5 with one shared instance per kind. Unlike RSIterRow, it has no schema traverser or
 * constructor. Values come only from the create methods and are tested with the is methods or
 * match.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;
using elmevio.odl.intf.types.query;
using elmevio.odl.intf.types.erschema;

namespace elmevio.reportschema.document {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class RSIterSelection : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 455452819;

    /// <summary>
    /// Shared instances, one per tag. The private constructor is only called here, so every value
    /// has a tag from 0 to 5.
    /// </summary>
    private static readonly RSIterSelection CONST_HEADER = new RSIterSelection(0);

    private static readonly RSIterSelection CONST_PAGEHEADER = new RSIterSelection(1);

    private static readonly RSIterSelection CONST_DETAIL = new RSIterSelection(2);

    private static readonly RSIterSelection CONST_PAGEFOOTER = new RSIterSelection(3);

    private static readonly RSIterSelection CONST_FOOTER = new RSIterSelection(4);

    private static readonly RSIterSelection CONST_OTHER = new RSIterSelection(5);

    private readonly int variant;

    private RSIterSelection(int variant) {
      this.variant = variant;
    }

    public static elmevio.reportschema.document.RSIterSelection createHeader() {
      return CONST_HEADER;
    }

    public static elmevio.reportschema.document.RSIterSelection createPageHeader() {
      return CONST_PAGEHEADER;
    }

    public static elmevio.reportschema.document.RSIterSelection createDetail() {
      return CONST_DETAIL;
    }

    public static elmevio.reportschema.document.RSIterSelection createPageFooter() {
      return CONST_PAGEFOOTER;
    }

    public static elmevio.reportschema.document.RSIterSelection createFooter() {
      return CONST_FOOTER;
    }

    public static elmevio.reportschema.document.RSIterSelection createOther() {
      return CONST_OTHER;
    }

    /// <summary>
    /// Throws through errM when the tag matches none of the six parts.
    /// </summary>
    public virtual void match() {
      if (!isHeader() && !isPageHeader() && !isDetail() && !isPageFooter() && !isFooter() && !isOther()) {
        throw ocean.common.Err.errM(this);
      }
    }

    public virtual bool isHeader() {
      return variant == 0;
    }

    public virtual bool isPageHeader() {
      return variant == 1;
    }

    public virtual bool isDetail() {
      return variant == 2;
    }

    public virtual bool isPageFooter() {
      return variant == 3;
    }

    public virtual bool isFooter() {
      return variant == 4;
    }

    public virtual bool isOther() {
      return variant == 5;
    }

    /// <summary>
    /// Uses the same names as RSIterRow for the five shared kinds, plus "other" for tag 5.
    /// </summary>
    public override string ToString() {
      string name;
      if (isHeader()) {
        name = "header";
      } else if (isPageHeader()) {
        name = "pageHeader";
      } else if (isDetail()) {
        name = "detail";
      } else if (isPageFooter()) {
        name = "pageFooter";
      } else if (isFooter()) {
        name = "footer";
      } else if (isOther()) {
        name = "other";
      } else {
        throw schema.runtime.err.SchemaException.err();
      }
      return name;
    }

    /// <summary>
    /// Equality depends on the tag alone; null is never equal.
    /// </summary>
    public virtual bool eq(RSIterSelection obj) {
      if (obj == null) {
        return false;
      }
      return variant == obj.variant;
    }

    public override bool Equals(object obj) {
      return obj is RSIterSelection && eq((RSIterSelection) obj);
    }

    /// <summary>
    /// Same formula as RSIterRow but with this type's TYPE_HASH. For other, tag 5 gives 5 * -74 +
    /// 1601 = 1231 before the XOR.
    /// </summary>
    public override int GetHashCode() {
      return variant * (variant - 79) + 1601 ^ TYPE_HASH;
    }
  }
}

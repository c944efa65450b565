/*
 * Holds an immutable set of four optional border styles, one per table side (left, right, top,
 * bottom), each a SimplifiedTableBorderCSSStyle or null when that side carries none. Instances
 * come from create or from the set methods, which never modify the receiver but return a new
 * object with one side replaced and the other three carried over. Equality compares the four sides
 * pairwise through the style's own eq, treating two nulls as equal. The hash combines the side
 * hashes once and caches the result in a field that starts at zero.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.sybelia.clipboard.html.importHtml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SimplifiedTableBorderCSS : schema.runtime.datatypes.ImmObject {

    /// <summary>
    /// Seed for the hash, and also the value stored in place of a computed hash of zero, so the
    /// cache never holds the zero that means not yet computed.
    /// </summary>
    private const int TYPE_HASH = -1560023135;

    /// <summary>
    /// Lazily filled cache for GetHashCode, where zero means it has not been computed yet. It is
    /// the only mutable field, and because the sides are readonly the cached value stays valid for
    /// the object's lifetime.
    /// </summary>
    private int hash;

    /// <summary>
    /// Each side field may be null; nothing in this class rejects a null side, and every reader
    /// handles it.
    /// </summary>
    private readonly elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle left;

    private readonly elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle right;

    private readonly elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle top;

    private readonly elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle bottom;

    private SimplifiedTableBorderCSS(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle left, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle right, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle top, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle bottom) {
      hash = 0;
      this.left = left;
      this.right = right;
      this.top = top;
      this.bottom = bottom;
    }

    /// <summary>
    /// Performs no validation: any mix of null and non-null sides is accepted, including all four
    /// null.
    /// </summary>
    public static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS create(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle leftOrNull, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle rightOrNull, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle topOrNull, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle bottomOrNull) {
      return new SimplifiedTableBorderCSS(leftOrNull, rightOrNull, topOrNull, bottomOrNull);
    }

    /// <summary>
    /// Returns null when the left side was not given; the other tryGet methods behave the same way
    /// for their side.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle tryGetLeft() {
      return left;
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle tryGetRight() {
      return right;
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle tryGetTop() {
      return top;
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle tryGetBottom() {
      return bottom;
    }

    /// <summary>
    /// Builds a new instance with only the left side replaced, so the receiver and its cached hash
    /// are untouched, and passing null clears that side. The other set methods do the same for
    /// their side.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS setLeft(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle leftOrNull) {
      return new SimplifiedTableBorderCSS(leftOrNull, right, top, bottom);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS setRight(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle rightOrNull) {
      return new SimplifiedTableBorderCSS(left, rightOrNull, top, bottom);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS setTop(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle topOrNull) {
      return new SimplifiedTableBorderCSS(left, right, topOrNull, bottom);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS setBottom(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle bottomOrNull) {
      return new SimplifiedTableBorderCSS(left, right, top, bottomOrNull);
    }

    /// <summary>
    /// Only another SimplifiedTableBorderCSS can be equal; a null or differently typed argument
    /// fails the is test and yields false without reaching eq.
    /// </summary>
    public override bool Equals(object obj) {
      return obj is SimplifiedTableBorderCSS && eq((SimplifiedTableBorderCSS) obj);
    }

    /// <summary>
    /// Checks null first, then reference identity as a shortcut, then all four sides in order,
    /// stopping at the first side that differs.
    /// </summary>
    public virtual bool eq(SimplifiedTableBorderCSS obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqLeft(this, obj) && eqRight(this, obj) && eqTop(this, obj) && eqBottom(this, obj);
    }

    /// <summary>
    /// A side matches when both are null, or when both are present and equal under the style's eq;
    /// one null and one present is a mismatch. Example: left null on one object and set on the
    /// other gives false before eq is called. The right, top and bottom comparisons follow the same
    /// rule.
    /// </summary>
    private static bool eqLeft(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS o2) {
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle left1 = o1.tryGetLeft();
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle left2 = o2.tryGetLeft();
      if (left1 == null) {
        return left2 == null;
      }
      return left2 != null && left1.eq(left2);
    }

    private static bool eqRight(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS o2) {
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle right1 = o1.tryGetRight();
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle right2 = o2.tryGetRight();
      if (right1 == null) {
        return right2 == null;
      }
      return right2 != null && right1.eq(right2);
    }

    private static bool eqTop(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS o2) {
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle top1 = o1.tryGetTop();
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle top2 = o2.tryGetTop();
      if (top1 == null) {
        return top2 == null;
      }
      return top2 != null && top1.eq(top2);
    }

    private static bool eqBottom(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSS o2) {
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle bottom1 = o1.tryGetBottom();
      elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedTableBorderCSSStyle bottom2 = o2.tryGetBottom();
      if (bottom1 == null) {
        return bottom2 == null;
      }
      return bottom2 != null && bottom1.eq(bottom2);
    }

    /// <summary>
    /// Produces text of the form {left=..., right=..., top=..., bottom=...}, with each side
    /// rendered by its own ToString and a missing side written as null by StringBuffer.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("left=");
      buffer.append((object) tryGetLeft());
      buffer.append(", ");
      buffer.append("right=");
      buffer.append((object) tryGetRight());
      buffer.append(", ");
      buffer.append("top=");
      buffer.append((object) tryGetTop());
      buffer.append(", ");
      buffer.append("bottom=");
      buffer.append((object) tryGetBottom());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Starts from TYPE_HASH and XORs in one term per side: the side's hash plus a per-side
    /// constant, or only that constant when the side is null, so a null side still changes the
    /// result. With one shared constant, the same style on two sides would XOR away to nothing;
    /// distinct per-side constants keep such cases apart.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= left != null ? left.GetHashCode() + -605881001 : -605881001;
        h ^= right != null ? right.GetHashCode() + -1596780852 : -1596780852;
        h ^= top != null ? top.GetHashCode() + 1227389445 : 1227389445;
        h ^= bottom != null ? bottom.GetHashCode() + 1587274619 : 1587274619;
        // A computed value of zero is replaced by TYPE_HASH so the next call does not mistake it
        // for an empty cache and recompute.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

/*
 * Immutable set of four optional margin lengths, left, right, top and bottom, where a null side
 * means it was not given. create stores all four unchecked, and the tryGet methods return them as
 * stored. Each set method returns a new margin with one side replaced and the other three copied.
 * eq compares the sides in that order with a null-safe helper per side. GetHashCode salts each
 * side with its own constant, so equal margins hash alike.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.sybelia.clipboard.html.importHtml.types {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class SimplifiedHTMLMargin : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = 1358628529;

    /// <summary>
    /// Cached hash; 0 until GetHashCode first runs.
    /// </summary>
    private int hash;

    private readonly Length left;

    private readonly Length right;

    private readonly Length top;

    private readonly Length bottom;

    private SimplifiedHTMLMargin(Length left, Length right, Length top, Length bottom) {
      hash = 0;
      this.left = left;
      this.right = right;
      this.top = top;
      this.bottom = bottom;
    }

    /// <summary>
    /// No checks: any or all sides may be null.
    /// </summary>
    public static elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLMargin create(Length leftOrNull, Length rightOrNull, Length topOrNull, Length bottomOrNull) {
      return new SimplifiedHTMLMargin(leftOrNull, rightOrNull, topOrNull, bottomOrNull);
    }

    public virtual Length tryGetLeft() {
      return left;
    }

    public virtual Length tryGetRight() {
      return right;
    }

    public virtual Length tryGetTop() {
      return top;
    }

    public virtual Length tryGetBottom() {
      return bottom;
    }

    /// <summary>
    /// Returns a copy with only left changed; passing null clears that side.
    /// </summary>
    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLMargin setLeft(Length leftOrNull) {
      return new SimplifiedHTMLMargin(leftOrNull, right, top, bottom);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLMargin setRight(Length rightOrNull) {
      return new SimplifiedHTMLMargin(left, rightOrNull, top, bottom);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLMargin setTop(Length topOrNull) {
      return new SimplifiedHTMLMargin(left, right, topOrNull, bottom);
    }

    public virtual elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLMargin setBottom(Length bottomOrNull) {
      return new SimplifiedHTMLMargin(left, right, top, bottomOrNull);
    }

    public override bool Equals(object obj) {
      return obj is SimplifiedHTMLMargin && eq((SimplifiedHTMLMargin) obj);
    }

    public virtual bool eq(SimplifiedHTMLMargin obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      // Sides are compared left, right, top, bottom, and comparison stops at the first side that
      // differs.
      return eqLeft(this, obj) && eqRight(this, obj) && eqTop(this, obj) && eqBottom(this, obj);
    }

    /// <summary>
    /// Two missing sides are equal, one missing and one present are unequal, and two present sides
    /// are compared with Length.eq. eqRight, eqTop and eqBottom repeat this for their own side.
    /// </summary>
    private static bool eqLeft(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLMargin o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLMargin o2) {
      Length left1 = o1.tryGetLeft();
      Length left2 = o2.tryGetLeft();
      if (left1 == null) {
        return left2 == null;
      }
      return left2 != null && left1.eq(left2);
    }

    private static bool eqRight(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLMargin o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLMargin o2) {
      Length right1 = o1.tryGetRight();
      Length right2 = o2.tryGetRight();
      if (right1 == null) {
        return right2 == null;
      }
      return right2 != null && right1.eq(right2);
    }

    private static bool eqTop(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLMargin o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLMargin o2) {
      Length top1 = o1.tryGetTop();
      Length top2 = o2.tryGetTop();
      if (top1 == null) {
        return top2 == null;
      }
      return top2 != null && top1.eq(top2);
    }

    private static bool eqBottom(elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLMargin o1, elmevio.sybelia.clipboard.html.importHtml.types.SimplifiedHTMLMargin o2) {
      Length bottom1 = o1.tryGetBottom();
      Length bottom2 = o2.tryGetBottom();
      if (bottom1 == null) {
        return bottom2 == null;
      }
      return bottom2 != null && bottom1.eq(bottom2);
    }

    /// <summary>
    /// Writes {left=..., right=..., top=..., bottom=...} with every side in the text, including
    /// null ones.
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

    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        // Each side has its own constant, so the same length on left and on right shifts h
        // differently. A null side adds just its constant; for example, all four null gives
        // TYPE_HASH ^ -605881001 ^ -1596780852 ^ 1227389445 ^ 1587274619.
        h ^= left != null ? left.GetHashCode() + -605881001 : -605881001;
        h ^= right != null ? right.GetHashCode() + -1596780852 : -1596780852;
        h ^= top != null ? top.GetHashCode() + 1227389445 : 1227389445;
        h ^= bottom != null ? bottom.GetHashCode() + 1587274619 : 1587274619;
        // A 0 result becomes TYPE_HASH, keeping 0 reserved for the "not yet computed" state of the
        // cache.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

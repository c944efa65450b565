/*
 * Describes the four edges of a cell border, each a ConvertBorderLine, as an immutable value.
 * create takes the lines in the order left, right, top, bottom and requires all four. Each set
 * method replaces one edge and copies the other three into a new instance. Equality compares the
 * edges pairwise through ConvertBorderLine.eq, and the hash, cached after first use, adds a
 * distinct constant to each side before mixing. ConvertBorderInfo and the border case of
 * ConvertBorderType both carry this type.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.reportschema.@base;

namespace elmevio.convertschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class ConvertCellBorder : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -1427190239;

    /// <summary>
    /// Hash cache, where 0 means not computed yet.
    /// </summary>
    private int hash;

    private readonly elmevio.convertschema.ConvertBorderLine left;

    private readonly elmevio.convertschema.ConvertBorderLine right;

    private readonly elmevio.convertschema.ConvertBorderLine top;

    private readonly elmevio.convertschema.ConvertBorderLine bottom;

    /// <summary>
    /// The parameter order is left, right, top, bottom, which differs from the top, bottom, left,
    /// right tag order of ConvertBorderPos; callers passing sides by position must follow this one.
    /// </summary>
    private ConvertCellBorder(elmevio.convertschema.ConvertBorderLine left, elmevio.convertschema.ConvertBorderLine right, elmevio.convertschema.ConvertBorderLine top, elmevio.convertschema.ConvertBorderLine bottom) {
      hash = 0;
      this.left = left;
      this.right = right;
      this.top = top;
      this.bottom = bottom;
    }

    /// <summary>
    /// Each edge is checked separately in argument order, so the call fails at the first null line.
    /// </summary>
    public static elmevio.convertschema.ConvertCellBorder create(elmevio.convertschema.ConvertBorderLine left, elmevio.convertschema.ConvertBorderLine right, elmevio.convertschema.ConvertBorderLine top, elmevio.convertschema.ConvertBorderLine bottom) {
      schema.runtime.err.SchemaException.ensure(left != null);
      schema.runtime.err.SchemaException.ensure(right != null);
      schema.runtime.err.SchemaException.ensure(top != null);
      schema.runtime.err.SchemaException.ensure(bottom != null);
      return new ConvertCellBorder(left, right, top, bottom);
    }

    public virtual elmevio.convertschema.ConvertBorderLine getLeft() {
      return left;
    }

    public virtual elmevio.convertschema.ConvertBorderLine getRight() {
      return right;
    }

    public virtual elmevio.convertschema.ConvertBorderLine getTop() {
      return top;
    }

    public virtual elmevio.convertschema.ConvertBorderLine getBottom() {
      return bottom;
    }

    /// <summary>
    /// Keeps right, top and bottom; only left changes in the copy.
    /// </summary>
    public virtual elmevio.convertschema.ConvertCellBorder setLeft(elmevio.convertschema.ConvertBorderLine left) {
      schema.runtime.err.SchemaException.ensure(left != null);
      return new ConvertCellBorder(left, right, top, bottom);
    }

    public virtual elmevio.convertschema.ConvertCellBorder setRight(elmevio.convertschema.ConvertBorderLine right) {
      schema.runtime.err.SchemaException.ensure(right != null);
      return new ConvertCellBorder(left, right, top, bottom);
    }

    public virtual elmevio.convertschema.ConvertCellBorder setTop(elmevio.convertschema.ConvertBorderLine top) {
      schema.runtime.err.SchemaException.ensure(top != null);
      return new ConvertCellBorder(left, right, top, bottom);
    }

    public virtual elmevio.convertschema.ConvertCellBorder setBottom(elmevio.convertschema.ConvertBorderLine bottom) {
      schema.runtime.err.SchemaException.ensure(bottom != null);
      return new ConvertCellBorder(left, right, top, bottom);
    }

    public override bool Equals(object obj) {
      return obj is ConvertCellBorder && eq((ConvertCellBorder) obj);
    }

    /// <summary>
    /// Short-circuits on identity, then checks left, right, top and bottom, stopping at the first
    /// unequal edge.
    /// </summary>
    public virtual bool eq(ConvertCellBorder obj) {
      if (obj == null) {
        return false;
      }
      if ((object) this == (object) obj) {
        return true;
      }
      return eqLeft(this, obj) && eqRight(this, obj) && eqTop(this, obj) && eqBottom(this, obj);
    }

    /// <summary>
    /// Delegates the edge comparison to ConvertBorderLine.eq, which compares style, thickness and
    /// colour.
    /// </summary>
    private static bool eqLeft(elmevio.convertschema.ConvertCellBorder o1, elmevio.convertschema.ConvertCellBorder o2) {
      elmevio.convertschema.ConvertBorderLine left1 = o1.getLeft();
      elmevio.convertschema.ConvertBorderLine left2 = o2.getLeft();
      if (left1 == null) {
        return left2 == null;
      }
      return left2 != null && left1.eq(left2);
    }

    private static bool eqRight(elmevio.convertschema.ConvertCellBorder o1, elmevio.convertschema.ConvertCellBorder o2) {
      elmevio.convertschema.ConvertBorderLine right1 = o1.getRight();
      elmevio.convertschema.ConvertBorderLine right2 = o2.getRight();
      if (right1 == null) {
        return right2 == null;
      }
      return right2 != null && right1.eq(right2);
    }

    private static bool eqTop(elmevio.convertschema.ConvertCellBorder o1, elmevio.convertschema.ConvertCellBorder o2) {
      elmevio.convertschema.ConvertBorderLine top1 = o1.getTop();
      elmevio.convertschema.ConvertBorderLine top2 = o2.getTop();
      if (top1 == null) {
        return top2 == null;
      }
      return top2 != null && top1.eq(top2);
    }

    private static bool eqBottom(elmevio.convertschema.ConvertCellBorder o1, elmevio.convertschema.ConvertCellBorder o2) {
      elmevio.convertschema.ConvertBorderLine bottom1 = o1.getBottom();
      elmevio.convertschema.ConvertBorderLine bottom2 = o2.getBottom();
      if (bottom1 == null) {
        return bottom2 == null;
      }
      return bottom2 != null && bottom1.eq(bottom2);
    }

    /// <summary>
    /// Lists the edges in field order: {left=..., right=..., top=..., bottom=...}.
    /// </summary>
    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("left=");
      buffer.append((object) getLeft());
      buffer.append(", ");
      buffer.append("right=");
      buffer.append((object) getRight());
      buffer.append(", ");
      buffer.append("top=");
      buffer.append((object) getTop());
      buffer.append(", ");
      buffer.append("bottom=");
      buffer.append((object) getBottom());
      buffer.append("}");
      return buffer.ToString();
    }

    /// <summary>
    /// Each edge's hash is offset by its own constant before the XOR, so a border with lines A on
    /// the left and B on the right usually hashes differently from the mirrored case.
    /// </summary>
    public override int GetHashCode() {
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= left.GetHashCode() + -605881001;
        h ^= right.GetHashCode() + -1596780852;
        h ^= top.GetHashCode() + 1227389445;
        h ^= bottom.GetHashCode() + 1587274619;
        // Zero is replaced by TYPE_HASH so that 0 stays the not-computed marker.
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}

/*
 * Pairs a Rect with a FillColor as an immutable value. create and both setters check with ensure
 * that their arguments are non-null, and each setter builds a new instance with one field
 * replaced. eq delegates to Rect.eq and FillColor.eq. GetHashCode folds both component hashes into
 * TYPE_HASH and caches the result.
 */
using schema.runtime.@internal.datatypes;
using schema.runtime.err;
using schema.runtime.datatypes;
using elmevio.logic.intf.types;

namespace elmevio.renderschema {
  [com.ms.vjsharp.cor.JavaInterfaces("1;schema/runtime/datatypes/ImmObject;")]
  public class DrawBgFillRect : schema.runtime.datatypes.ImmObject {

    private const int TYPE_HASH = -792873488;

    /// <summary>
    /// Holds the cached hash code. 0 means it has not been computed yet, which is why GetHashCode
    /// never stores 0.
    /// </summary>
    private int hash;

    private readonly elmevio.renderschema.Rect rect;

    private readonly elmevio.renderschema.FillColor fill;

    private DrawBgFillRect(elmevio.renderschema.Rect rect, elmevio.renderschema.FillColor fill) {
      hash = 0;
      this.rect = rect;
      this.fill = fill;
    }

    public static elmevio.renderschema.DrawBgFillRect create(elmevio.renderschema.Rect rect, elmevio.renderschema.FillColor fill) {
      schema.runtime.err.SchemaException.ensure(rect != null);
      schema.runtime.err.SchemaException.ensure(fill != null);
      return new DrawBgFillRect(rect, fill);
    }

    public virtual elmevio.renderschema.Rect getRect() {
      return rect;
    }

    public virtual elmevio.renderschema.FillColor getFill() {
      return fill;
    }

    public virtual elmevio.renderschema.DrawBgFillRect setRect(elmevio.renderschema.Rect rect) {
      schema.runtime.err.SchemaException.ensure(rect != null);
      return new DrawBgFillRect(rect, fill);
    }

    public virtual elmevio.renderschema.DrawBgFillRect setFill(elmevio.renderschema.FillColor fill) {
      schema.runtime.err.SchemaException.ensure(fill != null);
      return new DrawBgFillRect(rect, fill);
    }

    public override bool Equals(object obj) {
      return obj is DrawBgFillRect && eq((DrawBgFillRect) obj);
    }

    public virtual bool eq(DrawBgFillRect obj) {
      if (obj == null) {
        return false;
      }
      // The same reference returns true without calling either component's eq.
      if ((object) this == (object) obj) {
        return true;
      }
      return eqRect(this, obj) && eqFill(this, obj);
    }

    /// <summary>
    /// Two null rects count as equal, and a null on only one side gives false. Otherwise the result
    /// comes from Rect.eq, not from reference identity.
    /// </summary>
    private static bool eqRect(elmevio.renderschema.DrawBgFillRect o1, elmevio.renderschema.DrawBgFillRect o2) {
      elmevio.renderschema.Rect rect1 = o1.getRect();
      elmevio.renderschema.Rect rect2 = o2.getRect();
      if (rect1 == null) {
        return rect2 == null;
      }
      return rect2 != null && rect1.eq(rect2);
    }

    private static bool eqFill(elmevio.renderschema.DrawBgFillRect o1, elmevio.renderschema.DrawBgFillRect o2) {
      elmevio.renderschema.FillColor fill1 = o1.getFill();
      elmevio.renderschema.FillColor fill2 = o2.getFill();
      if (fill1 == null) {
        return fill2 == null;
      }
      return fill2 != null && fill1.eq(fill2);
    }

    public override string ToString() {
      java.lang.StringBuffer buffer = new java.lang.StringBuffer();
      buffer.append("{");
      buffer.append("rect=");
      // Each component is appended through its own ToString, giving {rect=..., fill=...}.
      buffer.append((object) getRect());
      buffer.append(", ");
      buffer.append("fill=");
      buffer.append((object) getFill());
      buffer.append("}");
      return buffer.ToString();
    }

    public override int GetHashCode() {
      // The hash is computed only on the first call. Each component hash is shifted by its own
      // constant before the XOR. If the result is 0 it is replaced by TYPE_HASH, because a stored
      // 0 would force every later call to recompute.
      if (hash == 0) {
        int h = TYPE_HASH;
        h ^= rect.GetHashCode() + -605702348;
        h ^= fill.GetHashCode() + -606055725;
        hash = h != 0 ? h : TYPE_HASH;
      }
      return hash;
    }
  }
}
